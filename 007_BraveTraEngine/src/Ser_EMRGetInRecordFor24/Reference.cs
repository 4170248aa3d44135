/*
 * Describes the messages exchanged by proc_emr_get_in_record_24. An outgoing request is built from
 * an array of RequestRecord objects, each serialized as a request element with a single FACT_SNO
 * child. The incoming response is read into an array of ResponseRecord objects, which hold no
 * fields. Attribute values, not class names, decide the element names and namespace on the wire.
 */
namespace BraveTra.Engine.Ser_EMRGetInRecordFor24
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A different WrapperName or namespace here changes the XML the service receives.
    /// </summary>
    [MessageContract(WrapperName="proc_emr_get_in_record_24_Request", WrapperNamespace="http://ws.server.example/proc_emr_get_in_record_24", IsWrapped=true)]
    public class proc_emr_get_in_record_24_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_in_record_24", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_in_record_24_RequestRecord[] request;

        /// <summary>
        /// The serializer needs this to construct the message before setting request.
        /// </summary>
        public proc_emr_get_in_record_24_Request() {
        }

        public proc_emr_get_in_record_24_Request(proc_emr_get_in_record_24_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_in_record_24_Response", WrapperNamespace="http://ws.server.example/proc_emr_get_in_record_24", IsWrapped=true)]
    public class proc_emr_get_in_record_24_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_in_record_24", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_in_record_24_ResponseRecord[] response;

        public proc_emr_get_in_record_24_Response() {
        }

        public proc_emr_get_in_record_24_Response(proc_emr_get_in_record_24_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// Each record is typed in the operation namespace while its FACT_SNO element stays
    /// unqualified.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_in_record_24")]
    public class proc_emr_get_in_record_24_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Stores first, then notifies, so handlers read the new value.
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against the handler list becoming null between the check and
            // the invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Only carries the change event; it has no properties for response data.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_in_record_24")]
    public class proc_emr_get_in_record_24_ResponseRecord : object, INotifyPropertyChanged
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
