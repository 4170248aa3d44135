using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System;

namespace BraveTra.Engine.Ser_EMRGetOperation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.norteza.com/proc_emr_get_operation")]
    public class proc_emr_get_operation_RequestRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fACT_SNOField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get {
                return this.fACT_SNOField;
            }
            set {
                this.fACT_SNOField = value;
                this.RaisePropertyChanged("FACT_SNO");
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
