/*
 * Declares a client-side SOAP contract whose operation sends request records, each holding a
 * FACT_SNO string, and returns response records with seven string fields. The interface defines
 * the call, and the message-contract classes wrap each array in a named body element.
 * XmlSerializer writes and reads the record classes by their element order. Every response value,
 * including the two count fields, arrives as a string. Any numeric use requires the caller to
 * parse it, and a null value stays null when its element is absent.
 */
namespace BraveTra.Engine.Ser_GetPatientInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETPATIENTINFO", ConfigurationName="Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO")]
    public interface PROC_OR_GETPATIENTINFO
    {
        /// <summary>
        /// XmlSerializer handles both the body and SOAP fault details. The SOAP action comes from
        /// the Action string, and "*" accepts any reply action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETPATIENTINFO", ReplyAction="*")]
        PROC_OR_GETPATIENTINFO_Response PROC_OR_GETPATIENTINFO(PROC_OR_GETPATIENTINFO_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETPATIENTINFO_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETPATIENTINFO", IsWrapped=true)]
    public class PROC_OR_GETPATIENTINFO_Request
    {
        /// <summary>
        /// One unqualified request element is written per record, directly inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETPATIENTINFO", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETPATIENTINFO_RequestRecord[] request;

        public PROC_OR_GETPATIENTINFO_Request() {
        }

        public PROC_OR_GETPATIENTINFO_Request(PROC_OR_GETPATIENTINFO_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETPATIENTINFO_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETPATIENTINFO", IsWrapped=true)]
    public class PROC_OR_GETPATIENTINFO_Response
    {
        /// <summary>
        /// Each response element read from the wrapper becomes one record in this array, in
        /// document order. If none arrive, the result can be null rather than an empty array.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETPATIENTINFO", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETPATIENTINFO_ResponseRecord[] response;

        public PROC_OR_GETPATIENTINFO_Response() {
        }

        public PROC_OR_GETPATIENTINFO_Response(PROC_OR_GETPATIENTINFO_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// The request record has one member, FACT_SNO, written as the only child of each request
    /// element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETPATIENTINFO")]
    public class PROC_OR_GETPATIENTINFO_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETPATIENTINFO")]
    public class PROC_OR_GETPATIENTINFO_ResponseRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// All seven backing fields are strings set only through their properties, so each change
        /// raises PropertyChanged.
        /// </summary>
        private string nAMEField;
        private string mATE_NUMField;
        private string sELF_NUMField;
        private string eXAM_COUNTField;
        private string lAB_COUNTField;
        private string hOME_NUMField;
        private string hOME_ADDRField;

        /// <summary>
        /// Order values 0 through 6 fix the element sequence NAME, MATE_NUM, SELF_NUM, EXAM_COUNT,
        /// LAB_COUNT, HOME_NUM, HOME_ADDR. Once any member has an explicit Order, XmlSerializer
        /// requires every serialized member to have one.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string NAME {
            get { return this.nAMEField; }
            set { this.nAMEField = value; this.RaisePropertyChanged("NAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MATE_NUM {
            get { return this.mATE_NUMField; }
            set { this.mATE_NUMField = value; this.RaisePropertyChanged("MATE_NUM"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string SELF_NUM {
            get { return this.sELF_NUMField; }
            set { this.sELF_NUMField = value; this.RaisePropertyChanged("SELF_NUM"); }
        }

        /// <summary>
        /// EXAM_COUNT is kept as text. For example, an element value of "3" stays the string "3",
        /// and an empty element gives an empty string, not zero.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string EXAM_COUNT {
            get { return this.eXAM_COUNTField; }
            set { this.eXAM_COUNTField = value; this.RaisePropertyChanged("EXAM_COUNT"); }
        }

        /// <summary>
        /// LAB_COUNT follows the same string handling as EXAM_COUNT, at Order 4 between it and
        /// HOME_NUM.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string LAB_COUNT {
            get { return this.lAB_COUNTField; }
            set { this.lAB_COUNTField = value; this.RaisePropertyChanged("LAB_COUNT"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string HOME_NUM {
            get { return this.hOME_NUMField; }
            set { this.hOME_NUMField = value; this.RaisePropertyChanged("HOME_NUM"); }
        }

        /// <summary>
        /// HOME_ADDR is the last element, at Order 6; adding a member after it needs Order 7 so the
        /// existing sequence is kept.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string HOME_ADDR {
            get { return this.hOME_ADDRField; }
            set { this.hOME_ADDRField = value; this.RaisePropertyChanged("HOME_ADDR"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied into a local so the null check and invocation use the same
        /// delegate even if another thread unsubscribes.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
