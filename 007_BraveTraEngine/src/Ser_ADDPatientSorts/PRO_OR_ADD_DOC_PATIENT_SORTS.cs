namespace BraveTra.Engine.Ser_ADDPatientSorts
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/PRO_OR_ADD_DOC_PATIENT_SORTS", ConfigurationName="Ser_ADDPatientSorts.PRO_OR_ADD_DOC_PATIENT_SORTS")]
    public interface PRO_OR_ADD_DOC_PATIENT_SORTS
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PRO_OR_ADD_DOC_PATIENT_SORTS", ReplyAction="*")]
        PRO_OR_ADD_DOC_PATIENT_SORTS_Response PRO_OR_ADD_DOC_PATIENT_SORTS(PRO_OR_ADD_DOC_PATIENT_SORTS_Request request);
    }
}
