namespace BraveTra.Engine.Ser_OR_GetOrders
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS", ConfigurationName="Ser_OR_GetOrders.PROC_OR_GETZYORDERS")]
    public interface PROC_OR_GETZYORDERS
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETZYORDERS", ReplyAction="*")]
        PROC_OR_GETZYORDERS_Response PROC_OR_GETZYORDERS(PROC_OR_GETZYORDERS_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETZYORDERS_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETZYORDERS", IsWrapped=true)]
    public class PROC_OR_GETZYORDERS_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETZYORDERS_RequestRecord[] request;

        public PROC_OR_GETZYORDERS_Request() {
        }

        public PROC_OR_GETZYORDERS_Request(PROC_OR_GETZYORDERS_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETZYORDERS_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETZYORDERS", IsWrapped=true)]
    public class PROC_OR_GETZYORDERS_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETZYORDERS_ResponseRecord[] response;

        public PROC_OR_GETZYORDERS_Response() {
        }

        public PROC_OR_GETZYORDERS_Response(PROC_OR_GETZYORDERS_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS")]
    public class PROC_OR_GETZYORDERS_RequestRecord : object, INotifyPropertyChanged
    {
        private string fIN_SNOField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FIN_SNO {
            get { return this.fIN_SNOField; }
            set { this.fIN_SNOField = value; this.RaisePropertyChanged("FIN_SNO"); }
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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETZYORDERS")]
    public class PROC_OR_GETZYORDERS_ResponseRecord : object, INotifyPropertyChanged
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
