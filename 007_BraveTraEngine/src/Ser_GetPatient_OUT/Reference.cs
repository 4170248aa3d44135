namespace BraveTra.Engine.Ser_GetPatient_OUT {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PROC_OR_GETOUTPATIENTLIST_Request", WrapperNamespace="http://ws.server.hospital-gateway.example/PROC_OR_GETOUTPATIENTLIST", 
        IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class PROC_OR_GETOUTPATIENTLIST_Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.hospital-gateway.example/PROC_OR_GETOUTPATIENTLIST", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROC_OR_GETOUTPATIENTLIST_RequestRecord[] request;
        
        public PROC_OR_GETOUTPATIENTLIST_Request() {
        }
        
        public PROC_OR_GETOUTPATIENTLIST_Request(PROC_OR_GETOUTPATIENTLIST_RequestRecord[] request) {
            this.request = request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PROC_OR_GETOUTPATIENTLIST_Response", WrapperNamespace="http://ws.server.hospital-gateway.example/PROC_OR_GETOUTPATIENTLIST", 
        IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class PROC_OR_GETOUTPATIENTLIST_Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.hospital-gateway.example/PROC_OR_GETOUTPATIENTLIST", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROC_OR_GETOUTPATIENTLIST_ResponseRecord[] response;
        
        public PROC_OR_GETOUTPATIENTLIST_Response() {
        }
        
        public PROC_OR_GETOUTPATIENTLIST_Response(PROC_OR_GETOUTPATIENTLIST_ResponseRecord[] response) {
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PROC_OR_GETOUTPATIENTLISTClient : System.ServiceModel.ClientBase<PROC_OR_GETOUTPATIENTLIST>, PROC_OR_GETOUTPATIENTLIST {

        public PROC_OR_GETOUTPATIENTLISTClient() {
        }
        
        public PROC_OR_GETOUTPATIENTLISTClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PROC_OR_GETOUTPATIENTLISTClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETOUTPATIENTLISTClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETOUTPATIENTLISTClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BraveTra.Engine.Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_Response BraveTra.Engine.Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST.PROC_OR_GETOUTPATIENTLIST(BraveTra.Engine.Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_Request request) {
            return base.Channel.PROC_OR_GETOUTPATIENTLIST(request);
        }
        
        public PROC_OR_GETOUTPATIENTLIST_ResponseRecord[] PROC_OR_GETOUTPATIENTLIST(PROC_OR_GETOUTPATIENTLIST_RequestRecord[] request) {
            BraveTra.Engine.Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_Request inValue = new BraveTra.Engine.Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_Response retVal = ((BraveTra.Engine.Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST)(this)).PROC_OR_GETOUTPATIENTLIST(inValue);
            return retVal.response;
        }
    }
}
