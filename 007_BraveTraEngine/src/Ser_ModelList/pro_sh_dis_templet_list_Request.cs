namespace BraveTra.Engine.Ser_ModelList
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="pro_sh_dis_templet_list_Request", WrapperNamespace="http://ws.server.norteza.com/pro_sh_dis_templet_list", IsWrapped=true)]
	public class pro_sh_dis_templet_list_Request {

		/// <remarks/>
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.norteza.com/pro_sh_dis_templet_list", Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public pro_sh_dis_templet_list_RequestRecord[] request;
		
		public pro_sh_dis_templet_list_Request() {
		}
		
		public pro_sh_dis_templet_list_Request(pro_sh_dis_templet_list_RequestRecord[] request) {
			this.request = request;
		}
	}
}
