/*
 * Defines a request/reply SOAP contract that sends exam identifiers and receives study UID
 * strings. The caller builds an array of request records, wraps it in the Request message, and
 * calls the proxy method. The reply arrives as an array of response records inside the Response
 * message. Both messages are wrapped in elements named after the operation. Every record
 * serializes through XmlSerializer and raises PropertyChanged when a property is set.
 */
namespace BraveTra.Engine.Ser_GetStudyID_440106001
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_exam_getstudyuid_440106001", ConfigurationName="Ser_GetStudyID_440106001.proc_exam_getstudyuid_440106001")]
    public interface proc_exam_getstudyuid_440106001
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_exam_getstudyuid_440106001", ReplyAction="*")]
        proc_exam_getstudyuid_440106001_Response proc_exam_getstudyuid_440106001(proc_exam_getstudyuid_440106001_Request request);
    }

    /// <summary>
    /// With IsWrapped true, the SOAP body holds one wrapper element with this name and namespace,
    /// and the array items sit inside it.
    /// </summary>
    [MessageContract(WrapperName="proc_exam_getstudyuid_440106001_Request", WrapperNamespace="http://ws.server.example/proc_exam_getstudyuid_440106001", IsWrapped=true)]
    public class proc_exam_getstudyuid_440106001_Request
    {
        /// <summary>
        /// XmlElement on an array writes each item as a sibling "request" element with no enclosing
        /// array element. Two records therefore produce two request elements inside the wrapper,
        /// and a null array writes none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_exam_getstudyuid_440106001", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_exam_getstudyuid_440106001_RequestRecord[] request;

        /// <summary>
        /// The parameterless constructor lets WCF create the message before filling the field
        /// during deserialization.
        /// </summary>
        public proc_exam_getstudyuid_440106001_Request() {
        }

        /// <summary>
        /// Stores the array reference as given, so later edits to the caller's array are visible
        /// through this message until it is sent.
        /// </summary>
        public proc_exam_getstudyuid_440106001_Request(proc_exam_getstudyuid_440106001_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_exam_getstudyuid_440106001_Response", WrapperNamespace="http://ws.server.example/proc_exam_getstudyuid_440106001", IsWrapped=true)]
    public class proc_exam_getstudyuid_440106001_Response
    {
        /// <summary>
        /// Reply items are read from repeated unqualified "response" elements, in the order the
        /// server sends them.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_exam_getstudyuid_440106001", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_exam_getstudyuid_440106001_ResponseRecord[] response;

        public proc_exam_getstudyuid_440106001_Response() {
        }

        public proc_exam_getstudyuid_440106001_Response(proc_exam_getstudyuid_440106001_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// A request record carries one FEXAMID string, written as an unqualified child element in the
    /// service namespace.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_exam_getstudyuid_440106001")]
    public class proc_exam_getstudyuid_440106001_RequestRecord : object, INotifyPropertyChanged
    {
        private string fEXAMIDField;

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
    [XmlType(Namespace="http://ws.server.example/proc_exam_getstudyuid_440106001")]
    public class proc_exam_getstudyuid_440106001_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fEXAM_STUDYUIDField;

        /// <summary>
        /// Reading the StudyUID is all this record offers. The value is a string and is not checked
        /// or normalized here.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FEXAM_STUDYUID {
            get { return this.fEXAM_STUDYUIDField; }
            set { this.fEXAM_STUDYUIDField = value; this.RaisePropertyChanged("FEXAM_STUDYUID"); }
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
