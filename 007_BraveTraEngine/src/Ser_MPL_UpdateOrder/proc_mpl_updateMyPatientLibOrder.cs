/*
 * Declares a WCF SOAP contract for one operation whose request records carry an MPL_ID and an
 * MPL_ORDER string and whose reply is an array of response records. The request and response
 * wrappers hold these arrays as the message body. XmlSerializer writes each record as a "request"
 * element with unqualified child elements. Setting a record property stores the value and then
 * raises PropertyChanged.
 */
namespace BraveTra.Engine.Ser_MPL_UpdateOrder
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibOrder", ConfigurationName="Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder")]
    public interface proc_mpl_updateMyPatientLibOrder
    {
        /// <summary>
        /// The interface method is the operation; calling it on a channel sends one request message
        /// and blocks until the reply or a fault arrives.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mpl_updateMyPatientLibOrder", ReplyAction="*")]
        proc_mpl_updateMyPatientLibOrder_Response proc_mpl_updateMyPatientLibOrder(proc_mpl_updateMyPatientLibOrder_Request request);
    }

    [MessageContract(WrapperName="proc_mpl_updateMyPatientLibOrder_Request", WrapperNamespace="http://ws.server.example/proc_mpl_updateMyPatientLibOrder", IsWrapped=true)]
    public class proc_mpl_updateMyPatientLibOrder_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibOrder", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_updateMyPatientLibOrder_RequestRecord[] request;

        public proc_mpl_updateMyPatientLibOrder_Request() {
        }

        /// <summary>
        /// Several records can share one message, so many MPL_ID and MPL_ORDER pairs can go in a
        /// single call.
        /// </summary>
        public proc_mpl_updateMyPatientLibOrder_Request(proc_mpl_updateMyPatientLibOrder_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mpl_updateMyPatientLibOrder_Response", WrapperNamespace="http://ws.server.example/proc_mpl_updateMyPatientLibOrder", IsWrapped=true)]
    public class proc_mpl_updateMyPatientLibOrder_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibOrder", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mpl_updateMyPatientLibOrder_ResponseRecord[] response;

        public proc_mpl_updateMyPatientLibOrder_Response() {
        }

        public proc_mpl_updateMyPatientLibOrder_Response(proc_mpl_updateMyPatientLibOrder_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibOrder")]
    public class proc_mpl_updateMyPatientLibOrder_RequestRecord : object, INotifyPropertyChanged
    {
        private string mPL_IDField;
        private string mPL_ORDERField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MPL_ID {
            get { return this.mPL_IDField; }
            set { this.mPL_IDField = value; this.RaisePropertyChanged("MPL_ID"); }
        }

        /// <summary>
        /// MPL_ORDER is a string, so "10" and "010" are sent differently; any numeric meaning is up
        /// to the server.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MPL_ORDER {
            get { return this.mPL_ORDERField; }
            set { this.mPL_ORDERField = value; this.RaisePropertyChanged("MPL_ORDER"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate before the null test keeps a handler removed on another thread from
        /// turning the call into a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mpl_updateMyPatientLibOrder")]
    public class proc_mpl_updateMyPatientLibOrder_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// No members are declared, so the reply maps only to a number of empty response objects.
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
