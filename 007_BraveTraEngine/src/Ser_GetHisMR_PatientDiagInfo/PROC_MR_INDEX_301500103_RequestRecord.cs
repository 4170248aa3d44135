using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo
{
	[Serializable]
	[XmlType(Namespace = "http://ws.server.himap.com/PROC_MR_INDEX_301500103")]
	[GeneratedCode("System.Xml", "4.0.30319.18060")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	public class PROC_MR_INDEX_301500103_RequestRecord : INotifyPropertyChanged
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

		public PROC_MR_INDEX_301500103_RequestRecord()
		{
		}
	}
}
