using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace BraveTra.Engine.Ser_GetHisMR_BabyInfo
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.0.30319.18060")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500105")]
	public class PROC_MR_INDEX_301500105_RequestRecord : INotifyPropertyChanged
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

		public PROC_MR_INDEX_301500105_RequestRecord()
		{
		}
	}

	[GeneratedCode("System.Xml", "4.0.30319.18060")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[Serializable]
	[XmlType(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500105")]
	public class PROC_MR_INDEX_301500105_ResponseRecord : INotifyPropertyChanged
	{

		private string bABY_IDField;

		private string bABY_SNOField;

		private string bABY_SEXField;

		private string bABY_WEIGHTField;

		private string bORN_RESULT_CODEField;

		private string bORN_RESULT_NAMEField;

		private string bABY_VEST_CODEField;

		private string bABY_VEST_NAMEField;

		private string iNFECT_TIMESField;

		private string iNFECT_ICD10Field;

		private string iNFECT_NAMEField;

		private string sALVAGE_TIMESField;

		private string sALVAGE_SUCC_TIMESField;

		private string bABY_BREATHField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public string BABY_ID
		{
			get
			{
				return this.bABY_IDField;
			}
			set
			{
				this.bABY_IDField = value;
				this.RaisePropertyChanged("BABY_ID");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public string BABY_SNO
		{
			get
			{
				return this.bABY_SNOField;
			}
			set
			{
				this.bABY_SNOField = value;
				this.RaisePropertyChanged("BABY_SNO");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public string BABY_SEX
		{
			get
			{
				return this.bABY_SEXField;
			}
			set
			{
				this.bABY_SEXField = value;
				this.RaisePropertyChanged("BABY_SEX");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public string BABY_WEIGHT
		{
			get
			{
				return this.bABY_WEIGHTField;
			}
			set
			{
				this.bABY_WEIGHTField = value;
				this.RaisePropertyChanged("BABY_WEIGHT");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public string BORN_RESULT_CODE
		{
			get
			{
				return this.bORN_RESULT_CODEField;
			}
			set
			{
				this.bORN_RESULT_CODEField = value;
				this.RaisePropertyChanged("BORN_RESULT_CODE");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public string BORN_RESULT_NAME
		{
			get
			{
				return this.bORN_RESULT_NAMEField;
			}
			set
			{
				this.bORN_RESULT_NAMEField = value;
				this.RaisePropertyChanged("BORN_RESULT_NAME");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
		public string BABY_VEST_CODE
		{
			get
			{
				return this.bABY_VEST_CODEField;
			}
			set
			{
				this.bABY_VEST_CODEField = value;
				this.RaisePropertyChanged("BABY_VEST_CODE");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
		public string BABY_VEST_NAME
		{
			get
			{
				return this.bABY_VEST_NAMEField;
			}
			set
			{
				this.bABY_VEST_NAMEField = value;
				this.RaisePropertyChanged("BABY_VEST_NAME");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
		public string INFECT_TIMES
		{
			get
			{
				return this.iNFECT_TIMESField;
			}
			set
			{
				this.iNFECT_TIMESField = value;
				this.RaisePropertyChanged("INFECT_TIMES");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 9)]
		public string INFECT_ICD10
		{
			get
			{
				return this.iNFECT_ICD10Field;
			}
			set
			{
				this.iNFECT_ICD10Field = value;
				this.RaisePropertyChanged("INFECT_ICD10");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 10)]
		public string INFECT_NAME
		{
			get
			{
				return this.iNFECT_NAMEField;
			}
			set
			{
				this.iNFECT_NAMEField = value;
				this.RaisePropertyChanged("INFECT_NAME");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 11)]
		public string SALVAGE_TIMES
		{
			get
			{
				return this.sALVAGE_TIMESField;
			}
			set
			{
				this.sALVAGE_TIMESField = value;
				this.RaisePropertyChanged("SALVAGE_TIMES");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 12)]
		public string SALVAGE_SUCC_TIMES
		{
			get
			{
				return this.sALVAGE_SUCC_TIMESField;
			}
			set
			{
				this.sALVAGE_SUCC_TIMESField = value;
				this.RaisePropertyChanged("SALVAGE_SUCC_TIMES");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 13)]
		public string BABY_BREATH
		{
			get
			{
				return this.bABY_BREATHField;
			}
			set
			{
				this.bABY_BREATHField = value;
				this.RaisePropertyChanged("BABY_BREATH");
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

		public PROC_MR_INDEX_301500105_ResponseRecord()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "PROC_MR_INDEX_301500105_Request", WrapperNamespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500105", IsWrapped = true)]
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class PROC_MR_INDEX_301500105_Request
	{
		[MessageBodyMember(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500105", Order = 0)]
		[XmlElement("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PROC_MR_INDEX_301500105_RequestRecord[] request;

		public PROC_MR_INDEX_301500105_Request()
		{
		}

		public PROC_MR_INDEX_301500105_Request(PROC_MR_INDEX_301500105_RequestRecord[] request)
		{
			this.request = request;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "PROC_MR_INDEX_301500105_Response", WrapperNamespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500105", IsWrapped = true)]
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class PROC_MR_INDEX_301500105_Response
	{

		[XmlElement("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[MessageBodyMember(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500105", Order = 0)]
		public PROC_MR_INDEX_301500105_ResponseRecord[] response;

		public PROC_MR_INDEX_301500105_Response()
		{
		}

		public PROC_MR_INDEX_301500105_Response(PROC_MR_INDEX_301500105_ResponseRecord[] response)
		{
			this.response = response;
		}
	}

	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class PROC_MR_INDEX_301500105Client : ClientBase<PROC_MR_INDEX_301500105>, PROC_MR_INDEX_301500105
	{

		public PROC_MR_INDEX_301500105Client()
		{
		}

		public PROC_MR_INDEX_301500105Client(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}

		public PROC_MR_INDEX_301500105Client(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public PROC_MR_INDEX_301500105Client(string endpointConfigurationName, EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public PROC_MR_INDEX_301500105Client(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		PROC_MR_INDEX_301500105_Response PROC_MR_INDEX_301500105.PROC_MR_INDEX_301500105(PROC_MR_INDEX_301500105_Request request)
		{
			return base.Channel.PROC_MR_INDEX_301500105(request);
		}

		public PROC_MR_INDEX_301500105_ResponseRecord[] PROC_MR_INDEX_301500105(PROC_MR_INDEX_301500105_RequestRecord[] request)
		{
			PROC_MR_INDEX_301500105_Request inValue = new PROC_MR_INDEX_301500105_Request();
			inValue.request = request;
			PROC_MR_INDEX_301500105_Response retVal = ((PROC_MR_INDEX_301500105)(this)).PROC_MR_INDEX_301500105(inValue);
			return retVal.response;
		}
	}
}
