/*
 * Declares the WCF contract for one remote operation that takes a request wrapper and returns a
 * response wrapper. ReplyAction is a wildcard, so the client does not check the reply's action
 * header.
 */
namespace BraveTra.Engine.Ser_DelPatientSorts
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PRO_OR_DEL_DOC_PATIENT_SORTS", ConfigurationName="Ser_DelPatientSorts.PRO_OR_DEL_DOC_PATIENT_SORTS"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PRO_OR_DEL_DOC_PATIENT_SORTS
    {
        [OperationContract(Action="urn:PRO_OR_DEL_DOC_PATIENT_SORTS", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        PRO_OR_DEL_DOC_PATIENT_SORTS_Response PRO_OR_DEL_DOC_PATIENT_SORTS(PRO_OR_DEL_DOC_PATIENT_SORTS_Request request);
    }
}
