/*
 * Declares a client-side SOAP contract for one operation. The request is an array of records keyed
 * by a FACTSNO string, and the reply is an array of response records. The interface defines the
 * call. The request and response message contracts wrap each array in a named body element, and
 * XmlSerializer maps the record classes inside them. Property setters raise PropertyChanged, so
 * the records can be data-bound.
 */
namespace BraveTra.Engine.Ser_GetOpHisInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETOPHIS", ConfigurationName="Ser_GetOpHisInfo.PROC_OR_GETOPHIS")]
    public interface PROC_OR_GETOPHIS
    {
        /// <summary>
        /// The operation uses XmlSerializer for the body and SOAP fault details, sends the Action
        /// string as its SOAP action, and accepts any reply action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETOPHIS", ReplyAction="*")]
        PROC_OR_GETOPHIS_Response PROC_OR_GETOPHIS(PROC_OR_GETOPHIS_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETOPHIS_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETOPHIS", IsWrapped=true)]
    public class PROC_OR_GETOPHIS_Request
    {
        /// <summary>
        /// Records are written as repeated unqualified request elements with no wrapping list
        /// element; a null array yields an empty wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETOPHIS", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETOPHIS_RequestRecord[] request;

        public PROC_OR_GETOPHIS_Request() {
        }

        /// <summary>
        /// Stores the supplied array reference directly.
        /// </summary>
        public PROC_OR_GETOPHIS_Request(PROC_OR_GETOPHIS_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETOPHIS_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETOPHIS", IsWrapped=true)]
    public class PROC_OR_GETOPHIS_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETOPHIS", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETOPHIS_ResponseRecord[] response;

        public PROC_OR_GETOPHIS_Response() {
        }

        public PROC_OR_GETOPHIS_Response(PROC_OR_GETOPHIS_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETOPHIS")]
    public class PROC_OR_GETOPHIS_RequestRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for FACTSNO; the value is treated only as text and is not validated or
        /// trimmed here.
        /// </summary>
        private string fACTSNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACTSNO {
            get { return this.fACTSNOField; }
            // Each set raises PropertyChanged, whether or not the value changed.
            set { this.fACTSNOField = value; this.RaisePropertyChanged("FACTSNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied locally so a concurrent change to subscribers cannot make the
        /// call use null.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETOPHIS")]
    public class PROC_OR_GETOPHIS_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// This record type declares no members, so the response carries only as many records as
        /// there are response elements.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
