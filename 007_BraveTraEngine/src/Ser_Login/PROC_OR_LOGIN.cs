/*
 * Describes a SOAP call that sends records holding FACCOUNTCODE and FACCOUNTPWD and receives
 * records with no data members. The request and response types are wrapped message bodies that
 * each hold one record array. Through the XmlSerializer, each array is written as repeated
 * unqualified request or response elements, and the record classes notify listeners on each
 * property set.
 */
namespace BraveTra.Engine.Ser_Login
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_LOGIN", ConfigurationName="Ser_Login.PROC_OR_LOGIN")]
    public interface PROC_OR_LOGIN
    {
        /// <summary>
        /// Both the request and the response use the XmlSerializer, so the XML is decided by the
        /// attributes on the message and record classes rather than by data contract rules.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_LOGIN", ReplyAction="*")]
        PROC_OR_LOGIN_Response PROC_OR_LOGIN(PROC_OR_LOGIN_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_LOGIN_Request", WrapperNamespace="http://ws.server.example/PROC_OR_LOGIN", IsWrapped=true)]
    public class PROC_OR_LOGIN_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LOGIN", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LOGIN_RequestRecord[] request;

        public PROC_OR_LOGIN_Request() {
        }

        /// <summary>
        /// Keeps the array it is given rather than a copy; a null array is allowed and results in a
        /// wrapper with no request elements.
        /// </summary>
        public PROC_OR_LOGIN_Request(PROC_OR_LOGIN_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_LOGIN_Response", WrapperNamespace="http://ws.server.example/PROC_OR_LOGIN", IsWrapped=true)]
    public class PROC_OR_LOGIN_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LOGIN", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LOGIN_ResponseRecord[] response;

        public PROC_OR_LOGIN_Response() {
        }

        public PROC_OR_LOGIN_Response(PROC_OR_LOGIN_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LOGIN")]
    public class PROC_OR_LOGIN_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACCOUNTCODEField;
        private string fACCOUNTPWDField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACCOUNTCODE {
            get { return this.fACCOUNTCODEField; }
            set { this.fACCOUNTCODEField = value; this.RaisePropertyChanged("FACCOUNTCODE"); }
        }

        /// <summary>
        /// FACCOUNTPWD is written after FACCOUNTCODE as element Order 1; an unset value stays null
        /// and its element is left out of the message.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FACCOUNTPWD {
            get { return this.fACCOUNTPWDField; }
            set { this.fACCOUNTPWDField = value; this.RaisePropertyChanged("FACCOUNTPWD"); }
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
    /// The class maps no elements, so any child content of a response element is ignored on
    /// deserialization and a caller can only count the returned records.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LOGIN")]
    public class PROC_OR_LOGIN_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
