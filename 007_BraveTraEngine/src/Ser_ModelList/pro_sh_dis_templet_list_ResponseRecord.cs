namespace BraveTra.Engine.Ser_ModelList
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.norteza.com/pro_sh_dis_templet_list")]
	public class pro_sh_dis_templet_list_ResponseRecord : object, System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string FID {
            get {
                return this.fIDField;
            }
            set {
                this.fIDField = value;
                this.RaisePropertyChanged("FID");
            }
        }
        
        private string fIDField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string MODELNAME {
            get {
                return this.mODELNAMEField;
            }
            set {
                this.mODELNAMEField = value;
                this.RaisePropertyChanged("MODELNAME");
            }
        }
        
        private string mODELNAMEField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string MODELDATE {
            get {
                return this.mODELDATEField;
            }
            set {
                this.mODELDATEField = value;
                this.RaisePropertyChanged("MODELDATE");
            }
        }
        
        private string mODELDATEField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string DEPTNAME {
            get {
                return this.dEPTNAMEField;
            }
            set {
                this.dEPTNAMEField = value;
                this.RaisePropertyChanged("DEPTNAME");
            }
        }
        
        private string dEPTNAMEField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string DEPTCODE {
            get {
                return this.dEPTCODEField;
            }
            set {
                this.dEPTCODEField = value;
                this.RaisePropertyChanged("DEPTCODE");
            }
        }
        
        private string dEPTCODEField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string DISEASE {
            get {
                return this.dISEASEField;
            }
            set {
                this.dISEASEField = value;
                this.RaisePropertyChanged("DISEASE");
            }
        }
        
        private string dISEASEField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string DOCTORNAME {
            get {
                return this.dOCTORNAMEField;
            }
            set {
                this.dOCTORNAMEField = value;
                this.RaisePropertyChanged("DOCTORNAME");
            }
        }
        
        private string dOCTORNAMEField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string PROFESSIONALRANKS {
            get {
                return this.pROFESSIONALRANKSField;
            }
            set {
                this.pROFESSIONALRANKSField = value;
                this.RaisePropertyChanged("PROFESSIONALRANKS");
            }
        }
        
        private string pROFESSIONALRANKSField;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			var propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
