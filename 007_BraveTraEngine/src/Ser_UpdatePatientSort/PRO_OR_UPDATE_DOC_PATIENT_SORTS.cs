using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;



namespace BraveTra.Engine.Ser_UpdatePatientSort
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ws.server.himap.com/PRO_OR_UPDATE_DOC_PATIENT_SORTS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough]
    public partial class PRO_OR_UPDATE_DOC_PATIENT_SORTS_RequestRecord : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string fDOCTOR_IDField;

        private string fSORT_IDField;

        private string fSORT_NAMEField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string FSORT_NAME
        {
            get
            {
                return this.fSORT_NAMEField;
            }
            set
            {
                this.fSORT_NAMEField = value;
                this.RaisePropertyChanged("FSORT_NAME");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ws.server.himap.com/PRO_OR_UPDATE_DOC_PATIENT_SORTS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough]
    public partial class PRO_OR_UPDATE_DOC_PATIENT_SORTS_ResponseRecord : object, System.ComponentModel.INotifyPropertyChanged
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


namespace BraveTra.Engine.Ser_UpdatePatientSort
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped = true, WrapperName = "PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request", WrapperNamespace = "http://ws.server.himap.com/PRO_OR_UPDATE_DOC_PATIENT_SORTS")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public partial class PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request
    {
        [XmlElementAttribute("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace = "http://ws.server.himap.com/PRO_OR_UPDATE_DOC_PATIENT_SORTS", Order = 0)]
        public PRO_OR_UPDATE_DOC_PATIENT_SORTS_RequestRecord[] request;

        public PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request()
        {
        }

        public PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request(PRO_OR_UPDATE_DOC_PATIENT_SORTS_RequestRecord[] request)
        {
            this.request = request;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped = true, WrapperName = "PRO_OR_UPDATE_DOC_PATIENT_SORTS_Response", WrapperNamespace = "http://ws.server.himap.com/PRO_OR_UPDATE_DOC_PATIENT_SORTS")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public partial class PRO_OR_UPDATE_DOC_PATIENT_SORTS_Response
    {
        [XmlElementAttribute("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace = "http://ws.server.himap.com/PRO_OR_UPDATE_DOC_PATIENT_SORTS", Order = 0)]
        public PRO_OR_UPDATE_DOC_PATIENT_SORTS_ResponseRecord[] response;

        public PRO_OR_UPDATE_DOC_PATIENT_SORTS_Response()
        {
        }

        public PRO_OR_UPDATE_DOC_PATIENT_SORTS_Response(PRO_OR_UPDATE_DOC_PATIENT_SORTS_ResponseRecord[] response)
        {
            this.response = response;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PRO_OR_UPDATE_DOC_PATIENT_SORTSClient : System.ServiceModel.ClientBase<PRO_OR_UPDATE_DOC_PATIENT_SORTS>, PRO_OR_UPDATE_DOC_PATIENT_SORTS
    {
        public PRO_OR_UPDATE_DOC_PATIENT_SORTSClient()
        {
        }

        public PRO_OR_UPDATE_DOC_PATIENT_SORTSClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public PRO_OR_UPDATE_DOC_PATIENT_SORTSClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public PRO_OR_UPDATE_DOC_PATIENT_SORTSClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public PRO_OR_UPDATE_DOC_PATIENT_SORTSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PRO_OR_UPDATE_DOC_PATIENT_SORTS_Response PRO_OR_UPDATE_DOC_PATIENT_SORTS.PRO_OR_UPDATE_DOC_PATIENT_SORTS(PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request request)
        {
            return base.Channel.PRO_OR_UPDATE_DOC_PATIENT_SORTS(request);
        }

        public PRO_OR_UPDATE_DOC_PATIENT_SORTS_ResponseRecord[] PRO_OR_UPDATE_DOC_PATIENT_SORTS(PRO_OR_UPDATE_DOC_PATIENT_SORTS_RequestRecord[] request)
        {
            BraveTra.Engine.Ser_UpdatePatientSort.PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request inValue = new BraveTra.Engine.Ser_UpdatePatientSort.PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_UpdatePatientSort.PRO_OR_UPDATE_DOC_PATIENT_SORTS_Response retVal = ((BraveTra.Engine.Ser_UpdatePatientSort.PRO_OR_UPDATE_DOC_PATIENT_SORTS)(this)).PRO_OR_UPDATE_DOC_PATIENT_SORTS(inValue);
            return retVal.response;
        }
    }
}
