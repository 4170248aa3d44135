/*
 * Declares the client side of one SOAP operation: an array of request records, each with one
 * FACTSNO string, goes out in a wrapper element and an array of response records comes back in
 * another. XmlSerializer handles the body, so the XmlElement orders and unqualified forms below
 * shape the wire format. Both record types expose PropertyChanged, raised only by the FACTSNO
 * setter.
 */
namespace BraveTra.Engine.Ser_ThreeSingle02_OUT
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02_OUT", ConfigurationName="Ser_ThreeSingle02_OUT.PROC_THREE_SINGLE_02_OUT")]
    public interface PROC_THREE_SINGLE_02_OUT
    {
        /// <summary>
        /// The urn action is sent as the SOAP action, ReplyAction "*" lets any reply action
        /// through, and SupportFaults reads faults with XmlSerializer as well.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_THREE_SINGLE_02_OUT", ReplyAction="*")]
        PROC_THREE_SINGLE_02_OUT_Response PROC_THREE_SINGLE_02_OUT(PROC_THREE_SINGLE_02_OUT_Request request);
    }

    [MessageContract(WrapperName="PROC_THREE_SINGLE_02_OUT_Request", WrapperNamespace="http://ws.server.example/PROC_THREE_SINGLE_02_OUT", IsWrapped=true)]
    public class PROC_THREE_SINGLE_02_OUT_Request
    {
        /// <summary>
        /// Each record is serialized as a separate unqualified request element directly under the
        /// wrapper; there is no array element, and a null or empty array produces no elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02_OUT", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_THREE_SINGLE_02_OUT_RequestRecord[] request;

        public PROC_THREE_SINGLE_02_OUT_Request() {
        }

        /// <summary>
        /// Stores the caller's array itself rather than a copy, so later changes to that array show
        /// up in what is sent.
        /// </summary>
        public PROC_THREE_SINGLE_02_OUT_Request(PROC_THREE_SINGLE_02_OUT_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_THREE_SINGLE_02_OUT_Response", WrapperNamespace="http://ws.server.example/PROC_THREE_SINGLE_02_OUT", IsWrapped=true)]
    public class PROC_THREE_SINGLE_02_OUT_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02_OUT", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_THREE_SINGLE_02_OUT_ResponseRecord[] response;

        public PROC_THREE_SINGLE_02_OUT_Response() {
        }

        public PROC_THREE_SINGLE_02_OUT_Response(PROC_THREE_SINGLE_02_OUT_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02_OUT")]
    public class PROC_THREE_SINGLE_02_OUT_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACTSNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACTSNO {
            get { return this.fACTSNOField; }
            // Stores the value and then raises PropertyChanged with "FACTSNO"; the event fires on
            // every assignment, even when the value is unchanged.
            set { this.fACTSNOField = value; this.RaisePropertyChanged("FACTSNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // Reading the event into a local before testing it means a handler removed
            // concurrently cannot turn the call into a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02_OUT")]
    public class PROC_THREE_SINGLE_02_OUT_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// Has no data members, so deserializing a reply gives one empty record per response
        /// element and nothing more.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
