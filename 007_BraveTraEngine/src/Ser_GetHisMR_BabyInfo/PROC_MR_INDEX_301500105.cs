/*
 * Declares the WCF service contract for the PROC_MR_INDEX_301500105 operation, bound to an
 * endpoint through its ConfigurationName.
 */
namespace BraveTra.Engine.Ser_GetHisMR_BabyInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_MR_INDEX_301500105", ConfigurationName="Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105")]
    public interface PROC_MR_INDEX_301500105
    {
        /// <summary>
        /// Serialized with XmlSerializer and sent under SOAP action urn:PROC_MR_INDEX_301500105.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_MR_INDEX_301500105", ReplyAction="*")]
        PROC_MR_INDEX_301500105_Response PROC_MR_INDEX_301500105(PROC_MR_INDEX_301500105_Request request);
    }
}
