/*
 * Message and record types for the PROC_OR_GETORDERS_OUT service call. A request wraps request
 * records, each carrying FIN_SNO and TYPE. The response wraps response records with eleven text
 * fields. All values are plain strings: nothing here parses dates, doses or day counts, so callers
 * get the service's text unchanged and must convert it themselves. Every property setter stores
 * its value and then raises PropertyChanged with the property's own name, so data binding sees
 * each assignment.
 */
namespace BraveTra.Engine.Ser_Advice_OUT
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The wrapper element's name and namespace must match the service contract, or the body will
    /// not be recognized.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_GETORDERS_OUT_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", IsWrapped=true)]
    public class PROC_OR_GETORDERS_OUT_Request
    {
        /// <summary>
        /// The request array is the first body member; its items are written as unqualified
        /// "request" elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETORDERS_OUT_RequestRecord[] request;

        public PROC_OR_GETORDERS_OUT_Request() {
        }

        /// <summary>
        /// Keeps the caller's array by reference rather than copying it.
        /// </summary>
        public PROC_OR_GETORDERS_OUT_Request(PROC_OR_GETORDERS_OUT_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETORDERS_OUT_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", IsWrapped=true)]
    public class PROC_OR_GETORDERS_OUT_Response
    {
        /// <summary>
        /// Each returned record arrives as one unqualified "response" element inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETORDERS_OUT_ResponseRecord[] response;

        public PROC_OR_GETORDERS_OUT_Response() {
        }

        public PROC_OR_GETORDERS_OUT_Response(PROC_OR_GETORDERS_OUT_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// Carries the two query values, in element order FIN_SNO and then TYPE.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT")]
    public class PROC_OR_GETORDERS_OUT_RequestRecord : object, INotifyPropertyChanged
    {
        private string fIN_SNOField;
        private string tYPEField;

        /// <summary>
        /// Order 0 writes FIN_SNO first; a null value is left out of the serialized record.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FIN_SNO {
            get { return this.fIN_SNOField; }
            set { this.fIN_SNOField = value; this.RaisePropertyChanged("FIN_SNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string TYPE {
            // Raising the event after storing the value means handlers already read the new TYPE.
            get { return this.tYPEField; }
            set { this.tYPEField = value; this.RaisePropertyChanged("TYPE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the handler into a local first, so a concurrent unsubscribe cannot turn the call
        /// into a null invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Eleven string properties with Order 0 through 10; the Order values fix the sequence of child
    /// elements in each record.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT")]
    public class PROC_OR_GETORDERS_OUT_ResponseRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing stores for the properties below; each is set only through its property, so every
        /// change raises PropertyChanged.
        /// </summary>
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

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FEHRID {
            get { return this.fEHRIDField; }
            set { this.fEHRIDField = value; this.RaisePropertyChanged("FEHRID"); }
        }

        /// <summary>
        /// Order 1 places FORDERID right after FEHRID.
        /// </summary>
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
        /// Held as text, so sorting by it compares characters rather than dates unless the caller
        /// parses it first.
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
        /// The dose stays a string; any arithmetic needs the caller to parse it.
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

        /// <summary>
        /// Order 10 makes this the last element; the day count is text, not a number.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public string FEXCUTE_DAYS {
            get { return this.fEXCUTE_DAYSField; }
            set { this.fEXCUTE_DAYSField = value; this.RaisePropertyChanged("FEXCUTE_DAYS"); }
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
