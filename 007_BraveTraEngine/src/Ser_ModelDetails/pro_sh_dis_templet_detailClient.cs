namespace BraveTra.Engine.Ser_ModelDetails
{
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class pro_sh_dis_templet_detailClient : System.ServiceModel.ClientBase<pro_sh_dis_templet_detail>, pro_sh_dis_templet_detail {
        
        /// <remarks/>
        public pro_sh_dis_templet_detailClient() {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_detailClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_detailClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_detailClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_detailClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pro_sh_dis_templet_detail_Response pro_sh_dis_templet_detail.pro_sh_dis_templet_detail(pro_sh_dis_templet_detail_Request request) {
            return base.Channel.pro_sh_dis_templet_detail(request);
        }
        
        /// <remarks/>
        public pro_sh_dis_templet_detail_ResponseRecord[] pro_sh_dis_templet_detail(pro_sh_dis_templet_detail_RequestRecord[] request) {
            pro_sh_dis_templet_detail_Request inValue = new pro_sh_dis_templet_detail_Request();
            inValue.request = request;
            pro_sh_dis_templet_detail_Response retVal = ((pro_sh_dis_templet_detail)(this)).pro_sh_dis_templet_detail(inValue);
            return retVal.response;
        }
    }
}
