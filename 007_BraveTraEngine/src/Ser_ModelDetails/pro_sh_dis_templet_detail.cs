namespace BraveTra.Engine.Ser_ModelDetails
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.ServiceContractAttribute()]
	public interface pro_sh_dis_templet_detail {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.server.norteza.com/pro_sh_dis_templet_detail", ReplyAction="http://ws.server.norteza.com/pro_sh_dis_templet_detail")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		pro_sh_dis_templet_detail_Response pro_sh_dis_templet_detail(pro_sh_dis_templet_detail_Request request);
	}
}
