/*
 * Declares a WCF SOAP contract whose single operation sends an array of records, each pairing an
 * MPC_ID string with an MPC_PID string, and returns an array of response records. The request and
 * response classes are wrapped message contracts around those arrays. XmlSerializer writes each
 * record as an unqualified element in the contract namespace. The record classes notify listeners
 * through PropertyChanged whenever a property is assigned.
 */
namespace BraveTra.Engine.Ser_MPC_UpdatePID
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpc_updateMyPatientIntoNewLib", ConfigurationName="Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib")]
    public interface proc_mpc_updateMyPatientIntoNewLib
    {
        /// <summary>
        /// ReplyAction "*" lets the channel accept a reply carrying any SOAP action, and
        /// SupportFaults makes SOAP fault details readable through XmlSerializer too.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpc_updateMyPatientIntoNewLib", ReplyAction="*")]
        proc_mpc_updateMyPatientIntoNewLib_Response proc_mpc_updateMyPatientIntoNewLib(proc_mpc_updateMyPatientIntoNewLib_Request request);
    }

    [MessageContract(WrapperName="proc_mpc_updateMyPatientIntoNewLib_Request", WrapperNamespace="http://ws.server.example/proc_mpc_updateMyPatientIntoNewLib", IsWrapped=true)]
    public class proc_mpc_updateMyPatientIntoNewLib_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_updateMyPatientIntoNewLib", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_updateMyPatientIntoNewLib_RequestRecord[] request;

        /// <summary>
        /// The parameterless constructor is what the serializer uses to create the message when
        /// reading it; removing it breaks deserialization.
        /// </summary>
        public proc_mpc_updateMyPatientIntoNewLib_Request() {
        }

        /// <summary>
        /// Stores the caller's array reference itself, so changes the caller makes to that array
        /// before the call is sent appear in the message.
        /// </summary>
        public proc_mpc_updateMyPatientIntoNewLib_Request(proc_mpc_updateMyPatientIntoNewLib_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpc_updateMyPatientIntoNewLib_Response", WrapperNamespace="http://ws.server.example/proc_mpc_updateMyPatientIntoNewLib", IsWrapped=true)]
    public class proc_mpc_updateMyPatientIntoNewLib_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_updateMyPatientIntoNewLib", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_updateMyPatientIntoNewLib_ResponseRecord[] response;

        public proc_mpc_updateMyPatientIntoNewLib_Response() {
        }

        public proc_mpc_updateMyPatientIntoNewLib_Response(proc_mpc_updateMyPatientIntoNewLib_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_updateMyPatientIntoNewLib")]
    public class proc_mpc_updateMyPatientIntoNewLib_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPC_IDField;
        private string mPC_PIDField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPC_ID {
            get { return this.mPC_IDField; }
            set { this.mPC_IDField = value; this.RaisePropertyChanged("MPC_ID"); }
        }

        /// <summary>
        /// MPC_PID is carried as a string: the contract neither parses nor checks it, and "0042" is
        /// sent exactly as "0042".
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MPC_PID {
            get { return this.mPC_PIDField; }
            set { this.mPC_PIDField = value; this.RaisePropertyChanged("MPC_PID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters call this even when the new value equals the old one, so listeners are notified
        /// on every assignment, not only on real changes.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_updateMyPatientIntoNewLib")]
    public class proc_mpc_updateMyPatientIntoNewLib_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// No data members are declared here, so the reply is returned only as a count of empty
        /// response objects.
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
