/*
 * Declares the client-side WCF contract for the PROC_OR_GETLABDETAIL SOAP operation and the XML
 * shapes it exchanges. A caller fills PROC_OR_GETLABDETAIL_RequestRecord items, puts them in a
 * PROC_OR_GETLABDETAIL_Request, and invokes the operation through a channel or client that
 * implements the interface. XmlSerializer writes the request and reads the reply into a
 * PROC_OR_GETLABDETAIL_Response, whose array holds one PROC_OR_GETLABDETAIL_ResponseRecord per
 * returned element. Every value is carried as a plain string, and both record types report
 * assignments through INotifyPropertyChanged.
 */
namespace BraveTra.Engine.Ser_GetHisLISData
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// ConfigurationName is the contract name an endpoint in the application configuration must use
    /// to bind to this interface. Renaming it without changing the configuration leaves the client
    /// with no matching endpoint.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETLABDETAIL", ConfigurationName="Ser_GetHisLISData.PROC_OR_GETLABDETAIL")]
    public interface PROC_OR_GETLABDETAIL
    {
        /// <summary>
        /// XmlSerializerFormat makes the XmlElement and XmlType attributes below decide the wire
        /// format, and SupportFaults extends that serializer to SOAP faults. ReplyAction "*"
        /// accepts a reply carrying any action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETLABDETAIL", ReplyAction="*")]
        PROC_OR_GETLABDETAIL_Response PROC_OR_GETLABDETAIL(PROC_OR_GETLABDETAIL_Request request);
    }

    /// <summary>
    /// IsWrapped puts the whole body inside one element named by WrapperName that contains every
    /// record.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_GETLABDETAIL_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABDETAIL", IsWrapped=true)]
    public class PROC_OR_GETLABDETAIL_Request
    {
        /// <summary>
        /// XmlElement on an array writes each item as its own unqualified request element directly
        /// under the wrapper, with no enclosing array element. A null or empty array writes no
        /// request elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABDETAIL", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABDETAIL_RequestRecord[] request;

        public PROC_OR_GETLABDETAIL_Request() {
        }

        public PROC_OR_GETLABDETAIL_Request(PROC_OR_GETLABDETAIL_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETLABDETAIL_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETLABDETAIL", IsWrapped=true)]
    public class PROC_OR_GETLABDETAIL_Response
    {
        /// <summary>
        /// Each response element in the reply becomes one array item, in the order the elements
        /// appear.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETLABDETAIL", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETLABDETAIL_ResponseRecord[] response;

        public PROC_OR_GETLABDETAIL_Response() {
        }

        public PROC_OR_GETLABDETAIL_Response(PROC_OR_GETLABDETAIL_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// Request item that carries only FACT_SNO. The Unqualified form writes its child element
    /// without a namespace prefix.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABDETAIL")]
    public class PROC_OR_GETLABDETAIL_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Stores the value and then raises PropertyChanged with the literal property name,
            // even when the value is unchanged. That string must match the property name for
            // bindings to react.
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETLABDETAIL")]
    public class PROC_OR_GETLABDETAIL_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fLAB_ITEM_EN_NAMEField;
        private string fLAB_ITEM_CODEField;
        private string fRESULT_REFERENCEField;
        private string fRESULT_VALUEField;
        private string iSEXCEPTIONField;
        private string fRESULT_UNITField;
        private string fSNO_HOSPITALField;
        private string fLAB_NAMEField;
        private string fREPORTTIMEField;

        /// <summary>
        /// Order 0 through 8 fixes the child element sequence: FLAB_ITEM_EN_NAME comes first and
        /// FREPORTTIME ninth. Once any member has an Order, XmlSerializer requires every element
        /// member to have one.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FLAB_ITEM_EN_NAME {
            get { return this.fLAB_ITEM_EN_NAMEField; }
            set { this.fLAB_ITEM_EN_NAMEField = value; this.RaisePropertyChanged("FLAB_ITEM_EN_NAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FLAB_ITEM_CODE {
            get { return this.fLAB_ITEM_CODEField; }
            set { this.fLAB_ITEM_CODEField = value; this.RaisePropertyChanged("FLAB_ITEM_CODE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string FRESULT_REFERENCE {
            get { return this.fRESULT_REFERENCEField; }
            set { this.fRESULT_REFERENCEField = value; this.RaisePropertyChanged("FRESULT_REFERENCE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string FRESULT_VALUE {
            get { return this.fRESULT_VALUEField; }
            set { this.fRESULT_VALUEField = value; this.RaisePropertyChanged("FRESULT_VALUE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string ISEXCEPTION {
            get { return this.iSEXCEPTIONField; }
            set { this.iSEXCEPTIONField = value; this.RaisePropertyChanged("ISEXCEPTION"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string FRESULT_UNIT {
            get { return this.fRESULT_UNITField; }
            set { this.fRESULT_UNITField = value; this.RaisePropertyChanged("FRESULT_UNIT"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string FSNO_HOSPITAL {
            get { return this.fSNO_HOSPITALField; }
            set { this.fSNO_HOSPITALField = value; this.RaisePropertyChanged("FSNO_HOSPITAL"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string FLAB_NAME {
            get { return this.fLAB_NAMEField; }
            set { this.fLAB_NAMEField = value; this.RaisePropertyChanged("FLAB_NAME"); }
        }

        /// <summary>
        /// The text is kept exactly as received. An element missing from the reply never calls the
        /// setter, so the property stays null.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string FREPORTTIME {
            get { return this.fREPORTTIMEField; }
            set { this.fREPORTTIMEField = value; this.RaisePropertyChanged("FREPORTTIME"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
