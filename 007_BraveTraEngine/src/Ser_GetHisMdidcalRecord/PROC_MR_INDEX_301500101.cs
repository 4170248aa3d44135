/*
 * Declares the WCF contract for PROC_MR_INDEX_301500101 and the request record it sends. The
 * record holds one FACT_SNO string, serialized by XmlSerializer as an unqualified element.
 */
namespace BraveTra.Engine.Ser_GetHisMdidcalRecord
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_MR_INDEX_301500101", ConfigurationName="Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101")]
    public interface PROC_MR_INDEX_301500101
    {
        /// <summary>
        /// ReplyAction "*" accepts a reply with any action, and SupportFaults lets XmlSerializer
        /// read faults too.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_MR_INDEX_301500101", ReplyAction="*")]
        PROC_MR_INDEX_301500101_Response PROC_MR_INDEX_301500101(PROC_MR_INDEX_301500101_Request request);
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500101")]
    public class PROC_MR_INDEX_301500101_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        /// <summary>
        /// Order 0 places FACT_SNO as the first and only child element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Raises PropertyChanged on every assignment, even when the value does not change.
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes a local copy of the delegate, so concurrent unsubscription cannot null it after
        /// the check.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
