/*
 * Declares the proc_emr_get_operation service contract together with its request and response
 * message contracts. The interface method sends a proc_emr_get_operation_Request wrapping an array
 * of request records. It returns a proc_emr_get_operation_Response wrapping an array of response
 * records that carry no data members. The message and record types use their own namespace,
 * distinct from the one the service contract declares.
 */
namespace BraveTra.Engine.Ser_EMRGetOperation
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_operation", ConfigurationName="Ser_EMRGetOperation.proc_emr_get_operation")]
    public interface proc_emr_get_operation
    {
        /// <summary>
        /// ReplyAction "*" means the reply's action header is not matched against a fixed value.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_operation", ReplyAction="*")]
        proc_emr_get_operation_Response proc_emr_get_operation(proc_emr_get_operation_Request request);
    }

    /// <summary>
    /// The wrapper element and the body member share this namespace, which sets the XML names the
    /// service sees.
    /// </summary>
    [MessageContract(WrapperName="proc_emr_get_operation_Request", WrapperNamespace="http://ws.server.norteza.com/proc_emr_get_operation", IsWrapped=true)]
    public class proc_emr_get_operation_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.norteza.com/proc_emr_get_operation", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_operation_RequestRecord[] request;

        public proc_emr_get_operation_Request() {
        }

        public proc_emr_get_operation_Request(proc_emr_get_operation_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_operation_Response", WrapperNamespace="http://ws.server.norteza.com/proc_emr_get_operation", IsWrapped=true)]
    public class proc_emr_get_operation_Response
    {
        /// <summary>
        /// One unqualified response element per array item, read directly from inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.norteza.com/proc_emr_get_operation", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_operation_ResponseRecord[] response;

        public proc_emr_get_operation_Response() {
        }

        public proc_emr_get_operation_Response(proc_emr_get_operation_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.norteza.com/proc_emr_get_operation")]
    public class proc_emr_get_operation_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoked through a local copy, so a concurrent unsubscribe cannot null the delegate
        /// mid-call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
