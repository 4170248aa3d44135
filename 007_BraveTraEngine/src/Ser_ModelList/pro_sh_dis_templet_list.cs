namespace BraveTra.Engine.Ser_ModelList
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.ServiceContractAttribute()]
	public interface pro_sh_dis_templet_list {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.server.norteza.com/pro_sh_dis_templet_list", ReplyAction="http://ws.server.norteza.com/pro_sh_dis_templet_list")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		pro_sh_dis_templet_list_Response pro_sh_dis_templet_list(pro_sh_dis_templet_list_Request request);
	}
}
