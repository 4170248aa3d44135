/*
 * Defines the WCF contract for PROC_MR_INDEX_301500104 and its messages. A caller wraps one or
 * more FACT_SNO request records in PROC_MR_INDEX_301500104_Request and calls the operation.
 * XmlSerializer builds the SOAP body from the XmlElement attributes and reads the reply into
 * PROC_MR_INDEX_301500104_Response.
 */
namespace BraveTra.Engine.Ser_GetHisMR_PatientInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_MR_INDEX_301500104", ConfigurationName="Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104")]
    public interface PROC_MR_INDEX_301500104
    {
        /// <summary>
        /// Uses XmlSerializer rather than the data contract serializer, so the XmlElement and
        /// XmlType attributes in this namespace govern the wire shape.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_MR_INDEX_301500104", ReplyAction="*")]
        PROC_MR_INDEX_301500104_Response PROC_MR_INDEX_301500104(PROC_MR_INDEX_301500104_Request request);
    }

    [MessageContract(WrapperName="PROC_MR_INDEX_301500104_Request", WrapperNamespace="http://ws.server.himap.com/PROC_MR_INDEX_301500104", IsWrapped=true)]
    public class PROC_MR_INDEX_301500104_Request
    {
        /// <summary>
        /// Written as repeated unqualified request elements with no surrounding array element. For
        /// example, two records produce two request siblings inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500104", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_MR_INDEX_301500104_RequestRecord[] request;

        public PROC_MR_INDEX_301500104_Request() {
        }

        /// <summary>
        /// Stores the caller's array as given. Records added to or changed in that array before the
        /// call are what gets sent.
        /// </summary>
        public PROC_MR_INDEX_301500104_Request(PROC_MR_INDEX_301500104_RequestRecord[] request) {
            this.request = request;
        }
    }

    /// <summary>
    /// IsWrapped means the reply body is expected to be one element named by WrapperName.
    /// </summary>
    [MessageContract(WrapperName="PROC_MR_INDEX_301500104_Response", WrapperNamespace="http://ws.server.himap.com/PROC_MR_INDEX_301500104", IsWrapped=true)]
    public class PROC_MR_INDEX_301500104_Response
    {
        /// <summary>
        /// Each response element found in the reply becomes one item, in document order.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500104", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_MR_INDEX_301500104_ResponseRecord[] response;

        /// <summary>
        /// Required so the serializer can create the wrapper before assigning the deserialized
        /// array.
        /// </summary>
        public PROC_MR_INDEX_301500104_Response() {
        }

        public PROC_MR_INDEX_301500104_Response(PROC_MR_INDEX_301500104_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// Request record whose only member is FACT_SNO, written as an unqualified child element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500104")]
    public class PROC_MR_INDEX_301500104_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Raises PropertyChanged on every assignment, including repeats of the same value.
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy keeps the null check and the invocation on the same delegate, even if
        /// subscribers change on another thread.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500104")]
    public class PROC_MR_INDEX_301500104_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// Subscribers attach only after the serializer has created the instance.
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
