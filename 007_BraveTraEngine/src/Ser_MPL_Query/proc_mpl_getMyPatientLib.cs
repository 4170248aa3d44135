/*
 * Declares a WCF SOAP contract for one operation whose request records each carry an
 * MPL_ACCOUNT_ID and an MPL_DEPT string, returning an array of response records. The wrapper
 * classes hold those arrays as the message body. A channel built from the interface serializes the
 * request with XmlSerializer and maps the reply element by element into response records. Both
 * record types raise PropertyChanged whenever one of their properties is set.
 */
namespace BraveTra.Engine.Ser_MPL_Query
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The namespace is shared by the contract, wrappers and record types; changing it in one place
    /// only makes the wrappers and records disagree on the wire.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/proc_mpl_getMyPatientLib", ConfigurationName="Ser_MPL_Query.proc_mpl_getMyPatientLib")]
    public interface proc_mpl_getMyPatientLib
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpl_getMyPatientLib", ReplyAction="*")]
        proc_mpl_getMyPatientLib_Response proc_mpl_getMyPatientLib(proc_mpl_getMyPatientLib_Request request);
    }

    [MessageContract(WrapperName="proc_mpl_getMyPatientLib_Request", WrapperNamespace="http://ws.server.example/proc_mpl_getMyPatientLib", IsWrapped=true)]
    public class proc_mpl_getMyPatientLib_Request
    {
        /// <summary>
        /// Each array entry becomes one unqualified "request" element under the wrapper; nothing
        /// here limits how many records are sent.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_getMyPatientLib", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_getMyPatientLib_RequestRecord[] request;

        public proc_mpl_getMyPatientLib_Request() {
        }

        public proc_mpl_getMyPatientLib_Request(proc_mpl_getMyPatientLib_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpl_getMyPatientLib_Response", WrapperNamespace="http://ws.server.example/proc_mpl_getMyPatientLib", IsWrapped=true)]
    public class proc_mpl_getMyPatientLib_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_getMyPatientLib", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_getMyPatientLib_ResponseRecord[] response;

        public proc_mpl_getMyPatientLib_Response() {
        }

        public proc_mpl_getMyPatientLib_Response(proc_mpl_getMyPatientLib_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_getMyPatientLib")]
    public class proc_mpl_getMyPatientLib_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPL_ACCOUNT_IDField;
        private string mPL_DEPTField;

        /// <summary>
        /// Order 0 and 1 put MPL_ACCOUNT_ID before MPL_DEPT in every serialized record.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPL_ACCOUNT_ID {
            get { return this.mPL_ACCOUNT_IDField; }
            set { this.mPL_ACCOUNT_IDField = value; this.RaisePropertyChanged("MPL_ACCOUNT_ID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MPL_DEPT {
            get { return this.mPL_DEPTField; }
            set { this.mPL_DEPTField = value; this.RaisePropertyChanged("MPL_DEPT"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the standard INotifyPropertyChanged pattern: copy the handler, test it for null,
        /// then invoke it with this object as sender.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_getMyPatientLib")]
    public class proc_mpl_getMyPatientLib_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// This response record declares no properties, so whatever the server sends inside a
        /// "response" element is not read into any field, and callers get only empty objects.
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
