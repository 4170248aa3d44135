namespace BraveTra.Engine.Ser_GetINDeptPatient
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://ws.server.hisplatform.example/PROC_OR_GETINDEPTPATIENT")]
    public class PROC_OR_GETINDEPTPATIENT_RequestRecord : object, INotifyPropertyChanged {
        
        private string dEPTCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string DEPTCODE {
            get {
                return this.dEPTCODEField;
            }
            set {
                this.dEPTCODEField = value;
                this.RaisePropertyChanged("DEPTCODE");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PROC_OR_GETINDEPTPATIENT_Request", WrapperNamespace="http://ws.server.hisplatform.example/PROC_OR_GETINDEPTPATIENT", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class PROC_OR_GETINDEPTPATIENT_Request {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hisplatform.example/PROC_OR_GETINDEPTPATIENT", Order=0)]
        [XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROC_OR_GETINDEPTPATIENT_RequestRecord[] request;
        
        public PROC_OR_GETINDEPTPATIENT_Request() {
        }
        
        public PROC_OR_GETINDEPTPATIENT_Request(PROC_OR_GETINDEPTPATIENT_RequestRecord[] request) {
            this.request = request;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PROC_OR_GETINDEPTPATIENT_Response", WrapperNamespace="http://ws.server.hisplatform.example/PROC_OR_GETINDEPTPATIENT", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class PROC_OR_GETINDEPTPATIENT_Response {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hisplatform.example/PROC_OR_GETINDEPTPATIENT", Order=0)]
        [XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROC_OR_GETINDEPTPATIENT_ResponseRecord[] response;
        
        public PROC_OR_GETINDEPTPATIENT_Response() {
        }
        
        public PROC_OR_GETINDEPTPATIENT_Response(PROC_OR_GETINDEPTPATIENT_ResponseRecord[] response) {
            this.response = response;
        }
    }
}
