/*
 * Declares the SOAP service contract for one operation, proc_emr_get_nurse_icu, which sends a
 * wrapped request message and returns a wrapped response message.
 */
namespace BraveTra.Engine.Ser_EMRGetNurseICU
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_nurse_icu", ConfigurationName="Ser_EMRGetNurseICU.proc_emr_get_nurse_icu")]
    public interface proc_emr_get_nurse_icu
    {
        /// <summary>
        /// ReplyAction "*" accepts a reply with any action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_nurse_icu", ReplyAction="*")]
        proc_emr_get_nurse_icu_Response proc_emr_get_nurse_icu(proc_emr_get_nurse_icu_Request request);
    }
}
