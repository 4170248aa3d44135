/*
 * Declares a SOAP operation that sends records keyed by an MPL_ID string and returns records with
 * no mapped data. A call builds one or more request records, wraps the array in the request
 * message and invokes the interface method. The XmlSerializer turns the wrapper into a namespaced
 * element holding unqualified request children and reads the reply the same way into the response
 * array.
 */
namespace BraveTra.Engine.Ser_MPC_Query
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpc_getMyPatientContent", ConfigurationName="Ser_MPC_Query.proc_mpc_getMyPatientContent")]
    public interface proc_mpc_getMyPatientContent
    {
        /// <summary>
        /// XmlSerializerFormat applies to this one operation, so its messages and faults follow
        /// XmlSerializer attributes throughout rather than data contract rules.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpc_getMyPatientContent", ReplyAction="*")]
        proc_mpc_getMyPatientContent_Response proc_mpc_getMyPatientContent(proc_mpc_getMyPatientContent_Request request);
    }

    [MessageContract(WrapperName="proc_mpc_getMyPatientContent_Request", WrapperNamespace="http://ws.server.example/proc_mpc_getMyPatientContent", IsWrapped=true)]
    public class proc_mpc_getMyPatientContent_Request
    {
        /// <summary>
        /// Form Unqualified writes the request elements without a namespace, even though their
        /// wrapper is in the contract namespace.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_getMyPatientContent", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_getMyPatientContent_RequestRecord[] request;

        public proc_mpc_getMyPatientContent_Request() {
        }

        public proc_mpc_getMyPatientContent_Request(proc_mpc_getMyPatientContent_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpc_getMyPatientContent_Response", WrapperNamespace="http://ws.server.example/proc_mpc_getMyPatientContent", IsWrapped=true)]
    public class proc_mpc_getMyPatientContent_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_getMyPatientContent", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_getMyPatientContent_ResponseRecord[] response;

        public proc_mpc_getMyPatientContent_Response() {
        }

        public proc_mpc_getMyPatientContent_Response(proc_mpc_getMyPatientContent_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_getMyPatientContent")]
    public class proc_mpc_getMyPatientContent_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPL_IDField;

        /// <summary>
        /// MPL_ID is the only element, at Order 0; setting it raises PropertyChanged with the name
        /// MPL_ID even when the value is unchanged.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPL_ID {
            get { return this.mPL_IDField; }
            set { this.mPL_IDField = value; this.RaisePropertyChanged("MPL_ID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // Taking a local copy of the delegate keeps the null test and the call on the same
            // handler list, avoiding a race with unsubscription.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Without members, this type turns each reply element into an empty object, and inner elements
    /// sent by the service are not kept.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_getMyPatientContent")]
    public class proc_mpc_getMyPatientContent_ResponseRecord : object, INotifyPropertyChanged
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
