using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace BraveTra.Engine.Ser_DelLink
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/PRO_OR_DEL_MANAGE_LINK", ConfigurationName="Ser_DelLink.PRO_OR_DEL_MANAGE_LINK")]
    public interface PRO_OR_DEL_MANAGE_LINK
    {
        [OperationContract(Action="urn:PRO_OR_DEL_MANAGE_LINK", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        PRO_OR_DEL_MANAGE_LINK_Response PRO_OR_DEL_MANAGE_LINK(PRO_OR_DEL_MANAGE_LINK_Request request);
    }


    [GeneratedCode("System.Xml", "4.0.30319.18060")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://ws.server.vendor.example/PRO_OR_DEL_MANAGE_LINK")]
    public class PRO_OR_DEL_MANAGE_LINK_RequestRecord : System.ComponentModel.INotifyPropertyChanged
    {

        private string fDOCTOR_IDField;

        private string fIN_SNOField;

        private string fSORT_IDField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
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

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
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

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string FSORT_ID
        {
            get
            {
                return this.fSORT_IDField;
            }
            set
            {
                this.fSORT_IDField = value;
                this.RaisePropertyChanged("FSORT_ID");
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
    [XmlType(Namespace = "http://ws.server.vendor.example/PRO_OR_DEL_MANAGE_LINK")]
    public class PRO_OR_DEL_MANAGE_LINK_ResponseRecord : System.ComponentModel.INotifyPropertyChanged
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

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "PRO_OR_DEL_MANAGE_LINK_Request", WrapperNamespace = "http://ws.server.vendor.example/PRO_OR_DEL_MANAGE_LINK", IsWrapped = true)]
    public class PRO_OR_DEL_MANAGE_LINK_Request
    {

        [XmlElementAttribute("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace = "http://ws.server.vendor.example/PRO_OR_DEL_MANAGE_LINK", Order = 0)]
        public PRO_OR_DEL_MANAGE_LINK_RequestRecord[] request;

        public PRO_OR_DEL_MANAGE_LINK_Request()
        {
        }

        public PRO_OR_DEL_MANAGE_LINK_Request(PRO_OR_DEL_MANAGE_LINK_RequestRecord[] request)
        {
            this.request = request;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "PRO_OR_DEL_MANAGE_LINK_Response", WrapperNamespace = "http://ws.server.vendor.example/PRO_OR_DEL_MANAGE_LINK", IsWrapped = true)]
    public class PRO_OR_DEL_MANAGE_LINK_Response
    {

        [XmlElementAttribute("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace = "http://ws.server.vendor.example/PRO_OR_DEL_MANAGE_LINK", Order = 0)]
        public PRO_OR_DEL_MANAGE_LINK_ResponseRecord[] response;

        public PRO_OR_DEL_MANAGE_LINK_Response()
        {
        }

        public PRO_OR_DEL_MANAGE_LINK_Response(PRO_OR_DEL_MANAGE_LINK_ResponseRecord[] response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    public class PRO_OR_DEL_MANAGE_LINKClient : ClientBase<PRO_OR_DEL_MANAGE_LINK>, PRO_OR_DEL_MANAGE_LINK
    {

        public PRO_OR_DEL_MANAGE_LINKClient()
        {
        }

        public PRO_OR_DEL_MANAGE_LINKClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public PRO_OR_DEL_MANAGE_LINKClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PRO_OR_DEL_MANAGE_LINKClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PRO_OR_DEL_MANAGE_LINKClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        PRO_OR_DEL_MANAGE_LINK_Response PRO_OR_DEL_MANAGE_LINK.PRO_OR_DEL_MANAGE_LINK(PRO_OR_DEL_MANAGE_LINK_Request request)
        {
            return base.Channel.PRO_OR_DEL_MANAGE_LINK(request);
        }

        public PRO_OR_DEL_MANAGE_LINK_ResponseRecord[] PRO_OR_DEL_MANAGE_LINK(PRO_OR_DEL_MANAGE_LINK_RequestRecord[] request)
        {
            PRO_OR_DEL_MANAGE_LINK_Request inValue = new PRO_OR_DEL_MANAGE_LINK_Request();
            inValue.request = request;
            PRO_OR_DEL_MANAGE_LINK_Response retVal = ((PRO_OR_DEL_MANAGE_LINK)(this)).PRO_OR_DEL_MANAGE_LINK(inValue);
            return retVal.response;
        }
    }
}
