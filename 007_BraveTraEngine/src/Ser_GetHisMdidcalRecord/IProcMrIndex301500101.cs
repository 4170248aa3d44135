using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace BraveTra.Engine.Ser_GetHisMdidcalRecord
{
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "PROC_MR_INDEX_301500101_Request", WrapperNamespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500101", IsWrapped = true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class PROC_MR_INDEX_301500101_Request
	{
		[XmlElement("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[MessageBodyMember(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500101", Order = 0)]
		public PROC_MR_INDEX_301500101_RequestRecord[] request;

		public PROC_MR_INDEX_301500101_Request()
		{
		}

		public PROC_MR_INDEX_301500101_Request(PROC_MR_INDEX_301500101_RequestRecord[] request)
		{
			this.request = request;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "PROC_MR_INDEX_301500101_Response", WrapperNamespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500101", IsWrapped = true)]
	public class PROC_MR_INDEX_301500101_Response
	{
		[XmlElement("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[MessageBodyMember(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500101", Order = 0)]
		public PROC_MR_INDEX_301500101_ResponseRecord[] response;

		public PROC_MR_INDEX_301500101_Response()
		{
		}

		public PROC_MR_INDEX_301500101_Response(PROC_MR_INDEX_301500101_ResponseRecord[] response)
		{
			this.response = response;
		}
	}

	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class PROC_MR_INDEX_301500101Client : ClientBase<PROC_MR_INDEX_301500101>, PROC_MR_INDEX_301500101
	{

		public PROC_MR_INDEX_301500101Client()
		{
		}

		public PROC_MR_INDEX_301500101Client(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}

		public PROC_MR_INDEX_301500101Client(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public PROC_MR_INDEX_301500101Client(string endpointConfigurationName, EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public PROC_MR_INDEX_301500101Client(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		PROC_MR_INDEX_301500101_Response PROC_MR_INDEX_301500101.PROC_MR_INDEX_301500101(PROC_MR_INDEX_301500101_Request request)
		{
			return base.Channel.PROC_MR_INDEX_301500101(request);
		}

		public PROC_MR_INDEX_301500101_ResponseRecord[] PROC_MR_INDEX_301500101(PROC_MR_INDEX_301500101_RequestRecord[] request)
		{
			PROC_MR_INDEX_301500101_Request inValue = new PROC_MR_INDEX_301500101_Request();
			inValue.request = request;
			PROC_MR_INDEX_301500101_Response retVal = ((PROC_MR_INDEX_301500101)(this)).PROC_MR_INDEX_301500101(inValue);
			return retVal.response;
		}
	}
}
