/*
 * Defines the SOAP client contract for a query that sends records holding a doctor id and receives
 * response records. The Request object's array is written as unqualified request elements inside a
 * named wrapper. Each response element of the reply becomes one ResponseRecord, in order. The
 * response record declares no members, so XmlSerializer skips whatever child elements the reply
 * carries and only the number and order of records reach callers.
 */
namespace BraveTra.Engine.Ser_SearchPatientSort
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PRO_OR_QUERY_DOC_PATIENT_SORTS", ConfigurationName="Ser_SearchPatientSort.PRO_OR_QUERY_DOC_PATIENT_SORTS")]
    public interface PRO_OR_QUERY_DOC_PATIENT_SORTS
    {
        /// <summary>
        /// Uses XmlSerializer for messages and faults, sends the urn action and accepts any reply
        /// action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PRO_OR_QUERY_DOC_PATIENT_SORTS", ReplyAction="*")]
        PRO_OR_QUERY_DOC_PATIENT_SORTS_Response PRO_OR_QUERY_DOC_PATIENT_SORTS(PRO_OR_QUERY_DOC_PATIENT_SORTS_Request request);
    }

    [MessageContract(WrapperName="PRO_OR_QUERY_DOC_PATIENT_SORTS_Request", WrapperNamespace="http://ws.server.example/PRO_OR_QUERY_DOC_PATIENT_SORTS", IsWrapped=true)]
    public class PRO_OR_QUERY_DOC_PATIENT_SORTS_Request
    {
        /// <summary>
        /// A null or empty array sends the wrapper alone, with no request element.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PRO_OR_QUERY_DOC_PATIENT_SORTS", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_QUERY_DOC_PATIENT_SORTS_RequestRecord[] request;

        public PRO_OR_QUERY_DOC_PATIENT_SORTS_Request() {
        }

        /// <summary>
        /// Keeps the caller's array reference rather than a copy.
        /// </summary>
        public PRO_OR_QUERY_DOC_PATIENT_SORTS_Request(PRO_OR_QUERY_DOC_PATIENT_SORTS_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PRO_OR_QUERY_DOC_PATIENT_SORTS_Response", WrapperNamespace="http://ws.server.example/PRO_OR_QUERY_DOC_PATIENT_SORTS", IsWrapped=true)]
    public class PRO_OR_QUERY_DOC_PATIENT_SORTS_Response
    {
        /// <summary>
        /// The array order follows the order of response elements in the reply.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PRO_OR_QUERY_DOC_PATIENT_SORTS", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_QUERY_DOC_PATIENT_SORTS_ResponseRecord[] response;

        public PRO_OR_QUERY_DOC_PATIENT_SORTS_Response() {
        }

        public PRO_OR_QUERY_DOC_PATIENT_SORTS_Response(PRO_OR_QUERY_DOC_PATIENT_SORTS_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// The request carries one string, FDOCTOR_ID, and a null value leaves that element out.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PRO_OR_QUERY_DOC_PATIENT_SORTS")]
    public class PRO_OR_QUERY_DOC_PATIENT_SORTS_RequestRecord : object, INotifyPropertyChanged
    {
        private string fDOCTOR_IDField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FDOCTOR_ID {
            get { return this.fDOCTOR_IDField; }
            set { this.fDOCTOR_IDField = value; this.RaisePropertyChanged("FDOCTOR_ID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the handler keeps the null check and the call consistent if another
        /// thread unsubscribes in between.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Each response element is read into an empty record, and any children it contains are
    /// skipped.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PRO_OR_QUERY_DOC_PATIENT_SORTS")]
    public class PRO_OR_QUERY_DOC_PATIENT_SORTS_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
