/*
 * Declares a SOAP operation contract whose request carries BEGIN_DATE and END_DATE as strings and
 * whose response record class has no data members. The interface ties the operation to its action
 * and to XmlSerializer formatting. The request and response messages each wrap one array, and each
 * array item becomes a repeated unqualified element inside the wrapper. The dates are plain
 * strings, so no parsing or format check happens here and whatever text is set is sent as it is.
 */
namespace BraveTra.Engine.Ser_LinkSearch
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PRO_OR_MANAGE_SERACH_DATE", ConfigurationName="Ser_LinkSearch.PRO_OR_MANAGE_SERACH_DATE")]
    public interface PRO_OR_MANAGE_SERACH_DATE
    {
        /// <summary>
        /// The Action value is sent as the SOAP action header of each call, independent of the C#
        /// method name.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PRO_OR_MANAGE_SERACH_DATE", ReplyAction="*")]
        PRO_OR_MANAGE_SERACH_DATE_Response PRO_OR_MANAGE_SERACH_DATE(PRO_OR_MANAGE_SERACH_DATE_Request request);
    }

    [MessageContract(WrapperName="PRO_OR_MANAGE_SERACH_DATE_Request", WrapperNamespace="http://ws.server.example/PRO_OR_MANAGE_SERACH_DATE", IsWrapped=true)]
    public class PRO_OR_MANAGE_SERACH_DATE_Request
    {
        /// <summary>
        /// The body is wrapped with one member: the XML is a PRO_OR_MANAGE_SERACH_DATE_Request
        /// element in the contract namespace holding zero or more request elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PRO_OR_MANAGE_SERACH_DATE", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_MANAGE_SERACH_DATE_RequestRecord[] request;

        public PRO_OR_MANAGE_SERACH_DATE_Request() {
        }

        public PRO_OR_MANAGE_SERACH_DATE_Request(PRO_OR_MANAGE_SERACH_DATE_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PRO_OR_MANAGE_SERACH_DATE_Response", WrapperNamespace="http://ws.server.example/PRO_OR_MANAGE_SERACH_DATE", IsWrapped=true)]
    public class PRO_OR_MANAGE_SERACH_DATE_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PRO_OR_MANAGE_SERACH_DATE", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PRO_OR_MANAGE_SERACH_DATE_ResponseRecord[] response;

        public PRO_OR_MANAGE_SERACH_DATE_Response() {
        }

        public PRO_OR_MANAGE_SERACH_DATE_Response(PRO_OR_MANAGE_SERACH_DATE_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PRO_OR_MANAGE_SERACH_DATE")]
    public class PRO_OR_MANAGE_SERACH_DATE_RequestRecord : object, INotifyPropertyChanged
    {
        private string bEGIN_DATEField;
        private string eND_DATEField;

        /// <summary>
        /// BEGIN_DATE is element 0 and END_DATE is element 1; the serializer writes them in that
        /// order whatever order the properties were set in.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string BEGIN_DATE {
            get { return this.bEGIN_DATEField; }
            set { this.bEGIN_DATEField = value; this.RaisePropertyChanged("BEGIN_DATE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string END_DATE {
            get { return this.eND_DATEField; }
            set { this.eND_DATEField = value; this.RaisePropertyChanged("END_DATE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// With no members, each response element deserializes to an empty object and any child content
    /// in it is passed over; the response array then conveys only how many elements came back.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PRO_OR_MANAGE_SERACH_DATE")]
    public class PRO_OR_MANAGE_SERACH_DATE_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reading the event into a local before testing it guards against another thread removing
        /// a handler between the test and the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
