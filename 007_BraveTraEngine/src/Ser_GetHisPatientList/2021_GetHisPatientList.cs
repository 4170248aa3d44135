namespace BraveTra.Engine.Ser_GetHisPatientList
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PROC_OR_GETPATIENTLIST_Request", WrapperNamespace="http://ws.server.hisplatform.example/PROC_OR_GETPATIENTLIST", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class PROC_OR_GETPATIENTLIST_Request {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hisplatform.example/PROC_OR_GETPATIENTLIST", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROC_OR_GETPATIENTLIST_RequestRecord[] request;
        
        public PROC_OR_GETPATIENTLIST_Request() {
        }
        
        public PROC_OR_GETPATIENTLIST_Request(PROC_OR_GETPATIENTLIST_RequestRecord[] request) {
            this.request = request;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PROC_OR_GETPATIENTLIST_Response", WrapperNamespace="http://ws.server.hisplatform.example/PROC_OR_GETPATIENTLIST", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class PROC_OR_GETPATIENTLIST_Response {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hisplatform.example/PROC_OR_GETPATIENTLIST", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROC_OR_GETPATIENTLIST_ResponseRecord[] response;
        
        public PROC_OR_GETPATIENTLIST_Response() {
        }
        
        public PROC_OR_GETPATIENTLIST_Response(PROC_OR_GETPATIENTLIST_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PROC_OR_GETPATIENTLISTClient : System.ServiceModel.ClientBase<PROC_OR_GETPATIENTLIST>, PROC_OR_GETPATIENTLIST {
        
        public PROC_OR_GETPATIENTLISTClient() {
        }
        
        public PROC_OR_GETPATIENTLISTClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PROC_OR_GETPATIENTLISTClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETPATIENTLISTClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETPATIENTLISTClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PROC_OR_GETPATIENTLIST_Response PROC_OR_GETPATIENTLIST.PROC_OR_GETPATIENTLIST(PROC_OR_GETPATIENTLIST_Request request) {
            return base.Channel.PROC_OR_GETPATIENTLIST(request);
        }
        
        public PROC_OR_GETPATIENTLIST_ResponseRecord[] PROC_OR_GETPATIENTLIST(PROC_OR_GETPATIENTLIST_RequestRecord[] request) {
            PROC_OR_GETPATIENTLIST_Request inValue = new PROC_OR_GETPATIENTLIST_Request();
            inValue.request = request;
            PROC_OR_GETPATIENTLIST_Response retVal = ((PROC_OR_GETPATIENTLIST)(this)).PROC_OR_GETPATIENTLIST(inValue);
            return retVal.response;
        }
    }
}
