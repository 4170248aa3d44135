/*
 * Sets out the WCF contract and XmlSerializer message types for the SOAP operation
 * proc_emr_get_transfer. A request carries an array of proc_emr_get_transfer_RequestRecord, each
 * with one FACT_SNO string, wrapped in proc_emr_get_transfer_Request. The operation replies with
 * proc_emr_get_transfer_Response carrying proc_emr_get_transfer_ResponseRecord items. Record
 * setters notify observers through PropertyChanged.
 */
namespace BraveTra.Engine.Ser_EMRGetTransfer
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Clients built on this interface find their endpoint through ConfigurationName, so it must
    /// match the contract value in configuration.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_transfer", ConfigurationName="Ser_EMRGetTransfer.proc_emr_get_transfer")]
    public interface proc_emr_get_transfer
    {
        /// <summary>
        /// One request message goes in and one response message comes out; ReplyAction "*" skips
        /// checking the reply's action header.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_transfer", ReplyAction="*")]
        proc_emr_get_transfer_Response proc_emr_get_transfer(proc_emr_get_transfer_Request request);
    }

    [MessageContract(WrapperName="proc_emr_get_transfer_Request", WrapperNamespace="http://ws.server.example/proc_emr_get_transfer", IsWrapped=true)]
    public class proc_emr_get_transfer_Request
    {
        /// <summary>
        /// Order=0 matters only among body members; here it is the single member, written as
        /// repeated unqualified request elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_transfer", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_transfer_RequestRecord[] request;

        /// <summary>
        /// WCF uses this parameterless constructor when it creates the message instance to
        /// deserialize into.
        /// </summary>
        public proc_emr_get_transfer_Request() {
        }

        public proc_emr_get_transfer_Request(proc_emr_get_transfer_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_transfer_Response", WrapperNamespace="http://ws.server.example/proc_emr_get_transfer", IsWrapped=true)]
    public class proc_emr_get_transfer_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_transfer", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_transfer_ResponseRecord[] response;

        public proc_emr_get_transfer_Response() {
        }

        public proc_emr_get_transfer_Response(proc_emr_get_transfer_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// XmlType places the record type in the operation namespace for XmlSerializer, and
    /// Serializable also allows runtime serialization.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_transfer")]
    public class proc_emr_get_transfer_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Stores the value first and then raises PropertyChanged, so handlers reading FACT_SNO
            // get the new value; the event fires even when the value is unchanged.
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

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_transfer")]
    public class proc_emr_get_transfer_ResponseRecord : object, INotifyPropertyChanged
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
