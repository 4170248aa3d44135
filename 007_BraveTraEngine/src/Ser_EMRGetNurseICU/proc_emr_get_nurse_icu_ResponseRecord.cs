using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System;

namespace BraveTra.Engine.Ser_EMRGetNurseICU
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.norteza.com/proc_emr_get_nurse_icu")]
    public class proc_emr_get_nurse_icu_ResponseRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fADMIT_DATEField;

        private string fNAMEField;

        private string fDEPTField;

        private string fBED_NUMBERField;

        private string fIN_SNOField;

        private string fRECORD_DATEField;

        private string fBODY_TEMPERATUREField;

        private string fPULSEField;

        private string fBREATHINGField;

        private string fBLOOD_PRESSUREField;

        private string fTIMES_DEFECATEField;

        private string fINOUTPUT_BODY_FLUIDField;

        private string fPAGEField;

        private string fILLNESS_STATUSField;

        private string fNURSE_METHODField;

        private string fNURSE_EFFECTField;

        private string fNURSERField;

        private string fEMR_CONTENTField;

        private string cDATYPEField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string FADMIT_DATE {
            get {
                return this.fADMIT_DATEField;
            }
            set {
                this.fADMIT_DATEField = value;
                this.RaisePropertyChanged("FADMIT_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string FNAME {
            get {
                return this.fNAMEField;
            }
            set {
                this.fNAMEField = value;
                this.RaisePropertyChanged("FNAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string FDEPT {
            get {
                return this.fDEPTField;
            }
            set {
                this.fDEPTField = value;
                this.RaisePropertyChanged("FDEPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string FBED_NUMBER {
            get {
                return this.fBED_NUMBERField;
            }
            set {
                this.fBED_NUMBERField = value;
                this.RaisePropertyChanged("FBED_NUMBER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string FIN_SNO {
            get {
                return this.fIN_SNOField;
            }
            set {
                this.fIN_SNOField = value;
                this.RaisePropertyChanged("FIN_SNO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string FRECORD_DATE {
            get {
                return this.fRECORD_DATEField;
            }
            set {
                this.fRECORD_DATEField = value;
                this.RaisePropertyChanged("FRECORD_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string FBODY_TEMPERATURE {
            get {
                return this.fBODY_TEMPERATUREField;
            }
            set {
                this.fBODY_TEMPERATUREField = value;
                this.RaisePropertyChanged("FBODY_TEMPERATURE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string FPULSE {
            get {
                return this.fPULSEField;
            }
            set {
                this.fPULSEField = value;
                this.RaisePropertyChanged("FPULSE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string FBREATHING {
            get {
                return this.fBREATHINGField;
            }
            set {
                this.fBREATHINGField = value;
                this.RaisePropertyChanged("FBREATHING");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string FBLOOD_PRESSURE {
            get {
                return this.fBLOOD_PRESSUREField;
            }
            set {
                this.fBLOOD_PRESSUREField = value;
                this.RaisePropertyChanged("FBLOOD_PRESSURE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string FTIMES_DEFECATE {
            get {
                return this.fTIMES_DEFECATEField;
            }
            set {
                this.fTIMES_DEFECATEField = value;
                this.RaisePropertyChanged("FTIMES_DEFECATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string FINOUTPUT_BODY_FLUID {
            get {
                return this.fINOUTPUT_BODY_FLUIDField;
            }
            set {
                this.fINOUTPUT_BODY_FLUIDField = value;
                this.RaisePropertyChanged("FINOUTPUT_BODY_FLUID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string FPAGE {
            get {
                return this.fPAGEField;
            }
            set {
                this.fPAGEField = value;
                this.RaisePropertyChanged("FPAGE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string FILLNESS_STATUS {
            get {
                return this.fILLNESS_STATUSField;
            }
            set {
                this.fILLNESS_STATUSField = value;
                this.RaisePropertyChanged("FILLNESS_STATUS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public string FNURSE_METHOD {
            get {
                return this.fNURSE_METHODField;
            }
            set {
                this.fNURSE_METHODField = value;
                this.RaisePropertyChanged("FNURSE_METHOD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public string FNURSE_EFFECT {
            get {
                return this.fNURSE_EFFECTField;
            }
            set {
                this.fNURSE_EFFECTField = value;
                this.RaisePropertyChanged("FNURSE_EFFECT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public string FNURSER {
            get {
                return this.fNURSERField;
            }
            set {
                this.fNURSERField = value;
                this.RaisePropertyChanged("FNURSER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public string FEMR_CONTENT {
            get {
                return this.fEMR_CONTENTField;
            }
            set {
                this.fEMR_CONTENTField = value;
                this.RaisePropertyChanged("FEMR_CONTENT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public string CDATYPE {
            get {
                return this.cDATYPEField;
            }
            set {
                this.cDATYPEField = value;
                this.RaisePropertyChanged("CDATYPE");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler a;
                do {
                    a = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler b;
                    b = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(a, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, b, a);
                } while ((object)propertyChanged != (object)a);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler a;
                do {
                    a = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler b;
                    b = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(a, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, b, a);
                } while ((object)propertyChanged != (object)a);
            }
        }
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
