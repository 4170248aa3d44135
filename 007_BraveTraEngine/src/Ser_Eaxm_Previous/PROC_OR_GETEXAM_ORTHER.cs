namespace BraveTra.Engine.Ser_Eaxm_Previous
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", ConfigurationName="Ser_Eaxm_Previous.PROC_OR_GETEXAM_ORTHER")]
    public interface PROC_OR_GETEXAM_ORTHER
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETEXAM_ORTHER", ReplyAction="*")]
        PROC_OR_GETEXAM_ORTHER_Response PROC_OR_GETEXAM_ORTHER(PROC_OR_GETEXAM_ORTHER_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_GETEXAM_ORTHER_Request", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", IsWrapped=true)]
    public class PROC_OR_GETEXAM_ORTHER_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAM_ORTHER_RequestRecord[] request;

        public PROC_OR_GETEXAM_ORTHER_Request() {
        }

        public PROC_OR_GETEXAM_ORTHER_Request(PROC_OR_GETEXAM_ORTHER_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_GETEXAM_ORTHER_Response", WrapperNamespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", IsWrapped=true)]
    public class PROC_OR_GETEXAM_ORTHER_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_GETEXAM_ORTHER_ResponseRecord[] response;

        public PROC_OR_GETEXAM_ORTHER_Response() {
        }

        public PROC_OR_GETEXAM_ORTHER_Response(PROC_OR_GETEXAM_ORTHER_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER")]
    public class PROC_OR_GETEXAM_ORTHER_RequestRecord : object, INotifyPropertyChanged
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

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_GETEXAM_ORTHER")]
    public class PROC_OR_GETEXAM_ORTHER_ResponseRecord : object, INotifyPropertyChanged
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
