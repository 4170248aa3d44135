/*
 * Declares the client-side WCF contract for one SOAP operation, PROC_OR_GETEXAM_ORTHER. Its
 * records have the same field names and order as those of PROC_OR_EXAM_OUT: FACTSNO and TYPE go
 * out, and seventeen string fields per record come back. All types here live in their own CLR and
 * XML namespaces, so a record of one service cannot be passed to the other without copying its
 * fields. A caller builds PROC_OR_GETEXAM_ORTHER_RequestRecord objects, wraps them in
 * PROC_OR_GETEXAM_ORTHER_Request and calls the operation on a channel for the interface. The reply
 * carries one PROC_OR_GETEXAM_ORTHER_ResponseRecord per returned element.
 */
namespace BraveTra.Engine.Ser_Eaxm_Previous
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A client endpoint in the .config binds to this interface through ConfigurationName, so
    /// renaming it breaks that lookup.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", ConfigurationName="Ser_Eaxm_Previous.PROC_OR_GETEXAM_ORTHER")]
    public interface PROC_OR_GETEXAM_ORTHER
    {
        /// <summary>
        /// XmlSerializerFormat lets the XmlElement attributes below shape the XML, including in
        /// faults, since SupportFaults is set. Each call sends the fixed SOAP action, and
        /// ReplyAction "*" accepts a reply with any action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETEXAM_ORTHER", ReplyAction="*")]
        PROC_OR_GETEXAM_ORTHER_Response PROC_OR_GETEXAM_ORTHER(PROC_OR_GETEXAM_ORTHER_Request request);
    }

    /// <summary>
    /// The body is one wrapper element named PROC_OR_GETEXAM_ORTHER_Request in the service
    /// namespace, holding the records.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_GETEXAM_ORTHER_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", IsWrapped=true)]
    public class PROC_OR_GETEXAM_ORTHER_Request
    {
        /// <summary>
        /// The array is flattened: every record becomes its own unqualified "request" element under
        /// the wrapper, and a null array writes no request elements at all.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAM_ORTHER_RequestRecord[] request;

        public PROC_OR_GETEXAM_ORTHER_Request() {
        }

        /// <summary>
        /// Keeps the caller's array reference rather than a copy, so later edits to that array
        /// before sending still reach the message.
        /// </summary>
        public PROC_OR_GETEXAM_ORTHER_Request(PROC_OR_GETEXAM_ORTHER_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETEXAM_ORTHER_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", IsWrapped=true)]
    public class PROC_OR_GETEXAM_ORTHER_Response
    {
        /// <summary>
        /// One ResponseRecord is created per "response" element found under the reply wrapper, in
        /// document order.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAM_ORTHER_ResponseRecord[] response;

        /// <summary>
        /// WCF uses this constructor to create the reply before filling its response field.
        /// </summary>
        public PROC_OR_GETEXAM_ORTHER_Response() {
        }

        public PROC_OR_GETEXAM_ORTHER_Response(PROC_OR_GETEXAM_ORTHER_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// The record's type belongs to the service namespace, while its child elements are written
    /// unqualified.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER")]
    public class PROC_OR_GETEXAM_ORTHER_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACTSNOField;
        private string tYPEField;

        /// <summary>
        /// Order 0 and 1 put FACTSNO before TYPE in each request element. XmlSerializer rejects the
        /// type if one element member has Order and another lacks it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACTSNO {
            get { return this.fACTSNOField; }
            // Every assignment raises PropertyChanged, even when the value is unchanged. A null
            // value is omitted from the XML rather than sent as an empty element.
            set { this.fACTSNOField = value; this.RaisePropertyChanged("FACTSNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string TYPE {
            get { return this.tYPEField; }
            set { this.tYPEField = value; this.RaisePropertyChanged("TYPE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the event into a local before testing it, so a concurrent unsubscribe cannot leave
        /// a null delegate to be invoked.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Each of the seventeen fields, including the times, SEX and AGE, is kept as text exactly as
    /// received; no parsing or validation happens here.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER")]
    public class PROC_OR_GETEXAM_ORTHER_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fEXAMIDField;
        private string fEXAM_MODALITYField;
        private string fSTATUSField;
        private string fSUB_DEPT_NAMEField;
        private string fVERIFY_TIMEField;
        private string fVERIFY_DOCTOR_NAMEField;
        private string fEXAMDESCField;
        private string fEXAM_TIMEField;
        private string fEXAM_PARTField;
        private string fEXAM_RESULT_CODEField;
        private string fEXAM_METHODField;
        private string fIMAGE_DESCField;
        private string fEXAM_REPORT_TIMEField;
        private string fEXAM_REPORTORField;
        private string sEXField;
        private string aGEField;
        private string tYPEField;

        /// <summary>
        /// Order values 0 to 16 give the element sequence of a serialized record, so a new member
        /// needs an Order value that fits the service's sequence.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FEXAMID {
            get { return this.fEXAMIDField; }
            // If the reply lacks this element, the property stays null, and the same holds for
            // every property of this record.
            set { this.fEXAMIDField = value; this.RaisePropertyChanged("FEXAMID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FEXAM_MODALITY {
            get { return this.fEXAM_MODALITYField; }
            set { this.fEXAM_MODALITYField = value; this.RaisePropertyChanged("FEXAM_MODALITY"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string FSTATUS {
            get { return this.fSTATUSField; }
            set { this.fSTATUSField = value; this.RaisePropertyChanged("FSTATUS"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string FSUB_DEPT_NAME {
            get { return this.fSUB_DEPT_NAMEField; }
            set { this.fSUB_DEPT_NAMEField = value; this.RaisePropertyChanged("FSUB_DEPT_NAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string FVERIFY_TIME {
            get { return this.fVERIFY_TIMEField; }
            set { this.fVERIFY_TIMEField = value; this.RaisePropertyChanged("FVERIFY_TIME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string FVERIFY_DOCTOR_NAME {
            get { return this.fVERIFY_DOCTOR_NAMEField; }
            set { this.fVERIFY_DOCTOR_NAMEField = value; this.RaisePropertyChanged("FVERIFY_DOCTOR_NAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string FEXAMDESC {
            get { return this.fEXAMDESCField; }
            set { this.fEXAMDESCField = value; this.RaisePropertyChanged("FEXAMDESC"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string FEXAM_TIME {
            get { return this.fEXAM_TIMEField; }
            set { this.fEXAM_TIMEField = value; this.RaisePropertyChanged("FEXAM_TIME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string FEXAM_PART {
            get { return this.fEXAM_PARTField; }
            set { this.fEXAM_PARTField = value; this.RaisePropertyChanged("FEXAM_PART"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public string FEXAM_RESULT_CODE {
            get { return this.fEXAM_RESULT_CODEField; }
            set { this.fEXAM_RESULT_CODEField = value; this.RaisePropertyChanged("FEXAM_RESULT_CODE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public string FEXAM_METHOD {
            get { return this.fEXAM_METHODField; }
            set { this.fEXAM_METHODField = value; this.RaisePropertyChanged("FEXAM_METHOD"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public string FIMAGE_DESC {
            get { return this.fIMAGE_DESCField; }
            set { this.fIMAGE_DESCField = value; this.RaisePropertyChanged("FIMAGE_DESC"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public string FEXAM_REPORT_TIME {
            get { return this.fEXAM_REPORT_TIMEField; }
            set { this.fEXAM_REPORT_TIMEField = value; this.RaisePropertyChanged("FEXAM_REPORT_TIME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public string FEXAM_REPORTOR {
            get { return this.fEXAM_REPORTORField; }
            set { this.fEXAM_REPORTORField = value; this.RaisePropertyChanged("FEXAM_REPORTOR"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public string SEX {
            get { return this.sEXField; }
            set { this.sEXField = value; this.RaisePropertyChanged("SEX"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public string AGE {
            get { return this.aGEField; }
            set { this.aGEField = value; this.RaisePropertyChanged("AGE"); }
        }

        /// <summary>
        /// TYPE here is a property of the response record; nothing in this file relates it to the
        /// TYPE sent in the request.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public string TYPE {
            get { return this.tYPEField; }
            set { this.tYPEField = value; this.RaisePropertyChanged("TYPE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the same local-copy guard against a handler being removed between the null test and
        /// the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
