/*
 * Defines the SOAP contract for a user-info call keyed by an account string. The caller puts
 * request records holding FACCOUNTID into the wrapped Request message and sends it through the
 * proxy method. The wrapped Response message returns an array of response records. Both record
 * types implement INotifyPropertyChanged through the same null-safe raise helper.
 */
namespace BraveTra.Engine.Ser_GetUserInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETUSERINFO", ConfigurationName="Ser_GetUserInfo.PROC_OR_GETUSERINFO")]
    public interface PROC_OR_GETUSERINFO
    {
        /// <summary>
        /// XmlSerializerFormat is needed for the XmlElement and Form attributes below to shape the
        /// XML. The urn action must match the server's operation.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETUSERINFO", ReplyAction="*")]
        PROC_OR_GETUSERINFO_Response PROC_OR_GETUSERINFO(PROC_OR_GETUSERINFO_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETUSERINFO_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETUSERINFO", IsWrapped=true)]
    public class PROC_OR_GETUSERINFO_Request
    {
        /// <summary>
        /// Body members sit in the namespace given here, while each record's own children are
        /// unqualified. Moving either one changes the XML the server receives.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETUSERINFO", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETUSERINFO_RequestRecord[] request;

        public PROC_OR_GETUSERINFO_Request() {
        }

        /// <summary>
        /// Keeps the caller's array reference without copying it.
        /// </summary>
        public PROC_OR_GETUSERINFO_Request(PROC_OR_GETUSERINFO_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETUSERINFO_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETUSERINFO", IsWrapped=true)]
    public class PROC_OR_GETUSERINFO_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETUSERINFO", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETUSERINFO_ResponseRecord[] response;

        /// <summary>
        /// Required for deserialization, which creates the message first and then assigns the
        /// response array.
        /// </summary>
        public PROC_OR_GETUSERINFO_Response() {
        }

        public PROC_OR_GETUSERINFO_Response(PROC_OR_GETUSERINFO_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETUSERINFO")]
    public class PROC_OR_GETUSERINFO_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACCOUNTIDField;

        /// <summary>
        /// Setting FACCOUNTID raises PropertyChanged with the literal property name. Renaming the
        /// property without changing that string would notify listeners under the old name.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACCOUNTID {
            get { return this.fACCOUNTIDField; }
            set { this.fACCOUNTIDField = value; this.RaisePropertyChanged("FACCOUNTID"); }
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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETUSERINFO")]
    public class PROC_OR_GETUSERINFO_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Takes a local snapshot of the handler, so the invocation cannot run on a delegate that
        /// became null after the check.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
