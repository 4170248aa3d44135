/*
 * Declares a WCF SOAP contract for one operation that sends an array of records, each holding a
 * single MPL_ID string, and gets back an array of response records. The request and response
 * classes wrap those arrays as the message body under elements named after them. XmlSerializer
 * writes each record as an unqualified "request" element. Records raise PropertyChanged on every
 * assignment.
 */
namespace BraveTra.Engine.Ser_MPL_Delete
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpl_deleteMyPatientLib", ConfigurationName="Ser_MPL_Delete.proc_mpl_deleteMyPatientLib")]
    public interface proc_mpl_deleteMyPatientLib
    {
        /// <summary>
        /// Action sets the SOAP action sent with each request; the server uses that value to pick
        /// the operation, so it must match the server's action exactly.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpl_deleteMyPatientLib", ReplyAction="*")]
        proc_mpl_deleteMyPatientLib_Response proc_mpl_deleteMyPatientLib(proc_mpl_deleteMyPatientLib_Request request);
    }

    [MessageContract(WrapperName="proc_mpl_deleteMyPatientLib_Request", WrapperNamespace="http://ws.server.example/proc_mpl_deleteMyPatientLib", IsWrapped=true)]
    public class proc_mpl_deleteMyPatientLib_Request
    {
        /// <summary>
        /// Several records may be sent in one call, each as a sibling "request" element; one MPL_ID
        /// per record means two IDs need two records.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_deleteMyPatientLib", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_deleteMyPatientLib_RequestRecord[] request;

        public proc_mpl_deleteMyPatientLib_Request() {
        }

        public proc_mpl_deleteMyPatientLib_Request(proc_mpl_deleteMyPatientLib_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpl_deleteMyPatientLib_Response", WrapperNamespace="http://ws.server.example/proc_mpl_deleteMyPatientLib", IsWrapped=true)]
    public class proc_mpl_deleteMyPatientLib_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_deleteMyPatientLib", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_deleteMyPatientLib_ResponseRecord[] response;

        public proc_mpl_deleteMyPatientLib_Response() {
        }

        public proc_mpl_deleteMyPatientLib_Response(proc_mpl_deleteMyPatientLib_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_deleteMyPatientLib")]
    public class proc_mpl_deleteMyPatientLib_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPL_IDField;

        /// <summary>
        /// The only serialized field; null leaves the element out of the record entirely.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPL_ID {
            get { return this.mPL_IDField; }
            set { this.mPL_IDField = value; this.RaisePropertyChanged("MPL_ID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the literal name given by the setter, so renaming a property
        /// also means renaming its string here.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_deleteMyPatientLib")]
    public class proc_mpl_deleteMyPatientLib_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// Declares no fields, so the reply is returned only as a number of empty objects.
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
