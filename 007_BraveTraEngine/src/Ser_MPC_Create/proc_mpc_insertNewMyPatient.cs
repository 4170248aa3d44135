/*
 * Defines a SOAP operation that sends records of four string fields, MPC_SNO, MPC_PID, MPC_INFO
 * and MPC_STATUS, and gets back records that carry no data members. The service interface links
 * the operation to its action, and the wrapped request and response messages each hold one array.
 * The XmlSerializer writes every array item as a separate unqualified element in the wrapper. All
 * four fields are free strings, so nothing here checks their content or requires any of them to be
 * set.
 */
namespace BraveTra.Engine.Ser_MPC_Create
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpc_insertNewMyPatient", ConfigurationName="Ser_MPC_Create.proc_mpc_insertNewMyPatient")]
    public interface proc_mpc_insertNewMyPatient
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpc_insertNewMyPatient", ReplyAction="*")]
        proc_mpc_insertNewMyPatient_Response proc_mpc_insertNewMyPatient(proc_mpc_insertNewMyPatient_Request request);
    }

    [MessageContract(WrapperName="proc_mpc_insertNewMyPatient_Request", WrapperNamespace="http://ws.server.example/proc_mpc_insertNewMyPatient", IsWrapped=true)]
    public class proc_mpc_insertNewMyPatient_Request
    {
        /// <summary>
        /// This Order 0 member is the only body part; several records in one call appear as
        /// consecutive request elements, so three records give three request elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_insertNewMyPatient", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_insertNewMyPatient_RequestRecord[] request;

        public proc_mpc_insertNewMyPatient_Request() {
        }

        /// <summary>
        /// Stores the given array reference directly; null is accepted.
        /// </summary>
        public proc_mpc_insertNewMyPatient_Request(proc_mpc_insertNewMyPatient_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpc_insertNewMyPatient_Response", WrapperNamespace="http://ws.server.example/proc_mpc_insertNewMyPatient", IsWrapped=true)]
    public class proc_mpc_insertNewMyPatient_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_insertNewMyPatient", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_insertNewMyPatient_ResponseRecord[] response;

        public proc_mpc_insertNewMyPatient_Response() {
        }

        public proc_mpc_insertNewMyPatient_Response(proc_mpc_insertNewMyPatient_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_insertNewMyPatient")]
    public class proc_mpc_insertNewMyPatient_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPC_SNOField;
        private string mPC_PIDField;
        private string mPC_INFOField;
        private string mPC_STATUSField;

        /// <summary>
        /// The Order values 0 to 3 set the element sequence inside each request record to MPC_SNO,
        /// MPC_PID, MPC_INFO, MPC_STATUS.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPC_SNO {
            get { return this.mPC_SNOField; }
            set { this.mPC_SNOField = value; this.RaisePropertyChanged("MPC_SNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MPC_PID {
            get { return this.mPC_PIDField; }
            set { this.mPC_PIDField = value; this.RaisePropertyChanged("MPC_PID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string MPC_INFO {
            get { return this.mPC_INFOField; }
            // Each setter assigns the value first and then notifies, so a PropertyChanged handler
            // that reads the property sees the new value.
            set { this.mPC_INFOField = value; this.RaisePropertyChanged("MPC_INFO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string MPC_STATUS {
            get { return this.mPC_STATUSField; }
            set { this.mPC_STATUSField = value; this.RaisePropertyChanged("MPC_STATUS"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate lets the null check and the invocation see the same
        /// handler list even if subscribers change concurrently.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Maps no elements, so a response holds only empty records and any content the service places
    /// inside them is discarded.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_insertNewMyPatient")]
    public class proc_mpc_insertNewMyPatient_ResponseRecord : object, INotifyPropertyChanged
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
