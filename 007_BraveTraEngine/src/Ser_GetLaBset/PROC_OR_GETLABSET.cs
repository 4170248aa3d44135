/*
 * Declares a client-side SOAP contract for one operation whose request and response each carry an
 * array of records. Neither record type defines data members. The interface is the call surface,
 * and the message-contract classes wrap each array in a named body element. Every record
 * serializes as an element with no children.
 */
namespace BraveTra.Engine.Ser_GetLaBset
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETLABSET", ConfigurationName="Ser_GetLaBset.PROC_OR_GETLABSET")]
    public interface PROC_OR_GETLABSET
    {
        /// <summary>
        /// XmlSerializer formats the body and SOAP fault details. The Action string becomes the
        /// outgoing action header, and "*" accepts any reply action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETLABSET", ReplyAction="*")]
        PROC_OR_GETLABSET_Response PROC_OR_GETLABSET(PROC_OR_GETLABSET_Request request);
    }

    /// <summary>
    /// With IsWrapped true, the request array sits inside a single wrapper element named by
    /// WrapperName in the given namespace.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_GETLABSET_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABSET", IsWrapped=true)]
    public class PROC_OR_GETLABSET_Request
    {
        /// <summary>
        /// Each record is written as one unqualified request element. Because the record has no
        /// members, one record produces one empty request element, and an empty or null array
        /// produces none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABSET", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABSET_RequestRecord[] request;

        public PROC_OR_GETLABSET_Request() {
        }

        /// <summary>
        /// The array reference is kept as passed, without copying.
        /// </summary>
        public PROC_OR_GETLABSET_Request(PROC_OR_GETLABSET_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETLABSET_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABSET", IsWrapped=true)]
    public class PROC_OR_GETLABSET_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABSET", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABSET_ResponseRecord[] response;

        public PROC_OR_GETLABSET_Response() {
        }

        public PROC_OR_GETLABSET_Response(PROC_OR_GETLABSET_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABSET")]
    public class PROC_OR_GETLABSET_RequestRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// Having no properties, this record only offers change notification; nothing in this type
        /// ever raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABSET")]
    public class PROC_OR_GETLABSET_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read once into a local so a concurrent unsubscribe cannot turn the
        /// invocation into a null call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
