/*
 * Contract for one synchronous WCF call: the caller blocks until the response wrapper arrives. The
 * request goes out with the urn action, and a reply with any action is accepted.
 */
namespace BraveTra.Engine.Ser_EMRGetDoctorRound
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_doctor_round", ConfigurationName="Ser_EMRGetDoctorRound.proc_emr_get_doctor_round"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_doctor_round
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_doctor_round", ReplyAction="*")]
        proc_emr_get_doctor_round_Response proc_emr_get_doctor_round(proc_emr_get_doctor_round_Request request);
    }
}
