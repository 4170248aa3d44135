namespace BraveTra.Engine.Ser_CureHis
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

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
}
