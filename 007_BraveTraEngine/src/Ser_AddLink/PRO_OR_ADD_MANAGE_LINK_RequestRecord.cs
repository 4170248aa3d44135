namespace BraveTra.Engine.Ser_AddLink
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.norteza.com/PRO_OR_ADD_MANAGE_LINK")]
    public class PRO_OR_ADD_MANAGE_LINK_RequestRecord: object, System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string FDOCTOR_ID {
            get {
                return this.fDOCTOR_IDField;
            }
            set {
                this.fDOCTOR_IDField = value;
                this.RaisePropertyChanged("FDOCTOR_ID");
            }
        }

        private string fDOCTOR_IDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string FIN_SNO {
            get {
                return this.fIN_SNOField;
            }
            set {
                this.fIN_SNOField = value;
                this.RaisePropertyChanged("FIN_SNO");
            }
        }

        private string fIN_SNOField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string FSORT_ID {
            get {
                return this.fSORT_IDField;
            }
            set {
                this.fSORT_IDField = value;
                this.RaisePropertyChanged("FSORT_ID");
            }
        }

        private string fSORT_IDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string FTAG {
            get {
                return this.fTAGField;
            }
            set {
                this.fTAGField = value;
                this.RaisePropertyChanged("FTAG");
            }
        }

        private string fTAGField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
