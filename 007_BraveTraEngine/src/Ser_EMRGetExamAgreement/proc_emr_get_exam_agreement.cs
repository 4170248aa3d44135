/*
 * Declares a single-method WCF service contract under its own XML namespace. The urn Action
 * identifies the operation on the wire, and the XmlSerializer format with fault support governs
 * how messages are encoded.
 */
namespace BraveTra.Engine.Ser_EMRGetExamAgreement
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_exam_agreement", ConfigurationName="Ser_EMRGetExamAgreement.proc_emr_get_exam_agreement"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_exam_agreement
    {
        [OperationContract(Action="urn:proc_emr_get_exam_agreement", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        proc_emr_get_exam_agreement_Response proc_emr_get_exam_agreement(proc_emr_get_exam_agreement_Request request);
    }
}
