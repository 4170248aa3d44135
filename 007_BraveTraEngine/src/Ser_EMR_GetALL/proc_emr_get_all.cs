/*
 * Declares the WCF contract for the SOAP operation proc_emr_get_all and its wrapped request and
 * response messages, serialized with XmlSerializer. The caller builds
 * proc_emr_get_all_RequestRecord objects carrying FACT_SNO and wraps their array in
 * proc_emr_get_all_Request. It receives a proc_emr_get_all_Response whose response array holds the
 * returned records.
 */
namespace BraveTra.Engine.Ser_EMR_GetALL
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_all", ConfigurationName="Ser_EMR_GetALL.proc_emr_get_all")]
    public interface proc_emr_get_all
    {
        /// <summary>
        /// Action urn:proc_emr_get_all labels each request; SupportFaults makes fault details
        /// deserialize with XmlSerializer as well.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_all", ReplyAction="*")]
        proc_emr_get_all_Response proc_emr_get_all(proc_emr_get_all_Request request);
    }

    [MessageContract(WrapperName="proc_emr_get_all_Request", WrapperNamespace="http://ws.server.example/proc_emr_get_all", IsWrapped=true)]
    public class proc_emr_get_all_Request
    {
        /// <summary>
        /// Every array item is emitted as its own request element, with no namespace and no
        /// enclosing list element.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_all", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_all_RequestRecord[] request;

        public proc_emr_get_all_Request() {
        }

        /// <summary>
        /// The array reference is stored as given; a null or empty array produces a wrapper with no
        /// request elements.
        /// </summary>
        public proc_emr_get_all_Request(proc_emr_get_all_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_all_Response", WrapperNamespace="http://ws.server.example/proc_emr_get_all", IsWrapped=true)]
    public class proc_emr_get_all_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_all", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_all_ResponseRecord[] response;

        public proc_emr_get_all_Response() {
        }

        public proc_emr_get_all_Response(proc_emr_get_all_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_all")]
    public class proc_emr_get_all_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Every assignment raises PropertyChanged, whether or not the value is repeated; a
            // null value is omitted from the XML.
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the handler guards against it being removed between the null check and
        /// the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
