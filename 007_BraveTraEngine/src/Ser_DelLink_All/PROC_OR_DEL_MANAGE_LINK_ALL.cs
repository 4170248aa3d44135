using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace BraveTra.Engine.Ser_DelLink_All
{
    /// <summary>
    /// Configuration name uses Ser_DelLink_All, so the endpoint entry must carry that name, not the
    /// folder name.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_DEL_MANAGE_LINK_ALL", ConfigurationName="Ser_DelLink_All.PROC_OR_DEL_MANAGE_LINK_ALL"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PROC_OR_DEL_MANAGE_LINK_ALL
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_DEL_MANAGE_LINK_ALL", ReplyAction="*")]
        PROC_OR_DEL_MANAGE_LINK_ALL_Response PROC_OR_DEL_MANAGE_LINK_ALL(PROC_OR_DEL_MANAGE_LINK_ALL_Request request);
    }


    [GeneratedCode("System.Xml", "4.0.30319.18060")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://ws.server.vendor.example/PROC_OR_DEL_MANAGE_LINK_ALL")]
    public class PROC_OR_DEL_MANAGE_LINK_ALL_RequestRecord : System.ComponentModel.INotifyPropertyChanged
    {

        private string fIN_SNOField;

        private string fDOCTOR_IDField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string FIN_SNO
        {
            get
            {
                return this.fIN_SNOField;
            }
            set
            {
                this.fIN_SNOField = value;
                this.RaisePropertyChanged("FIN_SNO");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string FDOCTOR_ID
        {
            get
            {
                return this.fDOCTOR_IDField;
            }
            set
            {
                this.fDOCTOR_IDField = value;
                this.RaisePropertyChanged("FDOCTOR_ID");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Xml", "4.0.30319.18060")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://ws.server.vendor.example/PROC_OR_DEL_MANAGE_LINK_ALL")]
    public class PROC_OR_DEL_MANAGE_LINK_ALL_ResponseRecord : System.ComponentModel.INotifyPropertyChanged
    {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
