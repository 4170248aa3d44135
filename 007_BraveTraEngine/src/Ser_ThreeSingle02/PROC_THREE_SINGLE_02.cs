/*
 * Client-side WCF contract for a single SOAP call that takes request records carrying a FACTSNO
 * string and returns response records. Both message types wrap their array in a named element, and
 * XmlSerializer writes the body, so the attributes below fix element names and namespaces. The
 * records implement INotifyPropertyChanged, and only FACTSNO raises it.
 */
namespace BraveTra.Engine.Ser_ThreeSingle02
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02", ConfigurationName="Ser_ThreeSingle02.PROC_THREE_SINGLE_02")]
    public interface PROC_THREE_SINGLE_02
    {
        /// <summary>
        /// Calls carry this action as the SOAP action; ReplyAction "*" means any reply action is
        /// accepted, and faults are read through XmlSerializer too.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_THREE_SINGLE_02", ReplyAction="*")]
        PROC_THREE_SINGLE_02_Response PROC_THREE_SINGLE_02(PROC_THREE_SINGLE_02_Request request);
    }

    [MessageContract(WrapperName="PROC_THREE_SINGLE_02_Request", WrapperNamespace="http://ws.server.example/PROC_THREE_SINGLE_02", IsWrapped=true)]
    public class PROC_THREE_SINGLE_02_Request
    {
        /// <summary>
        /// The array is written as repeated unqualified request elements directly inside the
        /// wrapper, one per item, with no list element around them; null or empty writes none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_THREE_SINGLE_02_RequestRecord[] request;

        /// <summary>
        /// Message-contract types need this public parameterless constructor; the array stays null
        /// until assigned.
        /// </summary>
        public PROC_THREE_SINGLE_02_Request() {
        }

        public PROC_THREE_SINGLE_02_Request(PROC_THREE_SINGLE_02_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_THREE_SINGLE_02_Response", WrapperNamespace="http://ws.server.example/PROC_THREE_SINGLE_02", IsWrapped=true)]
    public class PROC_THREE_SINGLE_02_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_THREE_SINGLE_02_ResponseRecord[] response;

        public PROC_THREE_SINGLE_02_Response() {
        }

        public PROC_THREE_SINGLE_02_Response(PROC_THREE_SINGLE_02_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02")]
    public class PROC_THREE_SINGLE_02_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACTSNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACTSNO {
            get { return this.fACTSNOField; }
            // The field is set first and the event raised second, so a handler reading FACTSNO
            // gets the value just assigned.
            set { this.fACTSNOField = value; this.RaisePropertyChanged("FACTSNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // The handler is read once into a local so an unsubscribe racing with this call cannot
            // leave a null delegate between test and invoke.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_THREE_SINGLE_02")]
    public class PROC_THREE_SINGLE_02_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// Declares no fields, so every response element maps to an empty record and only the count
        /// of elements is kept.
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
