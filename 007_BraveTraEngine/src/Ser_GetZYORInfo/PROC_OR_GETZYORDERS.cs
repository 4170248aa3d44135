/*
 * Defines the SOAP contract that sends FIN_SNO keys and receives order rows, each with eleven
 * string fields. The proxy method takes a wrapped Request holding request records and returns a
 * wrapped Response holding response records. XmlSerializer maps each record's properties to
 * unqualified child elements in Order sequence. Every setter raises PropertyChanged, and values
 * are never parsed or validated, so dates, doses and day counts reach the caller as raw text.
 */
namespace BraveTra.Engine.Ser_GetZYORInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS", ConfigurationName="Ser_GetZYORInfo.PROC_OR_GETZYORDERS")]
    public interface PROC_OR_GETZYORDERS
    {
        /// <summary>
        /// A change to the urn action or the contract namespace must be made on both sides, because
        /// the server dispatches on them.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETZYORDERS", ReplyAction="*")]
        PROC_OR_GETZYORDERS_Response PROC_OR_GETZYORDERS(PROC_OR_GETZYORDERS_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETZYORDERS_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETZYORDERS", IsWrapped=true)]
    public class PROC_OR_GETZYORDERS_Request
    {
        /// <summary>
        /// The request array becomes repeated unqualified "request" elements directly inside the
        /// PROC_OR_GETZYORDERS_Request wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETZYORDERS_RequestRecord[] request;

        public PROC_OR_GETZYORDERS_Request() {
        }

        /// <summary>
        /// Holds the same array instance the caller passes in.
        /// </summary>
        public PROC_OR_GETZYORDERS_Request(PROC_OR_GETZYORDERS_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETZYORDERS_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETZYORDERS", IsWrapped=true)]
    public class PROC_OR_GETZYORDERS_Response
    {
        /// <summary>
        /// Each returned order row is read from a separate "response" element, and the array keeps
        /// the rows in document order.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETZYORDERS_ResponseRecord[] response;

        public PROC_OR_GETZYORDERS_Response() {
        }

        public PROC_OR_GETZYORDERS_Response(PROC_OR_GETZYORDERS_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS")]
    public class PROC_OR_GETZYORDERS_RequestRecord : object, INotifyPropertyChanged
    {
        private string fIN_SNOField;

        /// <summary>
        /// FIN_SNO is the only field sent. A null value is left out of the XML, because
        /// XmlSerializer omits null strings unless IsNullable is set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FIN_SNO {
            get { return this.fIN_SNOField; }
            set { this.fIN_SNOField = value; this.RaisePropertyChanged("FIN_SNO"); }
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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS")]
    public class PROC_OR_GETZYORDERS_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fEHRIDField;
        private string fORDERIDField;
        private string fORDER_CLASSField;
        private string fUSAGEField;
        private string fDRUG_GROUPField;
        private string fDRUG_NAMEField;
        private string fORDER_START_DATEField;
        private string fORDER_END_DATEField;
        private string fONCE_DOSEField;
        private string fDRUG_AVGEField;
        private string fEXCUTE_DAYSField;

        /// <summary>
        /// The Order values run from 0 to 10 across the eleven properties, starting with FEHRID. A
        /// reordering here must match the server's sequence, and a new property needs the next
        /// number because XmlSerializer requires Order on every element once any member uses it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FEHRID {
            get { return this.fEHRIDField; }
            set { this.fEHRIDField = value; this.RaisePropertyChanged("FEHRID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FORDERID {
            get { return this.fORDERIDField; }
            set { this.fORDERIDField = value; this.RaisePropertyChanged("FORDERID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string FORDER_CLASS {
            get { return this.fORDER_CLASSField; }
            set { this.fORDER_CLASSField = value; this.RaisePropertyChanged("FORDER_CLASS"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string FUSAGE {
            get { return this.fUSAGEField; }
            set { this.fUSAGEField = value; this.RaisePropertyChanged("FUSAGE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string FDRUG_GROUP {
            get { return this.fDRUG_GROUPField; }
            set { this.fDRUG_GROUPField = value; this.RaisePropertyChanged("FDRUG_GROUP"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string FDRUG_NAME {
            get { return this.fDRUG_NAMEField; }
            set { this.fDRUG_NAMEField = value; this.RaisePropertyChanged("FDRUG_NAME"); }
        }

        /// <summary>
        /// FORDER_START_DATE and FORDER_END_DATE are kept as strings, so the caller parses them and
        /// decides what a null or empty end date means.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string FORDER_START_DATE {
            get { return this.fORDER_START_DATEField; }
            set { this.fORDER_START_DATEField = value; this.RaisePropertyChanged("FORDER_START_DATE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string FORDER_END_DATE {
            get { return this.fORDER_END_DATEField; }
            set { this.fORDER_END_DATEField = value; this.RaisePropertyChanged("FORDER_END_DATE"); }
        }

        /// <summary>
        /// FONCE_DOSE, FDRUG_AVGE and FEXCUTE_DAYS are text, so the caller must parse them before
        /// any arithmetic.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string FONCE_DOSE {
            get { return this.fONCE_DOSEField; }
            set { this.fONCE_DOSEField = value; this.RaisePropertyChanged("FONCE_DOSE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public string FDRUG_AVGE {
            get { return this.fDRUG_AVGEField; }
            set { this.fDRUG_AVGEField = value; this.RaisePropertyChanged("FDRUG_AVGE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public string FEXCUTE_DAYS {
            get { return this.fEXCUTE_DAYSField; }
            set { this.fEXCUTE_DAYSField = value; this.RaisePropertyChanged("FEXCUTE_DAYS"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the event field once into a local, so the null check and the call use the same
        /// delegate.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
