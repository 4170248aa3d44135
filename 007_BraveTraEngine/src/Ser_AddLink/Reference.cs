/*
 * Message types for the PRO_OR_ADD_MANAGE_LINK service call. The request wraps an array of request
 * records and the response wraps an array of response records; each array is the single body
 * member, written as unqualified elements.
 */
namespace BraveTra.Engine.Ser_AddLink
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The wrapper name and namespace set the outer element of the request body and have to match
    /// the service's contract.
    /// </summary>
    [MessageContract(WrapperName="PRO_OR_ADD_MANAGE_LINK_Request", WrapperNamespace="http://ws.server.norteza.com/PRO_OR_ADD_MANAGE_LINK", IsWrapped=true)]
    public class PRO_OR_ADD_MANAGE_LINK_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.norteza.com/PRO_OR_ADD_MANAGE_LINK", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_ADD_MANAGE_LINK_RequestRecord[] request;

        public PRO_OR_ADD_MANAGE_LINK_Request() {
        }

        public PRO_OR_ADD_MANAGE_LINK_Request(PRO_OR_ADD_MANAGE_LINK_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PRO_OR_ADD_MANAGE_LINK_Response", WrapperNamespace="http://ws.server.norteza.com/PRO_OR_ADD_MANAGE_LINK", IsWrapped=true)]
    public class PRO_OR_ADD_MANAGE_LINK_Response
    {
        /// <summary>
        /// Each array item becomes one unqualified "response" element inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.norteza.com/PRO_OR_ADD_MANAGE_LINK", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_ADD_MANAGE_LINK_ResponseRecord[] response;

        public PRO_OR_ADD_MANAGE_LINK_Response() {
        }

        public PRO_OR_ADD_MANAGE_LINK_Response(PRO_OR_ADD_MANAGE_LINK_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// Has no data members, so each returned record is empty and only the number of records carries
    /// information.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.norteza.com/PRO_OR_ADD_MANAGE_LINK")]
    public class PRO_OR_ADD_MANAGE_LINK_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the handler into a local before the null check, so an unsubscribe between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
