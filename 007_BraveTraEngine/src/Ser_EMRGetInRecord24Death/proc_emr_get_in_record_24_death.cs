/*
 * Declares the WCF contract for one SOAP operation. A channel or client built on it sends the
 * request wrapper under the urn action and returns the deserialized response wrapper.
 */
namespace BraveTra.Engine.Ser_EMRGetInRecord24Death
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_in_record_24_death", ConfigurationName="Ser_EMRGetInRecord24Death.proc_emr_get_in_record_24_death"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_in_record_24_death
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_in_record_24_death", ReplyAction="*")]
        proc_emr_get_in_record_24_death_Response proc_emr_get_in_record_24_death(proc_emr_get_in_record_24_death_Request request);
    }
}
