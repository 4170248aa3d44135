/*
 * Defines a single-operation WCF contract serialized with XmlSerializer, fault messages included.
 * The wildcard ReplyAction means the client accepts a response whatever its action header.
 */
namespace BraveTra.Engine.Ser_EMRGetNurseGeneral
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_nurse_general", ConfigurationName="Ser_EMRGetNurseGeneral.proc_emr_get_nurse_general"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_nurse_general
    {
        [OperationContract(Action="urn:proc_emr_get_nurse_general", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        proc_emr_get_nurse_general_Response proc_emr_get_nurse_general(proc_emr_get_nurse_general_Request request);
    }
}
