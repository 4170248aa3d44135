using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System;

namespace BraveTra.Engine.Ser_EMRGetOperAgreement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.norteza.com/proc_emr_get_oper_agreement")]
    public class proc_emr_get_oper_agreement_ResponseRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fOPERATION_TIMEField;

        private string fDIAGNOSIS_BEFORE_OPERATIONField;

        private string fOPERATION_NAMEField;

        private string fMEASURE_AFTER_OPERATIONField;

        private string fRISK_OPERATIONField;

        private string fPATIENT_NAMEField;

        private string fDOCTORField;

        private string fEMR_CONTENTField;

        private string cDATYPEField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string FOPERATION_TIME {
            get {
                return this.fOPERATION_TIMEField;
            }
            set {
                this.fOPERATION_TIMEField = value;
                this.RaisePropertyChanged("FOPERATION_TIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string FDIAGNOSIS_BEFORE_OPERATION {
            get {
                return this.fDIAGNOSIS_BEFORE_OPERATIONField;
            }
            set {
                this.fDIAGNOSIS_BEFORE_OPERATIONField = value;
                this.RaisePropertyChanged("FDIAGNOSIS_BEFORE_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string FOPERATION_NAME {
            get {
                return this.fOPERATION_NAMEField;
            }
            set {
                this.fOPERATION_NAMEField = value;
                this.RaisePropertyChanged("FOPERATION_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string FMEASURE_AFTER_OPERATION {
            get {
                return this.fMEASURE_AFTER_OPERATIONField;
            }
            set {
                this.fMEASURE_AFTER_OPERATIONField = value;
                this.RaisePropertyChanged("FMEASURE_AFTER_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string FRISK_OPERATION {
            get {
                return this.fRISK_OPERATIONField;
            }
            set {
                this.fRISK_OPERATIONField = value;
                this.RaisePropertyChanged("FRISK_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string FPATIENT_NAME {
            get {
                return this.fPATIENT_NAMEField;
            }
            set {
                this.fPATIENT_NAMEField = value;
                this.RaisePropertyChanged("FPATIENT_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string FDOCTOR {
            get {
                return this.fDOCTORField;
            }
            set {
                this.fDOCTORField = value;
                this.RaisePropertyChanged("FDOCTOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string FEMR_CONTENT {
            get {
                return this.fEMR_CONTENTField;
            }
            set {
                this.fEMR_CONTENTField = value;
                this.RaisePropertyChanged("FEMR_CONTENT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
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
