/*
 * Defines the client-side WCF contract for a SOAP operation: the caller sends a wrapped array of
 * request records with two strings each and receives a wrapped array of response records with
 * seventeen strings each. XmlSerializer maps both messages, so element names, namespaces and Order
 * values must match the service's XML exactly. Every setter stores its value and then raises
 * PropertyChanged, and nothing in the records validates or parses the text they hold.
 */
namespace BraveTra.Engine.Ser_GetHisFileList
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", ConfigurationName="Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST")]
    public interface PROC_OR_LB_GETOPFILELIST
    {
        /// <summary>
        /// XmlSerializerFormat with SupportFaults makes XmlSerializer read both replies and fault
        /// details; the Action is sent as the SOAP action, and ReplyAction "*" accepts any action
        /// on the reply.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_LB_GETOPFILELIST", ReplyAction="*")]
        PROC_OR_LB_GETOPFILELIST_Response PROC_OR_LB_GETOPFILELIST(PROC_OR_LB_GETOPFILELIST_Request request);
    }

    /// <summary>
    /// The body sits inside one wrapper element whose name and namespace come from this attribute.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_LB_GETOPFILELIST_Request", WrapperNamespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", IsWrapped=true)]
    public class PROC_OR_LB_GETOPFILELIST_Request
    {
        /// <summary>
        /// Without a container element, each record becomes a separate unqualified request element;
        /// an array of two records sends two, and a null array sends none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LB_GETOPFILELIST_RequestRecord[] request;

        public PROC_OR_LB_GETOPFILELIST_Request() {
        }

        /// <summary>
        /// Keeps the caller's array reference, so later changes to its entries affect the next
        /// send.
        /// </summary>
        public PROC_OR_LB_GETOPFILELIST_Request(PROC_OR_LB_GETOPFILELIST_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_LB_GETOPFILELIST_Response", WrapperNamespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", IsWrapped=true)]
    public class PROC_OR_LB_GETOPFILELIST_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LB_GETOPFILELIST_ResponseRecord[] response;

        public PROC_OR_LB_GETOPFILELIST_Response() {
        }

        public PROC_OR_LB_GETOPFILELIST_Response(PROC_OR_LB_GETOPFILELIST_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST")]
    public class PROC_OR_LB_GETOPFILELIST_RequestRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// Both fields are sent as raw strings; a null value leaves its element out of the request.
        /// </summary>
        private string fOPIDField;
        private string fTYPEField;

        /// <summary>
        /// Order 0 and 1 make FOPID precede FTYPE inside each request element; new members must
        /// carry an Order too, since XmlSerializer rejects a mix.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FOPID {
            get { return this.fOPIDField; }
            set { this.fOPIDField = value; this.RaisePropertyChanged("FOPID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FTYPE {
            // The name passed to RaisePropertyChanged must match the property name for observers
            // to match the change.
            get { return this.fTYPEField; }
            set { this.fTYPEField = value; this.RaisePropertyChanged("FTYPE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate first keeps a concurrent unsubscribe from leaving a null handler to
        /// call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST")]
    public class PROC_OR_LB_GETOPFILELIST_ResponseRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// Seventeen fields hold element text unchanged; a reply without an element leaves that
        /// field null.
        /// </summary>
        private string fVIDEOIDField;
        private string fIN_SNOField;
        private string fOPIDField;
        private string fOPNAMEField;
        private string fOPDATEField;
        private string fORIDField;
        private string fORNAMEField;
        private string fLOCALPATHField;
        private string fVIDEONAMEField;
        private string fVIDEOSIZEField;
        private string fMEDIAIPField;
        private string fMEDIAPATHField;
        private string fSTARTTIMEField;
        private string fENDTIMEField;
        private string fCOSTTIMEField;
        private string fTIMESField;
        private string fPROTOLField;

        /// <summary>
        /// Orders 0 to 16 fix the sequence of the seventeen response elements; a new element goes
        /// after FPROTOL with Order 17.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FVIDEOID {
            get { return this.fVIDEOIDField; }
            set { this.fVIDEOIDField = value; this.RaisePropertyChanged("FVIDEOID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FIN_SNO {
            get { return this.fIN_SNOField; }
            set { this.fIN_SNOField = value; this.RaisePropertyChanged("FIN_SNO"); }
        }

        /// <summary>
        /// The response has its own FOPID element at Order 2, separate from the request's FOPID and
        /// filled only from the reply XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string FOPID {
            get { return this.fOPIDField; }
            set { this.fOPIDField = value; this.RaisePropertyChanged("FOPID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string FOPNAME {
            get { return this.fOPNAMEField; }
            set { this.fOPNAMEField = value; this.RaisePropertyChanged("FOPNAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string FOPDATE {
            get { return this.fOPDATEField; }
            set { this.fOPDATEField = value; this.RaisePropertyChanged("FOPDATE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string FORID {
            get { return this.fORIDField; }
            set { this.fORIDField = value; this.RaisePropertyChanged("FORID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string FORNAME {
            get { return this.fORNAMEField; }
            set { this.fORNAMEField = value; this.RaisePropertyChanged("FORNAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string FLOCALPATH {
            get { return this.fLOCALPATHField; }
            set { this.fLOCALPATHField = value; this.RaisePropertyChanged("FLOCALPATH"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string FVIDEONAME {
            get { return this.fVIDEONAMEField; }
            set { this.fVIDEONAMEField = value; this.RaisePropertyChanged("FVIDEONAME"); }
        }

        /// <summary>
        /// FVIDEOSIZE stays a string, so large values never overflow here; any conversion to a
        /// number is left to the caller.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public string FVIDEOSIZE {
            get { return this.fVIDEOSIZEField; }
            set { this.fVIDEOSIZEField = value; this.RaisePropertyChanged("FVIDEOSIZE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public string FMEDIAIP {
            get { return this.fMEDIAIPField; }
            set { this.fMEDIAIPField = value; this.RaisePropertyChanged("FMEDIAIP"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public string FMEDIAPATH {
            get { return this.fMEDIAPATHField; }
            set { this.fMEDIAPATHField = value; this.RaisePropertyChanged("FMEDIAPATH"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public string FSTARTTIME {
            get { return this.fSTARTTIMEField; }
            set { this.fSTARTTIMEField = value; this.RaisePropertyChanged("FSTARTTIME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public string FENDTIME {
            get { return this.fENDTIMEField; }
            set { this.fENDTIMEField = value; this.RaisePropertyChanged("FENDTIME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public string FCOSTTIME {
            get { return this.fCOSTTIMEField; }
            set { this.fCOSTTIMEField = value; this.RaisePropertyChanged("FCOSTTIME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public string FTIMES {
            get { return this.fTIMESField; }
            set { this.fTIMESField = value; this.RaisePropertyChanged("FTIMES"); }
        }

        /// <summary>
        /// FPROTOL is the last element the serializer reads in each response element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public string FPROTOL {
            get { return this.fPROTOLField; }
            set { this.fPROTOLField = value; this.RaisePropertyChanged("FPROTOL"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously inside the setter, so a slow handler slows deserialization of
        /// every field.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
