/*
 * Message and record types for the PROC_OR_LB_ADDOPFILE service call. Neither the request record
 * nor the response record declares a data member, so each serialized record is an empty element
 * and a call carries only how many records are sent or returned. The wrappers follow the same
 * single-array, unqualified-element layout as the other service messages.
 */
namespace BraveTra.Engine.Ser_AddOPFile
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// IsWrapped puts the request array inside a wrapper element with this name and namespace.
    /// </summary>
    [MessageContract(WrapperName="PROC_OR_LB_ADDOPFILE_Request", WrapperNamespace="http://ws.server.example/PROC_OR_LB_ADDOPFILE", IsWrapped=true)]
    public class PROC_OR_LB_ADDOPFILE_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LB_ADDOPFILE", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LB_ADDOPFILE_RequestRecord[] request;

        public PROC_OR_LB_ADDOPFILE_Request() {
        }

        /// <summary>
        /// Stores the caller's array by reference rather than copying it.
        /// </summary>
        public PROC_OR_LB_ADDOPFILE_Request(PROC_OR_LB_ADDOPFILE_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_LB_ADDOPFILE_Response", WrapperNamespace="http://ws.server.example/PROC_OR_LB_ADDOPFILE", IsWrapped=true)]
    public class PROC_OR_LB_ADDOPFILE_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LB_ADDOPFILE", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LB_ADDOPFILE_ResponseRecord[] response;

        public PROC_OR_LB_ADDOPFILE_Response() {
        }

        public PROC_OR_LB_ADDOPFILE_Response(PROC_OR_LB_ADDOPFILE_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// With no members, each "request" element is written empty.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LB_ADDOPFILE")]
    public class PROC_OR_LB_ADDOPFILE_RequestRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Nothing in this type calls the helper, since it has no properties to raise changes for.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Empty as well: a response is read only as a count of "response" elements.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LB_ADDOPFILE")]
    public class PROC_OR_LB_ADDOPFILE_ResponseRecord : object, INotifyPropertyChanged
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
