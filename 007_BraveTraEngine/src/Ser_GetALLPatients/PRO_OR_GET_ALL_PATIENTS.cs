/*
 * Declares the client-side WCF contract for one SOAP operation, PRO_OR_GET_ALL_PATIENTS, which
 * sends request records that each hold a DOCTOR_ID string. The response record declares no
 * properties, so XmlSerializer keeps none of a returned element's content, and only the number of
 * "response" elements reaches the caller.
 */
namespace BraveTra.Engine.Ser_GetALLPatients
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PRO_OR_GET_ALL_PATIENTS", ConfigurationName="Ser_GetALLPatients.PRO_OR_GET_ALL_PATIENTS")]
    public interface PRO_OR_GET_ALL_PATIENTS
    {
        /// <summary>
        /// Follows the same pattern as the other operations: a fixed SOAP action goes out, and a
        /// reply with any action is accepted back.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PRO_OR_GET_ALL_PATIENTS", ReplyAction="*")]
        PRO_OR_GET_ALL_PATIENTS_Response PRO_OR_GET_ALL_PATIENTS(PRO_OR_GET_ALL_PATIENTS_Request request);
    }

    [MessageContract(WrapperName="PRO_OR_GET_ALL_PATIENTS_Request", WrapperNamespace="http://ws.server.example/PRO_OR_GET_ALL_PATIENTS", IsWrapped=true)]
    public class PRO_OR_GET_ALL_PATIENTS_Request
    {
        /// <summary>
        /// Each record is written as its own unqualified "request" element under the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PRO_OR_GET_ALL_PATIENTS", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_GET_ALL_PATIENTS_RequestRecord[] request;

        public PRO_OR_GET_ALL_PATIENTS_Request() {
        }

        public PRO_OR_GET_ALL_PATIENTS_Request(PRO_OR_GET_ALL_PATIENTS_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PRO_OR_GET_ALL_PATIENTS_Response", WrapperNamespace="http://ws.server.example/PRO_OR_GET_ALL_PATIENTS", IsWrapped=true)]
    public class PRO_OR_GET_ALL_PATIENTS_Response
    {
        /// <summary>
        /// The array length equals the number of response elements received, and each entry is an
        /// empty record.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PRO_OR_GET_ALL_PATIENTS", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_GET_ALL_PATIENTS_ResponseRecord[] response;

        public PRO_OR_GET_ALL_PATIENTS_Response() {
        }

        public PRO_OR_GET_ALL_PATIENTS_Response(PRO_OR_GET_ALL_PATIENTS_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PRO_OR_GET_ALL_PATIENTS")]
    public class PRO_OR_GET_ALL_PATIENTS_RequestRecord : object, INotifyPropertyChanged
    {
        private string dOCTOR_IDField;

        /// <summary>
        /// This is the record's only member, written as an unqualified DOCTOR_ID element; a null
        /// value is left out of the XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string DOCTOR_ID {
            get { return this.dOCTOR_IDField; }
            set { this.dOCTOR_IDField = value; this.RaisePropertyChanged("DOCTOR_ID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Child elements inside each response element match no member here, so XmlSerializer skips
    /// them without failing.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PRO_OR_GET_ALL_PATIENTS")]
    public class PRO_OR_GET_ALL_PATIENTS_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the handler into a local before the null test, guarding against a concurrent
        /// unsubscribe.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
