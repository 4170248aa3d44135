/*
 * Declares a WCF SOAP contract with one operation that sends an array of records, each holding an
 * MPC_ID and an MPC_ORDER string, and receives an array of response records. A channel built from
 * the interface wraps the request array in a proc_mpc_updateMyPatientOrder_Request element and
 * serializes it with XmlSerializer. It reads the reply into
 * proc_mpc_updateMyPatientOrder_Response. Every record setter raises PropertyChanged, so bound or
 * observing code sees each assignment.
 */
namespace BraveTra.Engine.Ser_MPC_UpdateOrder
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// ConfigurationName is the contract name an endpoint in the application configuration must
    /// use; changing it without changing that configuration stops the channel factory from finding
    /// the endpoint.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/proc_mpc_updateMyPatientOrder", ConfigurationName="Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder")]
    public interface proc_mpc_updateMyPatientOrder
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpc_updateMyPatientOrder", ReplyAction="*")]
        proc_mpc_updateMyPatientOrder_Response proc_mpc_updateMyPatientOrder(proc_mpc_updateMyPatientOrder_Request request);
    }

    [MessageContract(WrapperName="proc_mpc_updateMyPatientOrder_Request", WrapperNamespace="http://ws.server.example/proc_mpc_updateMyPatientOrder", IsWrapped=true)]
    public class proc_mpc_updateMyPatientOrder_Request
    {
        /// <summary>
        /// XmlElement rather than XmlArray puts each record in its own unqualified "request"
        /// element directly inside the wrapper, with no container element, so a null or empty array
        /// yields an empty wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_updateMyPatientOrder", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_updateMyPatientOrder_RequestRecord[] request;

        public proc_mpc_updateMyPatientOrder_Request() {
        }

        public proc_mpc_updateMyPatientOrder_Request(proc_mpc_updateMyPatientOrder_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpc_updateMyPatientOrder_Response", WrapperNamespace="http://ws.server.example/proc_mpc_updateMyPatientOrder", IsWrapped=true)]
    public class proc_mpc_updateMyPatientOrder_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_updateMyPatientOrder", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_updateMyPatientOrder_ResponseRecord[] response;

        public proc_mpc_updateMyPatientOrder_Response() {
        }

        public proc_mpc_updateMyPatientOrder_Response(proc_mpc_updateMyPatientOrder_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_updateMyPatientOrder")]
    public class proc_mpc_updateMyPatientOrder_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPC_IDField;
        private string mPC_ORDERField;

        /// <summary>
        /// Once any serialized member has an Order, XmlSerializer requires it on all of them; here
        /// it writes MPC_ID before MPC_ORDER.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPC_ID {
            get { return this.mPC_IDField; }
            set { this.mPC_IDField = value; this.RaisePropertyChanged("MPC_ID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MPC_ORDER {
            get { return this.mPC_ORDERField; }
            set { this.mPC_ORDERField = value; this.RaisePropertyChanged("MPC_ORDER"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber that detaches between the
            // null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_updateMyPatientOrder")]
    public class proc_mpc_updateMyPatientOrder_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// The response record has no data members, so each "response" element only adds one empty
        /// object to the array, and its content has no property to be read into.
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
