/*
 * Message and record types for the PROC_OR_ADDOPINFO service call. The request and response each
 * wrap a single array of records inside a named wrapper element. Neither record type declares a
 * data member, so what travels is only the number of empty elements in each direction.
 */
namespace BraveTra.Engine.Ser_AddOPInfo
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The wrapper element's name and namespace come from these attribute values and have to agree
    /// with the service.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_ADDOPINFO_Request", WrapperNamespace="http://ws.server.example/PROC_OR_ADDOPINFO", IsWrapped=true)]
    public class PROC_OR_ADDOPINFO_Request
    {
        /// <summary>
        /// Order 0 makes this array the only and first body member; its items are unqualified
        /// "request" elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_ADDOPINFO", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_ADDOPINFO_RequestRecord[] request;

        public PROC_OR_ADDOPINFO_Request() {
        }

        public PROC_OR_ADDOPINFO_Request(PROC_OR_ADDOPINFO_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_ADDOPINFO_Response", WrapperNamespace="http://ws.server.example/PROC_OR_ADDOPINFO", IsWrapped=true)]
    public class PROC_OR_ADDOPINFO_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_ADDOPINFO", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_ADDOPINFO_ResponseRecord[] response;

        public PROC_OR_ADDOPINFO_Response() {
        }

        /// <summary>
        /// Keeps the given array as is; a null array leaves the response with no records.
        /// </summary>
        public PROC_OR_ADDOPINFO_Response(PROC_OR_ADDOPINFO_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// Serializes to an empty "request" element because it has no properties.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_ADDOPINFO")]
    public class PROC_OR_ADDOPINFO_RequestRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Each "response" element deserializes to an empty object, so only the count is usable.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_ADDOPINFO")]
    public class PROC_OR_ADDOPINFO_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Snapshotting the delegate before the null check avoids a race with unsubscription on
        /// another thread.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
