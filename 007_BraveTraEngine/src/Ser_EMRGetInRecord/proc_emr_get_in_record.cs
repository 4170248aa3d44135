/*
 * Declares a WCF contract whose one operation exchanges request and response wrappers through
 * XmlSerializer. The ConfigurationName selects the matching client endpoint settings from
 * configuration.
 */
namespace BraveTra.Engine.Ser_EMRGetInRecord
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_in_record", ConfigurationName="Ser_EMRGetInRecord.proc_emr_get_in_record"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_in_record
    {
        [OperationContract(Action="urn:proc_emr_get_in_record", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        proc_emr_get_in_record_Response proc_emr_get_in_record(proc_emr_get_in_record_Request request);
    }
}
