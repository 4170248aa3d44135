namespace BraveTra.Engine.Ser_GetPetientBaseInfo {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.hospital-gateway.example/PROC_OR_GETPATIENTINFO")]
    public class PROC_OR_GETPATIENTINFO_RequestRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fACT_SNOField;
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public PROC_OR_GETPATIENTINFO_RequestRecord() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PROC_OR_GETPATIENTINFO_Request", WrapperNamespace="http://ws.server.hospital-gateway.example/PROC_OR_GETPATIENTINFO", 
        IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class PROC_OR_GETPATIENTINFO_Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.hospital-gateway.example/PROC_OR_GETPATIENTINFO", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BraveTra.Engine.Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_RequestRecord[] request;
        
        public PROC_OR_GETPATIENTINFO_Request() {
        }
        
        public PROC_OR_GETPATIENTINFO_Request(BraveTra.Engine.Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_RequestRecord[] request) {
            this.request = request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PROC_OR_GETPATIENTINFO_Response", WrapperNamespace="http://ws.server.hospital-gateway.example/PROC_OR_GETPATIENTINFO", 
        IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class PROC_OR_GETPATIENTINFO_Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.hospital-gateway.example/PROC_OR_GETPATIENTINFO", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BraveTra.Engine.Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord[] response;
        
        public PROC_OR_GETPATIENTINFO_Response() {
        }
        
        public PROC_OR_GETPATIENTINFO_Response(BraveTra.Engine.Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord[] response) {
            this.response = response;
        }
    }
}
