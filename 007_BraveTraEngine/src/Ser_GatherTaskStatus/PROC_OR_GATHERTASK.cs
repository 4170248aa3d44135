/*
 * Declares the client-side WCF contract for one SOAP operation, PROC_OR_GATHERTASK. The operation
 * sends request records that each carry one GUID string and receives records that each carry one
 * FINISH_CODE string. The gather service's own comment says gatherTask returns the GUID, so
 * gatherTask is called first and its result goes into this request.
 */
namespace BraveTra.Engine.Ser_GatherTaskStatus
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GATHERTASK", ConfigurationName="Ser_GatherTaskStatus.PROC_OR_GATHERTASK")]
    public interface PROC_OR_GATHERTASK
    {
        /// <summary>
        /// XmlSerializer shapes the XML. The fixed SOAP action is sent, and ReplyAction "*" accepts
        /// a reply with any action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GATHERTASK", ReplyAction="*")]
        PROC_OR_GATHERTASK_Response PROC_OR_GATHERTASK(PROC_OR_GATHERTASK_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GATHERTASK_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GATHERTASK", IsWrapped=true)]
    public class PROC_OR_GATHERTASK_Request
    {
        /// <summary>
        /// Several GUIDs can go in one call, each as its own unqualified "request" element. Nothing
        /// here links a response record to the request it answers, so any pairing by position rests
        /// on the service.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GATHERTASK", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GATHERTASK_RequestRecord[] request;

        public PROC_OR_GATHERTASK_Request() {
        }

        public PROC_OR_GATHERTASK_Request(PROC_OR_GATHERTASK_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GATHERTASK_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GATHERTASK", IsWrapped=true)]
    public class PROC_OR_GATHERTASK_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GATHERTASK", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GATHERTASK_ResponseRecord[] response;

        public PROC_OR_GATHERTASK_Response() {
        }

        public PROC_OR_GATHERTASK_Response(PROC_OR_GATHERTASK_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GATHERTASK")]
    public class PROC_OR_GATHERTASK_RequestRecord : object, INotifyPropertyChanged
    {
        private string gUIDField;

        /// <summary>
        /// A null GUID is left out of the XML instead of being sent as an empty element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string GUID {
            get { return this.gUIDField; }
            set { this.gUIDField = value; this.RaisePropertyChanged("GUID"); }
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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GATHERTASK")]
    public class PROC_OR_GATHERTASK_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fINISH_CODEField;

        /// <summary>
        /// FINISH_CODE reaches the caller as raw text, and no value is interpreted here. It is null
        /// when the element is absent from the reply.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FINISH_CODE {
            get { return this.fINISH_CODEField; }
            set { this.fINISH_CODEField = value; this.RaisePropertyChanged("FINISH_CODE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local so that a subscriber removed on another thread between
        /// the test and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
