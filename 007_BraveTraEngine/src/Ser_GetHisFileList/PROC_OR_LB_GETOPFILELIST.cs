namespace BraveTra.Engine.Ser_GetHisFileList
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", ConfigurationName="Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST")]
    public interface PROC_OR_LB_GETOPFILELIST
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_LB_GETOPFILELIST", ReplyAction="*")]
        PROC_OR_LB_GETOPFILELIST_Response PROC_OR_LB_GETOPFILELIST(PROC_OR_LB_GETOPFILELIST_Request request);
    }

    [MessageContract(WrapperName="PROC_OR_LB_GETOPFILELIST_Request", WrapperNamespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", IsWrapped=true)]
    public class PROC_OR_LB_GETOPFILELIST_Request
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LB_GETOPFILELIST_RequestRecord[] request;

        public PROC_OR_LB_GETOPFILELIST_Request() {
        }

        public PROC_OR_LB_GETOPFILELIST_Request(PROC_OR_LB_GETOPFILELIST_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_OR_LB_GETOPFILELIST_Response", WrapperNamespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", IsWrapped=true)]
    public class PROC_OR_LB_GETOPFILELIST_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_OR_LB_GETOPFILELIST_ResponseRecord[] response;

        public PROC_OR_LB_GETOPFILELIST_Response() {
        }

        public PROC_OR_LB_GETOPFILELIST_Response(PROC_OR_LB_GETOPFILELIST_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST")]
    public class PROC_OR_LB_GETOPFILELIST_RequestRecord : object, INotifyPropertyChanged
    {
        private string fOPIDField;
        private string fTYPEField;

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FOPID {
            get { return this.fOPIDField; }
            set { this.fOPIDField = value; this.RaisePropertyChanged("FOPID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string FTYPE {
            get { return this.fTYPEField; }
            set { this.fTYPEField = value; this.RaisePropertyChanged("FTYPE"); }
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
    [XmlType(Namespace="http://ws.server.example/PROC_OR_LB_GETOPFILELIST")]
    public class PROC_OR_LB_GETOPFILELIST_ResponseRecord : object, INotifyPropertyChanged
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
