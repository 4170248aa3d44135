/*
 * Defines the SOAP contract that sends a FACTSNO key and receives a list of FID/FVALUE string
 * pairs. The caller wraps request records in the Request message. The server's repeated response
 * elements become an array of pair records in the Response message. Records serialize through
 * XmlSerializer and raise PropertyChanged on each set.
 */
namespace BraveTra.Engine.Ser_Get_StaAll
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_sta_get_all", ConfigurationName="Ser_Get_StaAll.proc_sta_get_all")]
    public interface proc_sta_get_all
    {
        /// <summary>
        /// Replies are processed with XmlSerializer, and ReplyAction "*" stops the proxy from
        /// rejecting a reply because of its action header.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_sta_get_all", ReplyAction="*")]
        proc_sta_get_all_Response proc_sta_get_all(proc_sta_get_all_Request request);
    }

    [MessageContract(WrapperName="proc_sta_get_all_Request", WrapperNamespace="http://ws.server.example/proc_sta_get_all", IsWrapped=true)]
    public class proc_sta_get_all_Request
    {
        /// <summary>
        /// The request array is written without a container element: each record is its own
        /// "request" element inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_sta_get_all", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_sta_get_all_RequestRecord[] request;

        public proc_sta_get_all_Request() {
        }

        /// <summary>
        /// The constructor keeps the caller's array by reference.
        /// </summary>
        public proc_sta_get_all_Request(proc_sta_get_all_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_sta_get_all_Response", WrapperNamespace="http://ws.server.example/proc_sta_get_all", IsWrapped=true)]
    public class proc_sta_get_all_Response
    {
        /// <summary>
        /// Each pair record comes from one "response" element. A caller that builds a lookup from
        /// FID must decide what to do when an FID repeats, since nothing here removes duplicates.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_sta_get_all", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_sta_get_all_ResponseRecord[] response;

        public proc_sta_get_all_Response() {
        }

        public proc_sta_get_all_Response(proc_sta_get_all_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_sta_get_all")]
    public class proc_sta_get_all_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACTSNOField;

        /// <summary>
        /// Order 0 is the only position used, so FACTSNO is the single child element of each
        /// request record.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACTSNO {
            get { return this.fACTSNOField; }
            set { this.fACTSNOField = value; this.RaisePropertyChanged("FACTSNO"); }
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
    [XmlType(Namespace="http://ws.server.example/proc_sta_get_all")]
    public class proc_sta_get_all_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fIDField;
        private string fVALUEField;

        /// <summary>
        /// FID is written before FVALUE, following their Order values. Both are strings, so any
        /// numeric FVALUE must be parsed by the caller.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FID {
            get { return this.fIDField; }
            set { this.fIDField = value; this.RaisePropertyChanged("FID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FVALUE {
            get { return this.fVALUEField; }
            set { this.fVALUEField = value; this.RaisePropertyChanged("FVALUE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy keeps the null check and the invocation consistent if another thread
        /// detaches the last listener in between.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
