namespace BraveTra.Engine.Ser_PatientInfo_OUT {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class PROC_OR_GETPATIENTINFO_OUTClient : System.ServiceModel.ClientBase<BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT>, BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT {
        
        public PROC_OR_GETPATIENTINFO_OUTClient() {
        }
        
        public PROC_OR_GETPATIENTINFO_OUTClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PROC_OR_GETPATIENTINFO_OUTClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETPATIENTINFO_OUTClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETPATIENTINFO_OUTClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_Response BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT.PROC_OR_GETPATIENTINFO_OUT(BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_Request request) {
            return base.Channel.PROC_OR_GETPATIENTINFO_OUT(request);
        }
        
        public PROC_OR_GETPATIENTINFO_OUT_ResponseRecord[] PROC_OR_GETPATIENTINFO_OUT(PROC_OR_GETPATIENTINFO_OUT_RequestRecord[] request) {
            BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_Request inValue = new BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_Response retVal = ((BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT)(this)).PROC_OR_GETPATIENTINFO_OUT(inValue);
            return retVal.response;
        }
    }
}
namespace BraveTra.Engine.Ser_SaveModul {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.hospital.example/pro_sh_dis_templet_new")]
    public class pro_sh_dis_templet_new_RequestRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mODELNAMEField;
        
        private string mODELDATEField;
        
        private string dEPTNAMEField;
        
        private string dEPTCODEField;
        
        private string dISEASEField;
        
        private string dOCTORNAMEField;
        
        private string pROFESSIONALRANKSField;
        
