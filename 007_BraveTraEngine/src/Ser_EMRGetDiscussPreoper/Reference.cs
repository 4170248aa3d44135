/*
 * Defines the SOAP message shapes for the proc_emr_get_discuss_preoper call. A caller fills
 * RequestRecord objects with a FACT_SNO string, hands the array to the request constructor, and
 * the serializer writes each record inside the request wrapper. The reply is read back into an
 * array of ResponseRecord objects, which declare no data members. Both record types raise
 * PropertyChanged from their own helper.
 */
namespace BraveTra.Engine.Ser_EMRGetDiscussPreoper
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="proc_emr_get_discuss_preoper_Request", WrapperNamespace="http://ws.server.example/proc_emr_get_discuss_preoper", IsWrapped=true)]
    public class proc_emr_get_discuss_preoper_Request
    {
        /// <summary>
        /// XmlElement on an array writes one unqualified request element per item directly under
        /// the wrapper, with no container element; a null or empty array writes none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_discuss_preoper", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_discuss_preoper_RequestRecord[] request;

        public proc_emr_get_discuss_preoper_Request() {
        }

        /// <summary>
        /// Stores the caller's array reference, so later changes to its items appear in the
        /// message.
        /// </summary>
        public proc_emr_get_discuss_preoper_Request(proc_emr_get_discuss_preoper_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_discuss_preoper_Response", WrapperNamespace="http://ws.server.example/proc_emr_get_discuss_preoper", IsWrapped=true)]
    public class proc_emr_get_discuss_preoper_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_discuss_preoper", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_discuss_preoper_ResponseRecord[] response;

        public proc_emr_get_discuss_preoper_Response() {
        }

        public proc_emr_get_discuss_preoper_Response(proc_emr_get_discuss_preoper_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_discuss_preoper")]
    public class proc_emr_get_discuss_preoper_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // The event fires on every set, even when the new value equals the old one.
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate first means a handler removed by another thread between the
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_discuss_preoper")]
    public class proc_emr_get_discuss_preoper_ResponseRecord : object, INotifyPropertyChanged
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
