/*
 * Describes a SOAP operation whose request records carry a single MPC_ID string and whose response
 * records carry no data. The interface sets the action and XmlSerializer formatting. The two
 * message classes each wrap one array in an element named after the message, and each record in an
 * array becomes one unqualified element inside that wrapper.
 */
namespace BraveTra.Engine.Ser_MPC_Delete
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpc_deleteMyPatientContent", ConfigurationName="Ser_MPC_Delete.proc_mpc_deleteMyPatientContent")]
    public interface proc_mpc_deleteMyPatientContent
    {
        /// <summary>
        /// A ReplyAction of * lets a reply with any action be accepted, so the reply is matched to
        /// this call without checking its action header.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpc_deleteMyPatientContent", ReplyAction="*")]
        proc_mpc_deleteMyPatientContent_Response proc_mpc_deleteMyPatientContent(proc_mpc_deleteMyPatientContent_Request request);
    }

    [MessageContract(WrapperName="proc_mpc_deleteMyPatientContent_Request", WrapperNamespace="http://ws.server.example/proc_mpc_deleteMyPatientContent", IsWrapped=true)]
    public class proc_mpc_deleteMyPatientContent_Request
    {
        /// <summary>
        /// Several MPC_ID values can be sent in one call by putting several records in this array,
        /// each becoming its own request element.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_deleteMyPatientContent", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_deleteMyPatientContent_RequestRecord[] request;

        public proc_mpc_deleteMyPatientContent_Request() {
        }

        public proc_mpc_deleteMyPatientContent_Request(proc_mpc_deleteMyPatientContent_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpc_deleteMyPatientContent_Response", WrapperNamespace="http://ws.server.example/proc_mpc_deleteMyPatientContent", IsWrapped=true)]
    public class proc_mpc_deleteMyPatientContent_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_deleteMyPatientContent", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_deleteMyPatientContent_ResponseRecord[] response;

        public proc_mpc_deleteMyPatientContent_Response() {
        }

        /// <summary>
        /// Assigns the caller's array without copying or checking it, so null yields a response
        /// object whose array is null.
        /// </summary>
        public proc_mpc_deleteMyPatientContent_Response(proc_mpc_deleteMyPatientContent_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_deleteMyPatientContent")]
    public class proc_mpc_deleteMyPatientContent_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPC_IDField;

        /// <summary>
        /// A null MPC_ID leaves the element out of the record entirely, while an empty string
        /// writes an empty MPC_ID element, so the two differ on the wire.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPC_ID {
            get { return this.mPC_IDField; }
            set { this.mPC_IDField = value; this.RaisePropertyChanged("MPC_ID"); }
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
    /// The record has no fields, so a returned response element contributes only its presence to
    /// the response array.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_deleteMyPatientContent")]
    public class proc_mpc_deleteMyPatientContent_ResponseRecord : object, INotifyPropertyChanged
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
