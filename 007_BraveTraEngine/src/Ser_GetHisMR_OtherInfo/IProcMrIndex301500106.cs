using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace BraveTra.Engine.Ser_GetHisMR_OtherInfo
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.0.30319.18060")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500106")]
	public class PROC_MR_INDEX_301500106_RequestRecord : INotifyPropertyChanged
	{

		private string fACT_SNOField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public string FACT_SNO
		{
			get
			{
				return this.fACT_SNOField;
			}
			set
			{
				this.fACT_SNOField = value;
				this.RaisePropertyChanged("FACT_SNO");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public PROC_MR_INDEX_301500106_RequestRecord()
		{
		}
	}

	[GeneratedCode("System.Xml", "4.0.30319.18060")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[Serializable]
	[XmlType(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500106")]
	public class PROC_MR_INDEX_301500106_ResponseRecord : INotifyPropertyChanged
	{
		private string tUMOUR_STAGE_TField;
		private string tUMOUR_STAGE_NField;
		private string tUMOUR_STAGE_M_FIRSTField;
		private string tUMOUR_STAGE_M_SECONDField;
		private string bABY_APGAR_SCOREField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public string TUMOUR_STAGE_T
		{
			get
			{
				return this.tUMOUR_STAGE_TField;
			}
			set
			{
				this.tUMOUR_STAGE_TField = value;
				this.RaisePropertyChanged("TUMOUR_STAGE_T");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public string TUMOUR_STAGE_N
		{
			get
			{
				return this.tUMOUR_STAGE_NField;
			}
			set
			{
				this.tUMOUR_STAGE_NField = value;
				this.RaisePropertyChanged("TUMOUR_STAGE_N");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public string TUMOUR_STAGE_M_FIRST
		{
			get
			{
				return this.tUMOUR_STAGE_M_FIRSTField;
			}
			set
			{
				this.tUMOUR_STAGE_M_FIRSTField = value;
				this.RaisePropertyChanged("TUMOUR_STAGE_M_FIRST");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public string TUMOUR_STAGE_M_SECOND
		{
			get
			{
				return this.tUMOUR_STAGE_M_SECONDField;
			}
			set
			{
				this.tUMOUR_STAGE_M_SECONDField = value;
				this.RaisePropertyChanged("TUMOUR_STAGE_M_SECOND");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public string BABY_APGAR_SCORE
		{
			get
			{
				return this.bABY_APGAR_SCOREField;
			}
			set
			{
				this.bABY_APGAR_SCOREField = value;
				this.RaisePropertyChanged("BABY_APGAR_SCORE");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public PROC_MR_INDEX_301500106_ResponseRecord()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "PROC_MR_INDEX_301500106_Request", WrapperNamespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500106", IsWrapped = true)]
	public class PROC_MR_INDEX_301500106_Request
	{
		[MessageBodyMember(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500106", Order = 0)]
		[XmlElement("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PROC_MR_INDEX_301500106_RequestRecord[] request;

		public PROC_MR_INDEX_301500106_Request()
		{
		}

		public PROC_MR_INDEX_301500106_Request(PROC_MR_INDEX_301500106_RequestRecord[] request)
		{
			this.request = request;
		}
	}

	[MessageContract(WrapperName = "PROC_MR_INDEX_301500106_Response", WrapperNamespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500106", IsWrapped = true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class PROC_MR_INDEX_301500106_Response
	{

		[XmlElement("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[MessageBodyMember(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500106", Order = 0)]
		public PROC_MR_INDEX_301500106_ResponseRecord[] response;

		public PROC_MR_INDEX_301500106_Response()
		{
		}

		public PROC_MR_INDEX_301500106_Response(PROC_MR_INDEX_301500106_ResponseRecord[] response)
		{
			this.response = response;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class PROC_MR_INDEX_301500106Client : ClientBase<PROC_MR_INDEX_301500106>, PROC_MR_INDEX_301500106
	{

		public PROC_MR_INDEX_301500106Client()
		{
		}

		public PROC_MR_INDEX_301500106Client(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}

		public PROC_MR_INDEX_301500106Client(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public PROC_MR_INDEX_301500106Client(string endpointConfigurationName, EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public PROC_MR_INDEX_301500106Client(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		PROC_MR_INDEX_301500106_Response PROC_MR_INDEX_301500106.PROC_MR_INDEX_301500106(PROC_MR_INDEX_301500106_Request request)
		{
			return base.Channel.PROC_MR_INDEX_301500106(request);
		}

		public PROC_MR_INDEX_301500106_ResponseRecord[] PROC_MR_INDEX_301500106(PROC_MR_INDEX_301500106_RequestRecord[] request)
		{
			PROC_MR_INDEX_301500106_Request inValue = new PROC_MR_INDEX_301500106_Request();
			inValue.request = request;
			PROC_MR_INDEX_301500106_Response retVal = ((PROC_MR_INDEX_301500106)(this)).PROC_MR_INDEX_301500106(inValue);
			return retVal.response;
		}
	}
}
