/*
 * Declares the WCF service contract for the PROC_MR_INDEX_301500106 operation, bound to an
 * endpoint through its ConfigurationName.
 */
namespace BraveTra.Engine.Ser_GetHisMR_OtherInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_MR_INDEX_301500106", ConfigurationName="Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106")]
    public interface PROC_MR_INDEX_301500106
    {
        /// <summary>
        /// Serialized with XmlSerializer and sent under SOAP action urn:PROC_MR_INDEX_301500106.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_MR_INDEX_301500106", ReplyAction="*")]
        PROC_MR_INDEX_301500106_Response PROC_MR_INDEX_301500106(PROC_MR_INDEX_301500106_Request request);
    }
}
