/*
 * Declares the client-side WCF contract for a SOAP operation whose request and response records
 * both declare no data members. A request goes out as a wrapper element holding one empty request
 * element per array entry, and each response element comes back as a record with no data, so the
 * reply's information on the client is the length of the response array.
 */
namespace BraveTra.Engine.Ser_GetDeptList
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETDEPTLIST", ConfigurationName="Ser_GetDeptList.PROC_OR_GETDEPTLIST")]
    public interface PROC_OR_GETDEPTLIST
    {
        /// <summary>
        /// XmlSerializer handles bodies and faults; the Action is the SOAP action sent, and
        /// ReplyAction "*" accepts any reply action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETDEPTLIST", ReplyAction="*")]
        PROC_OR_GETDEPTLIST_Response PROC_OR_GETDEPTLIST(PROC_OR_GETDEPTLIST_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETDEPTLIST_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETDEPTLIST", IsWrapped=true)]
    public class PROC_OR_GETDEPTLIST_Request
    {
        /// <summary>
        /// A null array sends the wrapper with no children; an array of three records sends three
        /// empty request elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETDEPTLIST", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETDEPTLIST_RequestRecord[] request;

        public PROC_OR_GETDEPTLIST_Request() {
        }

        /// <summary>
        /// Keeps the array reference, so entries changed afterwards are what gets serialized.
        /// </summary>
        public PROC_OR_GETDEPTLIST_Request(PROC_OR_GETDEPTLIST_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETDEPTLIST_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETDEPTLIST", IsWrapped=true)]
    public class PROC_OR_GETDEPTLIST_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETDEPTLIST", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETDEPTLIST_ResponseRecord[] response;

        public PROC_OR_GETDEPTLIST_Response() {
        }

        public PROC_OR_GETDEPTLIST_Response(PROC_OR_GETDEPTLIST_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETDEPTLIST")]
    public class PROC_OR_GETDEPTLIST_RequestRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETDEPTLIST")]
    public class PROC_OR_GETDEPTLIST_ResponseRecord : object, INotifyPropertyChanged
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
