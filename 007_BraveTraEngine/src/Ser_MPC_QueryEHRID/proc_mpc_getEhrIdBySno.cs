/*
 * Defines a SOAP operation that sends records holding one FACT_SNO string and receives records
 * that map no data. The interface binds the operation to its action with XmlSerializer formatting.
 * The request and response message classes each wrap a single record array, and every record
 * becomes one unqualified element inside a wrapper element in the contract namespace.
 */
namespace BraveTra.Engine.Ser_MPC_QueryEHRID
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpc_getEhrIdBySno", ConfigurationName="Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno")]
    public interface proc_mpc_getEhrIdBySno
    {
        /// <summary>
        /// The Action value is sent in the SOAP action header of each call and is independent of
        /// the C# method name.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpc_getEhrIdBySno", ReplyAction="*")]
        proc_mpc_getEhrIdBySno_Response proc_mpc_getEhrIdBySno(proc_mpc_getEhrIdBySno_Request request);
    }

    [MessageContract(WrapperName="proc_mpc_getEhrIdBySno_Request", WrapperNamespace="http://ws.server.example/proc_mpc_getEhrIdBySno", IsWrapped=true)]
    public class proc_mpc_getEhrIdBySno_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_getEhrIdBySno", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_getEhrIdBySno_RequestRecord[] request;

        public proc_mpc_getEhrIdBySno_Request() {
        }

        /// <summary>
        /// Keeps a reference to the supplied array rather than a copy, so later edits to that
        /// array's records show up in the request.
        /// </summary>
        public proc_mpc_getEhrIdBySno_Request(proc_mpc_getEhrIdBySno_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpc_getEhrIdBySno_Response", WrapperNamespace="http://ws.server.example/proc_mpc_getEhrIdBySno", IsWrapped=true)]
    public class proc_mpc_getEhrIdBySno_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpc_getEhrIdBySno", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpc_getEhrIdBySno_ResponseRecord[] response;

        public proc_mpc_getEhrIdBySno_Response() {
        }

        public proc_mpc_getEhrIdBySno_Response(proc_mpc_getEhrIdBySno_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_getEhrIdBySno")]
    public class proc_mpc_getEhrIdBySno_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        /// <summary>
        /// A null FACT_SNO leaves its element out of the record, and an empty string writes an
        /// empty element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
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
    /// Each response element deserializes into an object with no data, so only the number of
    /// response elements survives in the array.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpc_getEhrIdBySno")]
    public class proc_mpc_getEhrIdBySno_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the event delegate into a local so a concurrent unsubscribe cannot null it
        /// between the check and the invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
