/*
 * Declares a WCF SOAP contract for one operation that sends records carrying a FACT_SNO string and
 * gets back records carrying a FLABID string. Both arrays are wrapped message bodies in the same
 * contract namespace, serialized with XmlSerializer. A channel built from the interface sends the
 * request array and deserializes each "response" element in the reply into a
 * proc_or_get_labmicro_ResponseRecord. Properties on both record types raise PropertyChanged when
 * set.
 */
namespace BraveTra.Engine.Ser_OR_GetLabMicro
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_or_get_labmicro", ConfigurationName="Ser_OR_GetLabMicro.proc_or_get_labmicro")]
    public interface proc_or_get_labmicro
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_or_get_labmicro", ReplyAction="*")]
        proc_or_get_labmicro_Response proc_or_get_labmicro(proc_or_get_labmicro_Request request);
    }

    [MessageContract(WrapperName="proc_or_get_labmicro_Request", WrapperNamespace="http://ws.server.example/proc_or_get_labmicro", IsWrapped=true)]
    public class proc_or_get_labmicro_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_or_get_labmicro", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_or_get_labmicro_RequestRecord[] request;

        public proc_or_get_labmicro_Request() {
        }

        public proc_or_get_labmicro_Request(proc_or_get_labmicro_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_or_get_labmicro_Response", WrapperNamespace="http://ws.server.example/proc_or_get_labmicro", IsWrapped=true)]
    public class proc_or_get_labmicro_Response
    {
        /// <summary>
        /// Each unqualified "response" element in the reply becomes one array entry, so a reply
        /// listing three lab entries yields an array of three records in document order.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_or_get_labmicro", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_or_get_labmicro_ResponseRecord[] response;

        public proc_or_get_labmicro_Response() {
        }

        public proc_or_get_labmicro_Response(proc_or_get_labmicro_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_or_get_labmicro")]
    public class proc_or_get_labmicro_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        /// <summary>
        /// FACT_SNO is the only request field; a null value omits the element from that record.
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

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_or_get_labmicro")]
    public class proc_or_get_labmicro_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fLABIDField;

        /// <summary>
        /// FLABID is read from the unqualified FLABID child of each "response" element; it stays
        /// null if that child is absent.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FLABID {
            get { return this.fLABIDField; }
            set { this.fLABIDField = value; this.RaisePropertyChanged("FLABID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifications are raised with the property's literal name, so bindings to FLABID depend
        /// on this exact string.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
