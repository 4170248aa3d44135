/*
 * Describes one SOAP operation, proc_emr_get_save, as a WCF service contract whose messages go
 * through XmlSerializer. A caller fills proc_emr_get_save_RequestRecord objects, hands their array
 * to proc_emr_get_save_Request and invokes the operation. The operation answers with a
 * proc_emr_get_save_Response holding an array of proc_emr_get_save_ResponseRecord. The record
 * classes raise PropertyChanged from their setters so they can be observed or bound.
 */
namespace BraveTra.Engine.Ser_EMRGetSave
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// ConfigurationName is the name WCF client configuration uses to tie an endpoint to this
    /// contract, so changing it breaks that lookup.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_save", ConfigurationName="Ser_EMRGetSave.proc_emr_get_save")]
    public interface proc_emr_get_save
    {
        /// <summary>
        /// Action is the SOAP action header sent with the call, and ReplyAction "*" accepts the
        /// reply whatever its action. SupportFaults routes faults through XmlSerializer too.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_save", ReplyAction="*")]
        proc_emr_get_save_Response proc_emr_get_save(proc_emr_get_save_Request request);
    }

    [MessageContract(WrapperName="proc_emr_get_save_Request", WrapperNamespace="http://ws.server.example/proc_emr_get_save", IsWrapped=true)]
    public class proc_emr_get_save_Request
    {
        /// <summary>
        /// An array under XmlElement has no container element: each record is written as its own
        /// unqualified request element inside the wrapper. Two records give two request elements,
        /// and a null array gives none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_save", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_save_RequestRecord[] request;

        public proc_emr_get_save_Request() {
        }

        /// <summary>
        /// Stores the caller's array reference without copying it.
        /// </summary>
        public proc_emr_get_save_Request(proc_emr_get_save_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_save_Response", WrapperNamespace="http://ws.server.example/proc_emr_get_save", IsWrapped=true)]
    public class proc_emr_get_save_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_save", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_save_ResponseRecord[] response;

        public proc_emr_get_save_Response() {
        }

        public proc_emr_get_save_Response(proc_emr_get_save_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_save")]
    public class proc_emr_get_save_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Raises PropertyChanged on every assignment, even if the value is unchanged; a null
            // value is left out of the XML.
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
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_save")]
    public class proc_emr_get_save_ResponseRecord : object, INotifyPropertyChanged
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
