namespace BraveTra.Engine.Ser_Advice_OUT
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="PROC_OR_GETORDERS_OUT_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", IsWrapped=true)]
    public class PROC_OR_GETORDERS_OUT_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETORDERS_OUT_RequestRecord[] request;

        public PROC_OR_GETORDERS_OUT_Request() {
        }

        public PROC_OR_GETORDERS_OUT_Request(PROC_OR_GETORDERS_OUT_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETORDERS_OUT_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", IsWrapped=true)]
    public class PROC_OR_GETORDERS_OUT_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETORDERS_OUT_ResponseRecord[] response;

        public PROC_OR_GETORDERS_OUT_Response() {
        }

        public PROC_OR_GETORDERS_OUT_Response(PROC_OR_GETORDERS_OUT_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT")]
    public class PROC_OR_GETORDERS_OUT_RequestRecord : object, INotifyPropertyChanged
    {
        private string fIN_SNOField;
        private string tYPEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FIN_SNO {
            get { return this.fIN_SNOField; }
            set { this.fIN_SNOField = value; this.RaisePropertyChanged("FIN_SNO"); }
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

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT")]
    public class PROC_OR_GETORDERS_OUT_ResponseRecord : object, INotifyPropertyChanged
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
