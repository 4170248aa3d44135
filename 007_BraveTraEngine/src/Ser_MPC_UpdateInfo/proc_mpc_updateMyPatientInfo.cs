/*
 * Declares a SOAP operation whose request records pair an MPC_ID with an MPC_INFO string and whose
 * response records carry no data. The interface fixes the operation's action and XmlSerializer
 * formatting. The two message classes each wrap one record array in a namespaced wrapper element,
 * and each record is written as an unqualified request element with its fields in Order sequence.
 */
namespace BraveTra.Engine.Ser_MPC_UpdateInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpc_updateMyPatientInfo", ConfigurationName="Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo")]
    public interface proc_mpc_updateMyPatientInfo
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpc_updateMyPatientInfo", ReplyAction="*")]
        proc_mpc_updateMyPatientInfo_Response proc_mpc_updateMyPatientInfo(proc_mpc_updateMyPatientInfo_Request request);
    }

    [MessageContract(WrapperName="proc_mpc_updateMyPatientInfo_Request", WrapperNamespace="http://ws.server.example/proc_mpc_updateMyPatientInfo", IsWrapped=true)]
    public class proc_mpc_updateMyPatientInfo_Request
    {
        /// <summary>
        /// Several records can be sent in one call; for example, two records give two request
        /// elements in the wrapper, each with its own MPC_ID and MPC_INFO.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_updateMyPatientInfo", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_updateMyPatientInfo_RequestRecord[] request;

        public proc_mpc_updateMyPatientInfo_Request() {
        }

        public proc_mpc_updateMyPatientInfo_Request(proc_mpc_updateMyPatientInfo_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpc_updateMyPatientInfo_Response", WrapperNamespace="http://ws.server.example/proc_mpc_updateMyPatientInfo", IsWrapped=true)]
    public class proc_mpc_updateMyPatientInfo_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_updateMyPatientInfo", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_updateMyPatientInfo_ResponseRecord[] response;

        public proc_mpc_updateMyPatientInfo_Response() {
        }

        /// <summary>
        /// Stores the given array reference unchanged; a null array is accepted and stays null.
        /// </summary>
        public proc_mpc_updateMyPatientInfo_Response(proc_mpc_updateMyPatientInfo_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_updateMyPatientInfo")]
    public class proc_mpc_updateMyPatientInfo_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPC_IDField;
        private string mPC_INFOField;

        /// <summary>
        /// MPC_ID is written first and MPC_INFO second in each record; null values leave their
        /// elements out, and empty strings write empty elements.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPC_ID {
            get { return this.mPC_IDField; }
            set { this.mPC_IDField = value; this.RaisePropertyChanged("MPC_ID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MPC_INFO {
            get { return this.mPC_INFOField; }
            set { this.mPC_INFOField = value; this.RaisePropertyChanged("MPC_INFO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // Reading the delegate once into a local means the null check and the call act on the
            // same handler list, even under concurrent unsubscription.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// No members are mapped, so whatever the service puts inside a response element is not kept,
    /// and only the element count reaches the response array.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_updateMyPatientInfo")]
    public class proc_mpc_updateMyPatientInfo_ResponseRecord : object, INotifyPropertyChanged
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
