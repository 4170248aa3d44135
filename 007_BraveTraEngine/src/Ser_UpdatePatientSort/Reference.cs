/*
 * Declares only the client contract of one SOAP operation: calls send the urn action, accept a
 * reply with any action and are formatted with XmlSerializer, faults included.
 */
namespace BraveTra.Engine.Ser_UpdatePatientSort
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PRO_OR_UPDATE_DOC_PATIENT_SORTS", ConfigurationName="Ser_UpdatePatientSort.PRO_OR_UPDATE_DOC_PATIENT_SORTS")]
    public interface PRO_OR_UPDATE_DOC_PATIENT_SORTS
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PRO_OR_UPDATE_DOC_PATIENT_SORTS", ReplyAction="*")]
        PRO_OR_UPDATE_DOC_PATIENT_SORTS_Response PRO_OR_UPDATE_DOC_PATIENT_SORTS(PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request request);
    }
}
