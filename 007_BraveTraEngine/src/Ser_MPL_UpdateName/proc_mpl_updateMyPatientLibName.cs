/*
 * Declares a WCF SOAP contract for one operation that sends records pairing an MPL_ID with an
 * MPL_NAME string and receives an array of response records. The message classes wrap these arrays
 * as the SOAP body under a wrapper in the contract namespace. The record classes hold the values
 * as strings. They raise PropertyChanged after each assignment.
 */
namespace BraveTra.Engine.Ser_MPL_UpdateName
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibName", ConfigurationName="Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName")]
    public interface proc_mpl_updateMyPatientLibName
    {
        /// <summary>
        /// SupportFaults lets the XmlSerializer-based formatter read fault details; ReplyAction "*"
        /// keeps the channel from rejecting a reply because of its action header.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpl_updateMyPatientLibName", ReplyAction="*")]
        proc_mpl_updateMyPatientLibName_Response proc_mpl_updateMyPatientLibName(proc_mpl_updateMyPatientLibName_Request request);
    }

    [MessageContract(WrapperName="proc_mpl_updateMyPatientLibName_Request", WrapperNamespace="http://ws.server.example/proc_mpl_updateMyPatientLibName", IsWrapped=true)]
    public class proc_mpl_updateMyPatientLibName_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibName", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_updateMyPatientLibName_RequestRecord[] request;

        public proc_mpl_updateMyPatientLibName_Request() {
        }

        /// <summary>
        /// Assigns the array reference as given; null is allowed and produces a wrapper with no
        /// "request" children.
        /// </summary>
        public proc_mpl_updateMyPatientLibName_Request(proc_mpl_updateMyPatientLibName_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpl_updateMyPatientLibName_Response", WrapperNamespace="http://ws.server.example/proc_mpl_updateMyPatientLibName", IsWrapped=true)]
    public class proc_mpl_updateMyPatientLibName_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibName", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_updateMyPatientLibName_ResponseRecord[] response;

        public proc_mpl_updateMyPatientLibName_Response() {
        }

        public proc_mpl_updateMyPatientLibName_Response(proc_mpl_updateMyPatientLibName_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibName")]
    public class proc_mpl_updateMyPatientLibName_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPL_IDField;
        private string mPL_NAMEField;

        /// <summary>
        /// MPL_ID and MPL_NAME go out in that order because of their Order values; each is an
        /// unqualified element inside its record.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPL_ID {
            get { return this.mPL_IDField; }
            set { this.mPL_IDField = value; this.RaisePropertyChanged("MPL_ID"); }
        }

        /// <summary>
        /// MPL_NAME is not trimmed, checked for length or escaped by this code; XmlSerializer only
        /// applies XML escaping, so a name containing "&amp;" travels as "&amp;amp;".
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MPL_NAME {
            get { return this.mPL_NAMEField; }
            set { this.mPL_NAMEField = value; this.RaisePropertyChanged("MPL_NAME"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notification happens after the field is stored, so a handler reading the property sees
        /// the new value.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibName")]
    public class proc_mpl_updateMyPatientLibName_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// With no serialized members, every "response" element becomes an empty object.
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
