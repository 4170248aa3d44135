/*
 * Defines the client-side SOAP contract for one remote operation that sends a list of request
 * records and gets back a list of records with 25 string values each. A WCF channel built on the
 * interface uses XmlSerializer to write a PROC_OR_DOWNLOADSERVICE_LIST_Request as a wrapper
 * element that holds zero or more request elements. The channel sends it with the operation's
 * action and reads the reply wrapper into a PROC_OR_DOWNLOADSERVICE_LIST_Response, with one
 * ResponseRecord for each response element. Every record value is a string, so these types do no
 * conversion or validation.
 */
namespace BraveTra.Engine.Ser_PatientDownload
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// ConfigurationName is the contract name that an endpoint entry in the application
    /// configuration must give for a client or ChannelFactory to bind to this interface.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_DOWNLOADSERVICE_LIST", ConfigurationName="Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST")]
    public interface PROC_OR_DOWNLOADSERVICE_LIST
    {
        /// <summary>
        /// XmlSerializerFormat makes WCF use XmlSerializer, so the XmlElement and XmlType
        /// attributes below decide the wire shape, and SupportFaults=true reads SOAP fault details
        /// the same way. The Action string is sent as the SOAP action, and ReplyAction="*" accepts
        /// a reply carrying any action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_DOWNLOADSERVICE_LIST", ReplyAction="*")]
        PROC_OR_DOWNLOADSERVICE_LIST_Response PROC_OR_DOWNLOADSERVICE_LIST(PROC_OR_DOWNLOADSERVICE_LIST_Request request);
    }

    /// <summary>
    /// IsWrapped=true puts the body inside one element named by WrapperName in WrapperNamespace,
    /// and that name must match what the service expects for the call to be recognised.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_DOWNLOADSERVICE_LIST_Request", WrapperNamespace="http://ws.server.example/PROC_OR_DOWNLOADSERVICE_LIST", IsWrapped=true)]
    public class PROC_OR_DOWNLOADSERVICE_LIST_Request
    {
        /// <summary>
        /// The array is written as sibling request elements with no enclosing array element, so a
        /// null or empty array sends the wrapper alone. Unqualified form means those elements carry
        /// no namespace.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_DOWNLOADSERVICE_LIST", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_DOWNLOADSERVICE_LIST_RequestRecord[] request;

        /// <summary>
        /// Leaves request null, which sends no request elements.
        /// </summary>
        public PROC_OR_DOWNLOADSERVICE_LIST_Request() {
        }

        /// <summary>
        /// Keeps the caller's array reference rather than a copy, so changes to that array before
        /// the call are what gets sent.
        /// </summary>
        public PROC_OR_DOWNLOADSERVICE_LIST_Request(PROC_OR_DOWNLOADSERVICE_LIST_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_DOWNLOADSERVICE_LIST_Response", WrapperNamespace="http://ws.server.example/PROC_OR_DOWNLOADSERVICE_LIST", IsWrapped=true)]
    public class PROC_OR_DOWNLOADSERVICE_LIST_Response
    {
        /// <summary>
        /// When the reply is read, the order of the response elements becomes the order of this
        /// array.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_DOWNLOADSERVICE_LIST", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_DOWNLOADSERVICE_LIST_ResponseRecord[] response;

        /// <summary>
        /// Leaves response null until the serializer or the other constructor sets it.
        /// </summary>
        public PROC_OR_DOWNLOADSERVICE_LIST_Response() {
        }

        public PROC_OR_DOWNLOADSERVICE_LIST_Response(PROC_OR_DOWNLOADSERVICE_LIST_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// Declares no data members, so each instance is written as an empty request element and only
    /// the number of entries in the array reaches the service.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_DOWNLOADSERVICE_LIST")]
    public class PROC_OR_DOWNLOADSERVICE_LIST_RequestRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// Nothing in this class raises the event, because the class has no setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate into a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a NullReferenceException. With no
        /// subscribers the method does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Holds one downloaded record of 25 strings, each read and written as an unqualified child
    /// element in the sequence set by its Order value, 0 to 24.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_DOWNLOADSERVICE_LIST")]
    public class PROC_OR_DOWNLOADSERVICE_LIST_ResponseRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// XmlSerializer fills the public properties, not these fields, so every element read goes
        /// through a setter and raises PropertyChanged.
        /// </summary>
        private string nAMEField;
        private string sEXField;
        private string iNSNOField;
        private string iNSTATEField;
        private string iNDATEField;
        private string dEPTCODEField;
        private string dEPTNAMEField;
        private string bEDNOField;
        private string fABOField;
        private string aGEField;
        private string fOPIDField;
        private string cLINICDIAGNOSEField;
        private string hOUSEDOCCODEField;
        private string hOUSEDOCNAMEField;
        private string iDENNOField;
        private string iNSOURCEField;
        private string iNTIMESField;
        private string oPSDOCNAMEField;
        private string fOPNOField;
        private string fOPNAMEField;
        private string fORIDField;
        private string fORNAMEField;
        private string pREDATEField;
        private string wARDNOField;
        private string pERSIONIDField;

        /// <summary>
        /// Order values fix the element sequence, and XmlSerializer requires every element member
        /// to have an Order once any member does. A new property therefore needs one too, and
        /// changing a number changes the position at which that element is expected.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string NAME {
            get { return this.nAMEField; }
            set { this.nAMEField = value; this.RaisePropertyChanged("NAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string SEX {
            get { return this.sEXField; }
            set { this.sEXField = value; this.RaisePropertyChanged("SEX"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string INSNO {
            get { return this.iNSNOField; }
            set { this.iNSNOField = value; this.RaisePropertyChanged("INSNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string INSTATE {
            get { return this.iNSTATEField; }
            set { this.iNSTATEField = value; this.RaisePropertyChanged("INSTATE"); }
        }

        /// <summary>
        /// The INDATE text is stored unchanged, with no date parsing or format check.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string INDATE {
            get { return this.iNDATEField; }
            set { this.iNDATEField = value; this.RaisePropertyChanged("INDATE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string DEPTCODE {
            get { return this.dEPTCODEField; }
            set { this.dEPTCODEField = value; this.RaisePropertyChanged("DEPTCODE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string DEPTNAME {
            get { return this.dEPTNAMEField; }
            set { this.dEPTNAMEField = value; this.RaisePropertyChanged("DEPTNAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string BEDNO {
            get { return this.bEDNOField; }
            set { this.bEDNOField = value; this.RaisePropertyChanged("BEDNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string FABO {
            get { return this.fABOField; }
            set { this.fABOField = value; this.RaisePropertyChanged("FABO"); }
        }

        /// <summary>
        /// AGE holds the raw element text, so any numeric use has to parse it first.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public string AGE {
            get { return this.aGEField; }
            set { this.aGEField = value; this.RaisePropertyChanged("AGE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public string FOPID {
            get { return this.fOPIDField; }
            set { this.fOPIDField = value; this.RaisePropertyChanged("FOPID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public string CLINICDIAGNOSE {
            get { return this.cLINICDIAGNOSEField; }
            set { this.cLINICDIAGNOSEField = value; this.RaisePropertyChanged("CLINICDIAGNOSE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public string HOUSEDOCCODE {
            get { return this.hOUSEDOCCODEField; }
            set { this.hOUSEDOCCODEField = value; this.RaisePropertyChanged("HOUSEDOCCODE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public string HOUSEDOCNAME {
            get { return this.hOUSEDOCNAMEField; }
            set { this.hOUSEDOCNAMEField = value; this.RaisePropertyChanged("HOUSEDOCNAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public string IDENNO {
            get { return this.iDENNOField; }
            set { this.iDENNOField = value; this.RaisePropertyChanged("IDENNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public string INSOURCE {
            get { return this.iNSOURCEField; }
            set { this.iNSOURCEField = value; this.RaisePropertyChanged("INSOURCE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public string INTIMES {
            get { return this.iNTIMESField; }
            set { this.iNTIMESField = value; this.RaisePropertyChanged("INTIMES"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public string OPSDOCNAME {
            get { return this.oPSDOCNAMEField; }
            set { this.oPSDOCNAMEField = value; this.RaisePropertyChanged("OPSDOCNAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public string FOPNO {
            get { return this.fOPNOField; }
            set { this.fOPNOField = value; this.RaisePropertyChanged("FOPNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public string FOPNAME {
            get { return this.fOPNAMEField; }
            set { this.fOPNAMEField = value; this.RaisePropertyChanged("FOPNAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)]
        public string FORID {
            get { return this.fORIDField; }
            set { this.fORIDField = value; this.RaisePropertyChanged("FORID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)]
        public string FORNAME {
            get { return this.fORNAMEField; }
            set { this.fORNAMEField = value; this.RaisePropertyChanged("FORNAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)]
        public string PREDATE {
            get { return this.pREDATEField; }
            set { this.pREDATEField = value; this.RaisePropertyChanged("PREDATE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=23)]
        public string WARDNO {
            get { return this.wARDNOField; }
            set { this.wARDNOField = value; this.RaisePropertyChanged("WARDNO"); }
        }

        /// <summary>
        /// The string passed to RaisePropertyChanged has to match the property name, as PERSIONID
        /// does here, or listeners that bind by name miss the change.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)]
        public string PERSIONID {
            get { return this.pERSIONIDField; }
            set { this.pERSIONIDField = value; this.RaisePropertyChanged("PERSIONID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each record type has its own copy of this method and event, with no shared base class.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
