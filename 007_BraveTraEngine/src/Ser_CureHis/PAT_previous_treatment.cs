using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace BraveTra.Engine.Ser_CureHis
{
    /// <summary>
    /// Generated contract whose action and namespace must match the service exactly or calls fail
    /// to dispatch.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PAT_previous_treatment", ConfigurationName="Ser_CureHis.PAT_previous_treatment"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PAT_previous_treatment
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PAT_previous_treatment", ReplyAction="*")]
        PAT_previous_treatment_Response PAT_previous_treatment(PAT_previous_treatment_Request request);
    }

  
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "PAT_previous_treatment_Request", WrapperNamespace = "http://ws.server.vendor.example/PAT_previous_treatment", IsWrapped = true)]
    public class PAT_previous_treatment_Request
    {

        [XmlElementAttribute("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace = "http://ws.server.vendor.example/PAT_previous_treatment", Order = 0)]
        public PAT_previous_treatment_RequestRecord[] request;

        public PAT_previous_treatment_Request()
        {
        }

        public PAT_previous_treatment_Request(PAT_previous_treatment_RequestRecord[] request)
        {
            this.request = request;
        }
    }

 
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "PAT_previous_treatment_Response", WrapperNamespace = "http://ws.server.vendor.example/PAT_previous_treatment", IsWrapped = true)]
    public class PAT_previous_treatment_Response
    {

        [XmlElementAttribute("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace = "http://ws.server.vendor.example/PAT_previous_treatment", Order = 0)]
        public PAT_previous_treatment_ResponseRecord[] response;

        public PAT_previous_treatment_Response()
        {
        }

        public PAT_previous_treatment_Response(PAT_previous_treatment_ResponseRecord[] response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    public class PAT_previous_treatmentClient : ClientBase<PAT_previous_treatment>, PAT_previous_treatment
    {

        public PAT_previous_treatmentClient()
        {
        }

        public PAT_previous_treatmentClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public PAT_previous_treatmentClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PAT_previous_treatmentClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PAT_previous_treatmentClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        PAT_previous_treatment_Response PAT_previous_treatment.PAT_previous_treatment(PAT_previous_treatment_Request request)
        {
            return base.Channel.PAT_previous_treatment(request);
        }

        public PAT_previous_treatment_ResponseRecord[] PAT_previous_treatment(PAT_previous_treatment_RequestRecord[] request)
        {
            PAT_previous_treatment_Request inValue = new PAT_previous_treatment_Request();
            inValue.request = request;
            PAT_previous_treatment_Response retVal = ((PAT_previous_treatment)(this)).PAT_previous_treatment(inValue);
            return retVal.response;
        }
    }
}
