/*
 * Defines the two WCF message contracts for one exchange. The outgoing body wraps an array of
 * request records in a PROC_OR_DEL_MANAGE_LINK_ALL_Request element, and the reply yields an array
 * of response records from the matching _Response element. A caller fills the request array and
 * sends it, then reads the response array back.
 */
namespace BraveTra.Engine.Ser_DelLink_All
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="PROC_OR_DEL_MANAGE_LINK_ALL_Request", WrapperNamespace="http://ws.server.vendor.example/PROC_OR_DEL_MANAGE_LINK_ALL", IsWrapped=true)]
    public class PROC_OR_DEL_MANAGE_LINK_ALL_Request
    {
        /// <summary>
        /// With XmlSerializer formatting, each array item is written as its own unqualified request
        /// element with no outer array element, so a null array and an empty array both send no
        /// records.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.vendor.example/PROC_OR_DEL_MANAGE_LINK_ALL", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_DEL_MANAGE_LINK_ALL_RequestRecord[] request;

        public PROC_OR_DEL_MANAGE_LINK_ALL_Request() {
        }

        public PROC_OR_DEL_MANAGE_LINK_ALL_Request(PROC_OR_DEL_MANAGE_LINK_ALL_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_DEL_MANAGE_LINK_ALL_Response", WrapperNamespace="http://ws.server.vendor.example/PROC_OR_DEL_MANAGE_LINK_ALL", IsWrapped=true)]
    public class PROC_OR_DEL_MANAGE_LINK_ALL_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.vendor.example/PROC_OR_DEL_MANAGE_LINK_ALL", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_DEL_MANAGE_LINK_ALL_ResponseRecord[] response;

        public PROC_OR_DEL_MANAGE_LINK_ALL_Response() {
        }

        public PROC_OR_DEL_MANAGE_LINK_ALL_Response(PROC_OR_DEL_MANAGE_LINK_ALL_ResponseRecord[] response) {
            this.response = response;
        }
    }
}