        private string mODELCONTENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string MODELNAME {
            get {
                return this.mODELNAMEField;
            }
            set {
                this.mODELNAMEField = value;
                this.RaisePropertyChanged("MODELNAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string MODELDATE {
            get {
                return this.mODELDATEField;
            }
            set {
                this.mODELDATEField = value;
                this.RaisePropertyChanged("MODELDATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string DEPTNAME {
            get {
                return this.dEPTNAMEField;
            }
            set {
                this.dEPTNAMEField = value;
                this.RaisePropertyChanged("DEPTNAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string DEPTCODE {
            get {
                return this.dEPTCODEField;
            }
            set {
                this.dEPTCODEField = value;
                this.RaisePropertyChanged("DEPTCODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string DISEASE {
            get {
                return this.dISEASEField;
            }
            set {
                this.dISEASEField = value;
                this.RaisePropertyChanged("DISEASE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string DOCTORNAME {
            get {
                return this.dOCTORNAMEField;
            }
            set {
                this.dOCTORNAMEField = value;
                this.RaisePropertyChanged("DOCTORNAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string PROFESSIONALRANKS {
            get {
                return this.pROFESSIONALRANKSField;
            }
            set {
                this.pROFESSIONALRANKSField = value;
                this.RaisePropertyChanged("PROFESSIONALRANKS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string MODELCONTENT {
            get {
                return this.mODELCONTENTField;
            }
            set {
                this.mODELCONTENTField = value;
                this.RaisePropertyChanged("MODELCONTENT");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.hospital.example/pro_sh_dis_templet_new")]
    public class pro_sh_dis_templet_new_ResponseRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pro_sh_dis_templet_new_Request", WrapperNamespace="http://ws.server.hospital.example/pro_sh_dis_templet_new", IsWrapped=true)]
    public class pro_sh_dis_templet_new_Request {
        
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hospital.example/pro_sh_dis_templet_new", Order=0)]
        public pro_sh_dis_templet_new_RequestRecord[] request;
        
        public pro_sh_dis_templet_new_Request() {
        }
        
        public pro_sh_dis_templet_new_Request(pro_sh_dis_templet_new_RequestRecord[] request) {
            this.request = request;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pro_sh_dis_templet_new_Response", WrapperNamespace="http://ws.server.hospital.example/pro_sh_dis_templet_new", IsWrapped=true)]
    public class pro_sh_dis_templet_new_Response {
        
        [System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hospital.example/pro_sh_dis_templet_new", Order=0)]
        public pro_sh_dis_templet_new_ResponseRecord[] response;
        
        public pro_sh_dis_templet_new_Response() {
        }
        
        public pro_sh_dis_templet_new_Response(pro_sh_dis_templet_new_ResponseRecord[] response) {
            this.response = response;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class pro_sh_dis_templet_newClient : System.ServiceModel.ClientBase<BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new>, BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new {
        
        public pro_sh_dis_templet_newClient() {
        }
        
        public pro_sh_dis_templet_newClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public pro_sh_dis_templet_newClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public pro_sh_dis_templet_newClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public pro_sh_dis_templet_newClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new_Response BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new.pro_sh_dis_templet_new(BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new_Request request) {
            return base.Channel.pro_sh_dis_templet_new(request);
        }
        
        public pro_sh_dis_templet_new_ResponseRecord[] pro_sh_dis_templet_new(pro_sh_dis_templet_new_RequestRecord[] request) {
            BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new_Request inValue = new BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new_Response retVal = ((BraveTra.Engine.Ser_SaveModul.pro_sh_dis_templet_new)(this)).pro_sh_dis_templet_new(inValue);
            return retVal.response;
        }
    }
}

namespace BraveTra.Engine.Ser_SearchLink {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.hospital.example/PRO_OR_SER_MANAGER_LINK")]
    public class PRO_OR_SER_MANAGER_LINK_RequestRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="PRO_OR_SER_MANAGER_LINK_Request", WrapperNamespace="http://ws.server.hospital.example/PRO_OR_SER_MANAGER_LINK", IsWrapped=true)]
    public class PRO_OR_SER_MANAGER_LINK_Request {
        
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hospital.example/PRO_OR_SER_MANAGER_LINK", Order=0)]
        public PRO_OR_SER_MANAGER_LINK_RequestRecord[] request;
        
        public PRO_OR_SER_MANAGER_LINK_Request() {
        }
        
        public PRO_OR_SER_MANAGER_LINK_Request(PRO_OR_SER_MANAGER_LINK_RequestRecord[] request) {
            this.request = request;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="PRO_OR_SER_MANAGER_LINK_Response", WrapperNamespace="http://ws.server.hospital.example/PRO_OR_SER_MANAGER_LINK", IsWrapped=true)]
    public class PRO_OR_SER_MANAGER_LINK_Response {
        
        [System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://ws.server.hospital.example/PRO_OR_SER_MANAGER_LINK", Order=0)]
        public PRO_OR_SER_MANAGER_LINK_ResponseRecord[] response;
        
        public PRO_OR_SER_MANAGER_LINK_Response() {
        }
        
        public PRO_OR_SER_MANAGER_LINK_Response(PRO_OR_SER_MANAGER_LINK_ResponseRecord[] response) {
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class PRO_OR_SER_MANAGER_LINKClient : System.ServiceModel.ClientBase<BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK>, BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK {
        
        public PRO_OR_SER_MANAGER_LINKClient() {
        }
        
        public PRO_OR_SER_MANAGER_LINKClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PRO_OR_SER_MANAGER_LINKClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PRO_OR_SER_MANAGER_LINKClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PRO_OR_SER_MANAGER_LINKClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK_Response BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK.PRO_OR_SER_MANAGER_LINK(BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK_Request request) {
            return base.Channel.PRO_OR_SER_MANAGER_LINK(request);
        }
        
        public PRO_OR_SER_MANAGER_LINK_ResponseRecord[] PRO_OR_SER_MANAGER_LINK(PRO_OR_SER_MANAGER_LINK_RequestRecord[] request) {
            BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK_Request inValue = new BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK_Response retVal = ((BraveTra.Engine.Ser_SearchLink.PRO_OR_SER_MANAGER_LINK)(this)).PRO_OR_SER_MANAGER_LINK(inValue);
            return retVal.response;
        }
    }
}
