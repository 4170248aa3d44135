/*
 * Declares the SOAP service contract for proc_emr_get_oper_agreement, a single operation taking a
 * request message contract and returning a response message contract.
 */
namespace BraveTra.Engine.Ser_EMRGetOperAgreement
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_oper_agreement", ConfigurationName="Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement")]
    public interface proc_emr_get_oper_agreement
    {
        /// <summary>
        /// SupportFaults lets SOAP faults also be read with the XmlSerializer.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_oper_agreement", ReplyAction="*")]
        proc_emr_get_oper_agreement_Response proc_emr_get_oper_agreement(proc_emr_get_oper_agreement_Request request);
    }
}
