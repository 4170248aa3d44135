namespace BraveTra.Engine.Ser_Eaxm_Islet
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETEXAMISLET", ConfigurationName="Ser_Eaxm_Islet.PROC_OR_GETEXAMISLET")]
    public interface PROC_OR_GETEXAMISLET
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETEXAMISLET", ReplyAction="*")]
        PROC_OR_GETEXAMISLET_Response PROC_OR_GETEXAMISLET(PROC_OR_GETEXAMISLET_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETEXAMISLET_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAMISLET", IsWrapped=true)]
    public class PROC_OR_GETEXAMISLET_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAMISLET", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAMISLET_RequestRecord[] request;

        public PROC_OR_GETEXAMISLET_Request() {
        }

        public PROC_OR_GETEXAMISLET_Request(PROC_OR_GETEXAMISLET_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETEXAMISLET_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAMISLET", IsWrapped=true)]
    public class PROC_OR_GETEXAMISLET_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAMISLET", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAMISLET_ResponseRecord[] response;

        public PROC_OR_GETEXAMISLET_Response() {
        }

        public PROC_OR_GETEXAMISLET_Response(PROC_OR_GETEXAMISLET_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAMISLET")]
    public class PROC_OR_GETEXAMISLET_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACTSNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACTSNO {
            get { return this.fACTSNOField; }
            set { this.fACTSNOField = value; this.RaisePropertyChanged("FACTSNO"); }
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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAMISLET")]
    public class PROC_OR_GETEXAMISLET_ResponseRecord : object, INotifyPropertyChanged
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
