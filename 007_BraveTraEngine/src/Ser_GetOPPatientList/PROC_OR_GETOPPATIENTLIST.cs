/*
 * Declares a client-side SOAP contract whose single operation sends request records, each holding
 * a BEGINDATE string, and returns an array of response records. The interface defines the call.
 * The message-contract classes wrap each array in a named element. The record classes are what
 * XmlSerializer maps to and from the body. BEGINDATE is typed as a string, so no date parsing or
 * formatting happens here; whatever text the caller sets is sent as-is.
 */
namespace BraveTra.Engine.Ser_GetOPPatientList
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETOPPATIENTLIST", ConfigurationName="Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST")]
    public interface PROC_OR_GETOPPATIENTLIST
    {
        /// <summary>
        /// SupportFaults makes XmlSerializer also handle SOAP fault details for this
        /// XmlSerializer-formatted operation; ReplyAction "*" matches a reply carrying any action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETOPPATIENTLIST", ReplyAction="*")]
        PROC_OR_GETOPPATIENTLIST_Response PROC_OR_GETOPPATIENTLIST(PROC_OR_GETOPPATIENTLIST_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETOPPATIENTLIST_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETOPPATIENTLIST", IsWrapped=true)]
    public class PROC_OR_GETOPPATIENTLIST_Request
    {
        /// <summary>
        /// Every record becomes its own unqualified request element directly under the wrapper;
        /// with three records, three request elements follow one another.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETOPPATIENTLIST", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETOPPATIENTLIST_RequestRecord[] request;

        /// <summary>
        /// This parameterless constructor is required so the formatter can create the message
        /// object.
        /// </summary>
        public PROC_OR_GETOPPATIENTLIST_Request() {
        }

        public PROC_OR_GETOPPATIENTLIST_Request(PROC_OR_GETOPPATIENTLIST_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETOPPATIENTLIST_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETOPPATIENTLIST", IsWrapped=true)]
    public class PROC_OR_GETOPPATIENTLIST_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETOPPATIENTLIST", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETOPPATIENTLIST_ResponseRecord[] response;

        public PROC_OR_GETOPPATIENTLIST_Response() {
        }

        public PROC_OR_GETOPPATIENTLIST_Response(PROC_OR_GETOPPATIENTLIST_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETOPPATIENTLIST")]
    public class PROC_OR_GETOPPATIENTLIST_RequestRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds BEGINDATE's text unchanged; a null value writes no BEGINDATE element, because
        /// XmlSerializer omits null strings.
        /// </summary>
        private string bEGINDATEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string BEGINDATE {
            get { return this.bEGINDATEField; }
            // The setter raises PropertyChanged on every assignment, without comparing against the
            // current value.
            set { this.bEGINDATEField = value; this.RaisePropertyChanged("BEGINDATE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reading the event into a local before the null check keeps the check and the call on the
        /// same delegate under concurrent unsubscription.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETOPPATIENTLIST")]
    public class PROC_OR_GETOPPATIENTLIST_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// With no serialized members, a response record keeps none of the content of its element.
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
