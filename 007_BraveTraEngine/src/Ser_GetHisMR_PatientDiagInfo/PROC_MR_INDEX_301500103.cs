/*
 * Declares the WCF contract for PROC_MR_INDEX_301500103 together with its wrapped request and
 * response messages. XmlSerializer writes and reads these messages as arrays of records.
 */
namespace BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_MR_INDEX_301500103", ConfigurationName="Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103")]
    public interface PROC_MR_INDEX_301500103
    {
        /// <summary>
        /// ReplyAction "*" accepts a reply with any action, and SupportFaults lets XmlSerializer
        /// read faults too.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_MR_INDEX_301500103", ReplyAction="*")]
        PROC_MR_INDEX_301500103_Response PROC_MR_INDEX_301500103(PROC_MR_INDEX_301500103_Request request);
    }

    [MessageContract(WrapperName="PROC_MR_INDEX_301500103_Request", WrapperNamespace="http://ws.server.himap.com/PROC_MR_INDEX_301500103", IsWrapped=true)]
    public class PROC_MR_INDEX_301500103_Request
    {
        /// <summary>
        /// Each array item becomes one unqualified request element inside the wrapper. A null or
        /// empty array sends none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500103", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_MR_INDEX_301500103_RequestRecord[] request;

        public PROC_MR_INDEX_301500103_Request() {
        }

        public PROC_MR_INDEX_301500103_Request(PROC_MR_INDEX_301500103_RequestRecord[] request) {
            this.request = request;
        }
    }

    /// <summary>
    /// The serializer needs the parameterless constructor below to create this wrapper before it
    /// fills the wrapper from the reply.
    /// </summary>
    [MessageContract(WrapperName="PROC_MR_INDEX_301500103_Response", WrapperNamespace="http://ws.server.himap.com/PROC_MR_INDEX_301500103", IsWrapped=true)]
    public class PROC_MR_INDEX_301500103_Response
    {
        /// <summary>
        /// Filled from the reply's response elements, in the order they appear.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500103", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_MR_INDEX_301500103_ResponseRecord[] response;

        public PROC_MR_INDEX_301500103_Response() {
        }

        public PROC_MR_INDEX_301500103_Response(PROC_MR_INDEX_301500103_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500103")]
    public class PROC_MR_INDEX_301500103_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the event into a local first, so a handler removed concurrently cannot turn the
        /// call into a null dereference. With no subscribers, nothing happens.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
