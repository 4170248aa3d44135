/*
 * Declares one XmlSerializer-formatted SOAP operation for a WCF client, whose request and response
 * are message wrapper types named after the operation.
 */
namespace BraveTra.Engine.Ser_EMRGetDischarge
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_discharge", ConfigurationName="Ser_EMRGetDischarge.proc_emr_get_discharge"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_discharge
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_discharge", ReplyAction="*")]
        proc_emr_get_discharge_Response proc_emr_get_discharge(proc_emr_get_discharge_Request request);
    }
}
