/*
 * Declares a client-side SOAP contract with one operation that sends an array of request records
 * and receives an array of response records. Each request record carries a single FDEPTCODE
 * string. The interface gives the shape of the channel call. The two message-contract classes put
 * each array inside a named body wrapper. The record classes are what XmlSerializer writes and
 * reads inside those wrappers. A caller builds records, hands them to the request constructor,
 * invokes the operation and reads the response array.
 */
namespace BraveTra.Engine.Ser_GetLABSETBYDEPTCODE
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// ConfigurationName is the string that an endpoint's contract setting in the client
    /// configuration must match for a client or channel factory to find its binding and address.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETLABSETBYDEPTCODE", ConfigurationName="Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE")]
    public interface PROC_OR_GETLABSETBYDEPTCODE
    {
        /// <summary>
        /// XmlSerializerFormat makes XmlSerializer, not DataContractSerializer, handle the body and
        /// SOAP fault details. ReplyAction "*" lets a reply with any action header match this call.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETLABSETBYDEPTCODE", ReplyAction="*")]
        PROC_OR_GETLABSETBYDEPTCODE_Response PROC_OR_GETLABSETBYDEPTCODE(PROC_OR_GETLABSETBYDEPTCODE_Request request);
    }

    /// <summary>
    /// IsWrapped puts every body member inside one element named by WrapperName, so the outgoing
    /// body is that wrapper holding zero or more request elements.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_GETLABSETBYDEPTCODE_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABSETBYDEPTCODE", IsWrapped=true)]
    public class PROC_OR_GETLABSETBYDEPTCODE_Request
    {
        /// <summary>
        /// XmlElement on an array writes each record as its own repeated unqualified request
        /// element directly inside the wrapper, with no enclosing list element; a null array writes
        /// none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABSETBYDEPTCODE", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABSETBYDEPTCODE_RequestRecord[] request;

        /// <summary>
        /// The message formatter needs this parameterless constructor to create the object before
        /// it assigns the field.
        /// </summary>
        public PROC_OR_GETLABSETBYDEPTCODE_Request() {
        }

        public PROC_OR_GETLABSETBYDEPTCODE_Request(PROC_OR_GETLABSETBYDEPTCODE_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETLABSETBYDEPTCODE_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABSETBYDEPTCODE", IsWrapped=true)]
    public class PROC_OR_GETLABSETBYDEPTCODE_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABSETBYDEPTCODE", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABSETBYDEPTCODE_ResponseRecord[] response;

        public PROC_OR_GETLABSETBYDEPTCODE_Response() {
        }

        public PROC_OR_GETLABSETBYDEPTCODE_Response(PROC_OR_GETLABSETBYDEPTCODE_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABSETBYDEPTCODE")]
    public class PROC_OR_GETLABSETBYDEPTCODE_RequestRecord : object, INotifyPropertyChanged
    {
        private string fDEPTCODEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FDEPTCODE {
            get { return this.fDEPTCODEField; }
            // The setter raises the event on every assignment, even when the value is unchanged,
            // including while XmlSerializer fills the property during reading.
            set { this.fDEPTCODEField = value; this.RaisePropertyChanged("FDEPTCODE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe on another thread between the
        /// null check and the call cannot lead to invoking null.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABSETBYDEPTCODE")]
    public class PROC_OR_GETLABSETBYDEPTCODE_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// This record declares no serialized members, so XmlSerializer keeps none of a response
        /// element's child values on it; only the number of records in the array is carried.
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
