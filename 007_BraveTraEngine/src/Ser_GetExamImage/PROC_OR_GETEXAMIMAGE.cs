/*
 * Defines the client-side WCF contract for a SOAP operation: a wrapped array of request records,
 * each holding one string, goes out, and a wrapped array of response records with two strings each
 * comes back. XmlSerializer turns every array entry into its own unqualified element inside the
 * wrapper, and every setter raises PropertyChanged after storing its value.
 */
namespace BraveTra.Engine.Ser_GetExamImage
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETEXAMIMAGE", ConfigurationName="Ser_GetExamImage.PROC_OR_GETEXAMIMAGE")]
    public interface PROC_OR_GETEXAMIMAGE
    {
        /// <summary>
        /// XmlSerializer formats bodies and faults; the Action is the SOAP action sent, and
        /// ReplyAction "*" accepts any reply action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETEXAMIMAGE", ReplyAction="*")]
        PROC_OR_GETEXAMIMAGE_Response PROC_OR_GETEXAMIMAGE(PROC_OR_GETEXAMIMAGE_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETEXAMIMAGE_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAMIMAGE", IsWrapped=true)]
    public class PROC_OR_GETEXAMIMAGE_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAMIMAGE", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAMIMAGE_RequestRecord[] request;

        public PROC_OR_GETEXAMIMAGE_Request() {
        }

        public PROC_OR_GETEXAMIMAGE_Request(PROC_OR_GETEXAMIMAGE_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETEXAMIMAGE_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAMIMAGE", IsWrapped=true)]
    public class PROC_OR_GETEXAMIMAGE_Response
    {
        /// <summary>
        /// Each unqualified response element under the wrapper becomes one array entry, so two
        /// elements give an array of length two.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAMIMAGE", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAMIMAGE_ResponseRecord[] response;

        public PROC_OR_GETEXAMIMAGE_Response() {
        }

        public PROC_OR_GETEXAMIMAGE_Response(PROC_OR_GETEXAMIMAGE_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAMIMAGE")]
    public class PROC_OR_GETEXAMIMAGE_RequestRecord : object, INotifyPropertyChanged
    {
        private string fEXAMIDField;

        /// <summary>
        /// FEXAMID is the only element of a request record; it is written at Order 0 with no
        /// namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FEXAMID {
            get { return this.fEXAMIDField; }
            set { this.fEXAMIDField = value; this.RaisePropertyChanged("FEXAMID"); }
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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAMIMAGE")]
    public class PROC_OR_GETEXAMIMAGE_ResponseRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// Both fields keep their element text exactly as received; nothing checks or normalizes
        /// the path, and a missing element leaves null.
        /// </summary>
        private string fSERIES_NOField;
        private string fIMAGE_PATHField;

        /// <summary>
        /// Order 0 and 1 require FSERIES_NO to come before FIMAGE_PATH in each response element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FSERIES_NO {
            get { return this.fSERIES_NOField; }
            set { this.fSERIES_NOField = value; this.RaisePropertyChanged("FSERIES_NO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FIMAGE_PATH {
            get { return this.fIMAGE_PATHField; }
            set { this.fIMAGE_PATHField = value; this.RaisePropertyChanged("FIMAGE_PATH"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate avoids a NullReferenceException if the last handler is
        /// removed between the null test and the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
