using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using BraveTra.Engine.Ser_UpdateOPState;


namespace BraveTra.Engine.Ser_UpdateOPState
{
    [MessageContractAttribute(IsWrapped = true, WrapperName = "PROC_OR_UPDATEOPSTATE_Request", WrapperNamespace = "http://ws.server.himap.com/PROC_OR_UPDATEOPSTATE")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PROC_OR_UPDATEOPSTATE_Request
    {
        [XmlElementAttribute("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace = "http://ws.server.himap.com/PROC_OR_UPDATEOPSTATE", Order = 0)]
        public PROC_OR_UPDATEOPSTATE_RequestRecord[] request;

        public PROC_OR_UPDATEOPSTATE_Request()
        {
        }

        public PROC_OR_UPDATEOPSTATE_Request(PROC_OR_UPDATEOPSTATE_RequestRecord[] request)
        {
            this.request = request;
        }
    }

    [MessageContractAttribute(IsWrapped = true, WrapperName = "PROC_OR_UPDATEOPSTATE_Response", WrapperNamespace = "http://ws.server.himap.com/PROC_OR_UPDATEOPSTATE")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PROC_OR_UPDATEOPSTATE_Response
    {
        [XmlElementAttribute("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace = "http://ws.server.himap.com/PROC_OR_UPDATEOPSTATE", Order = 0)]
        public PROC_OR_UPDATEOPSTATE_ResponseRecord[] response;

        public PROC_OR_UPDATEOPSTATE_Response()
        {
        }

        public PROC_OR_UPDATEOPSTATE_Response(PROC_OR_UPDATEOPSTATE_ResponseRecord[] response)
        {
            this.response = response;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PROC_OR_UPDATEOPSTATEClient : System.ServiceModel.ClientBase<PROC_OR_UPDATEOPSTATE>, PROC_OR_UPDATEOPSTATE
    {
        public PROC_OR_UPDATEOPSTATEClient()
        {
        }

        public PROC_OR_UPDATEOPSTATEClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public PROC_OR_UPDATEOPSTATEClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public PROC_OR_UPDATEOPSTATEClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public PROC_OR_UPDATEOPSTATEClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PROC_OR_UPDATEOPSTATE_Response PROC_OR_UPDATEOPSTATE.PROC_OR_UPDATEOPSTATE(PROC_OR_UPDATEOPSTATE_Request request)
        {
            return base.Channel.PROC_OR_UPDATEOPSTATE(request);
        }

        public PROC_OR_UPDATEOPSTATE_ResponseRecord[] PROC_OR_UPDATEOPSTATE(PROC_OR_UPDATEOPSTATE_RequestRecord[] request)
        {
            BraveTra.Engine.Ser_UpdateOPState.PROC_OR_UPDATEOPSTATE_Request inValue = new BraveTra.Engine.Ser_UpdateOPState.PROC_OR_UPDATEOPSTATE_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_UpdateOPState.PROC_OR_UPDATEOPSTATE_Response retVal = ((BraveTra.Engine.Ser_UpdateOPState.PROC_OR_UPDATEOPSTATE)(this)).PROC_OR_UPDATEOPSTATE(inValue);
            return retVal.response;
        }
    }
}
