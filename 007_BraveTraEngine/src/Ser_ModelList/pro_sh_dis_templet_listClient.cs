namespace BraveTra.Engine.Ser_ModelList
{
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class pro_sh_dis_templet_listClient : System.ServiceModel.ClientBase<pro_sh_dis_templet_list>, pro_sh_dis_templet_list {
        
        /// <remarks/>
        public pro_sh_dis_templet_listClient() {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_listClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_listClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_listClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_listClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pro_sh_dis_templet_list_Response pro_sh_dis_templet_list.pro_sh_dis_templet_list(pro_sh_dis_templet_list_Request request) {
            return base.Channel.pro_sh_dis_templet_list(request);
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_list_ResponseRecord[] pro_sh_dis_templet_list(pro_sh_dis_templet_list_RequestRecord[] request) {
            pro_sh_dis_templet_list_Request inValue = new pro_sh_dis_templet_list_Request();
            inValue.request = request;
            pro_sh_dis_templet_list_Response retVal = ((pro_sh_dis_templet_list)(this)).pro_sh_dis_templet_list(inValue);
            return retVal.response;
        }
    }
}
