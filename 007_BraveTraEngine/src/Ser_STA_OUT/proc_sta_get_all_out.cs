/*
 * Defines the SOAP client contract for a call that sends FACTSNO and TYPE strings and gets back a
 * list of FID and FVALUE string pairs. XmlSerializer writes the request array as unqualified
 * request elements inside a named wrapper. It reads each response element of the reply into one
 * response record, in document order. Every type in this file uses the same namespace.
 */
namespace BraveTra.Engine.Ser_STA_OUT
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_sta_get_all_out", ConfigurationName="Ser_STA_OUT.proc_sta_get_all_out")]
    public interface proc_sta_get_all_out
    {
        /// <summary>
        /// Uses XmlSerializer for both messages and faults, sends the urn string as the SOAP action
        /// and accepts any reply action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_sta_get_all_out", ReplyAction="*")]
        proc_sta_get_all_out_Response proc_sta_get_all_out(proc_sta_get_all_out_Request request);
    }

    /// <summary>
    /// The wrapper name and namespace have to match the element the service expects, or the call is
    /// not recognised.
    /// </summary>
    [MessageContract(WrapperName="proc_sta_get_all_out_Request", WrapperNamespace="http://ws.server.example/proc_sta_get_all_out", IsWrapped=true)]
    public class proc_sta_get_all_out_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_sta_get_all_out", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_sta_get_all_out_RequestRecord[] request;

        public proc_sta_get_all_out_Request() {
        }

        /// <summary>
        /// Stores the array reference as given, and a null array gives a wrapper with no request
        /// elements.
        /// </summary>
        public proc_sta_get_all_out_Request(proc_sta_get_all_out_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_sta_get_all_out_Response", WrapperNamespace="http://ws.server.example/proc_sta_get_all_out", IsWrapped=true)]
    public class proc_sta_get_all_out_Response
    {
        /// <summary>
        /// Nothing here indexes the pairs by FID, so duplicate FIDs stay as separate entries in the
        /// order of the reply.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_sta_get_all_out", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_sta_get_all_out_ResponseRecord[] response;

        public proc_sta_get_all_out_Response() {
        }

        public proc_sta_get_all_out_Response(proc_sta_get_all_out_ResponseRecord[] response) {
            this.response = response;
        }
    }

    /// <summary>
    /// The request payload is FACTSNO at Order 0 and TYPE at Order 1, and a null value leaves its
    /// element out.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_sta_get_all_out")]
    public class proc_sta_get_all_out_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACTSNOField;
        private string tYPEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACTSNO {
            get { return this.fACTSNOField; }
            set { this.fACTSNOField = value; this.RaisePropertyChanged("FACTSNO"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string TYPE {
            get { return this.tYPEField; }
            set { this.tYPEField = value; this.RaisePropertyChanged("TYPE"); }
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
    /// Holds one id and value pair as plain strings, so the reader decides any typed meaning of
    /// FVALUE.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_sta_get_all_out")]
    public class proc_sta_get_all_out_ResponseRecord : object, INotifyPropertyChanged
    {
        private string fIDField;
        private string fVALUEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FID {
            get { return this.fIDField; }
            set { this.fIDField = value; this.RaisePropertyChanged("FID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FVALUE {
            get { return this.fVALUEField; }
            set { this.fVALUEField = value; this.RaisePropertyChanged("FVALUE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate before the null check avoids a race with an unsubscribe on another
        /// thread.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
