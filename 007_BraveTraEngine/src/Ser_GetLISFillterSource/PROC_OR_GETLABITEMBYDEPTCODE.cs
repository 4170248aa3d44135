/*
 * Declares a client-side SOAP contract for a single operation that takes an array of records, each
 * holding an FDEPTCODE string, and returns an array of response records. The interface is the call
 * surface. The request and response message contracts each wrap one array in a named element. The
 * record classes raise PropertyChanged when assigned, so they can be bound directly. A call needs
 * a request built from records; its result exposes the response array as a public field.
 */
namespace BraveTra.Engine.Ser_GetLISFillterSource
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// An endpoint's contract setting in the client configuration has to equal this
    /// ConfigurationName for this interface to resolve to an address and binding.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETLABITEMBYDEPTCODE", ConfigurationName="Ser_GetLISFillterSource.PROC_OR_GETLABITEMBYDEPTCODE")]
    public interface PROC_OR_GETLABITEMBYDEPTCODE
    {
        /// <summary>
        /// The SOAP action header sent is the Action string. ReplyAction "*" skips matching the
        /// reply action, and SupportFaults lets XmlSerializer read fault details.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETLABITEMBYDEPTCODE", ReplyAction="*")]
        PROC_OR_GETLABITEMBYDEPTCODE_Response PROC_OR_GETLABITEMBYDEPTCODE(PROC_OR_GETLABITEMBYDEPTCODE_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETLABITEMBYDEPTCODE_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABITEMBYDEPTCODE", IsWrapped=true)]
    public class PROC_OR_GETLABITEMBYDEPTCODE_Request
    {
        /// <summary>
        /// Each array item is serialized as a sibling request element with no namespace prefix
        /// inside the wrapper. For example, two records give two request elements, each containing
        /// one FDEPTCODE child.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABITEMBYDEPTCODE", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABITEMBYDEPTCODE_RequestRecord[] request;

        public PROC_OR_GETLABITEMBYDEPTCODE_Request() {
        }

        /// <summary>
        /// The caller's array is stored as given, so later changes to that array before the call is
        /// sent are reflected in what is written.
        /// </summary>
        public PROC_OR_GETLABITEMBYDEPTCODE_Request(PROC_OR_GETLABITEMBYDEPTCODE_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETLABITEMBYDEPTCODE_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABITEMBYDEPTCODE", IsWrapped=true)]
    public class PROC_OR_GETLABITEMBYDEPTCODE_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABITEMBYDEPTCODE", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABITEMBYDEPTCODE_ResponseRecord[] response;

        public PROC_OR_GETLABITEMBYDEPTCODE_Response() {
        }

        public PROC_OR_GETLABITEMBYDEPTCODE_Response(PROC_OR_GETLABITEMBYDEPTCODE_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABITEMBYDEPTCODE")]
    public class PROC_OR_GETLABITEMBYDEPTCODE_RequestRecord : object, INotifyPropertyChanged
    {
        private string fDEPTCODEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FDEPTCODE {
            get { return this.fDEPTCODEField; }
            // PropertyChanged fires on each set, with no check for an equal value, and also when
            // deserialization assigns the property.
            set { this.fDEPTCODEField = value; this.RaisePropertyChanged("FDEPTCODE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate keeps the null check and the invocation consistent if
        /// subscribers change concurrently.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABITEMBYDEPTCODE")]
    public class PROC_OR_GETLABITEMBYDEPTCODE_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// There are no data members here, so any child elements of a response element are not
        /// stored on the record.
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
