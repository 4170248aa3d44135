/*
 * Declares the WCF contract for the SOAP operation proc_emr_get_all_out with XmlSerializer message
 * types. Each proc_emr_get_all_out_RequestRecord carries two strings, FACT_SNO and TYPE, written
 * in that fixed order. An array of these records is wrapped in proc_emr_get_all_out_Request, and
 * the reply is a proc_emr_get_all_out_Response holding proc_emr_get_all_out_ResponseRecord items.
 */
namespace BraveTra.Engine.Ser_EMR_OUT
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_all_out", ConfigurationName="Ser_EMR_OUT.proc_emr_get_all_out")]
    public interface proc_emr_get_all_out
    {
        /// <summary>
        /// ReplyAction "*" means WCF accepts the reply regardless of its action header.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_all_out", ReplyAction="*")]
        proc_emr_get_all_out_Response proc_emr_get_all_out(proc_emr_get_all_out_Request request);
    }

    [MessageContract(WrapperName="proc_emr_get_all_out_Request", WrapperNamespace="http://ws.server.emrservice.example/proc_emr_get_all_out", IsWrapped=true)]
    public class proc_emr_get_all_out_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.emrservice.example/proc_emr_get_all_out", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_all_out_RequestRecord[] request;

        public proc_emr_get_all_out_Request() {
        }

        /// <summary>
        /// Keeps the caller's array as is, without copying.
        /// </summary>
        public proc_emr_get_all_out_Request(proc_emr_get_all_out_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_all_out_Response", WrapperNamespace="http://ws.server.emrservice.example/proc_emr_get_all_out", IsWrapped=true)]
    public class proc_emr_get_all_out_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.emrservice.example/proc_emr_get_all_out", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_all_out_ResponseRecord[] response;

        public proc_emr_get_all_out_Response() {
        }

        public proc_emr_get_all_out_Response(proc_emr_get_all_out_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.emrservice.example/proc_emr_get_all_out")]
    public class proc_emr_get_all_out_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;
        /// <summary>
        /// Backing field for TYPE; like FACT_SNO, it is serialized through its public property.
        /// </summary>
        private string tYPEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        /// <summary>
        /// Order=1 writes TYPE after FACT_SNO. XmlSerializer requires Order on every serialized
        /// member once one member uses it, so a new property here needs its own Order, such as 2.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string TYPE {
            get { return this.tYPEField; }
            // Raises PropertyChanged with "TYPE" on each set; a null TYPE is omitted, so the
            // request record then holds only FACT_SNO.
            set { this.tYPEField = value; this.RaisePropertyChanged("TYPE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
