/*
 * Defines the client-side SOAP contract for an outpatient-list call and the record type that
 * carries its query fields. A WCF proxy built from the interface sends a request record's five
 * strings through XmlSerializer as unqualified child elements in Order sequence, and maps the
 * reply onto response records. Setting a record property stores the value and then notifies
 * PropertyChanged listeners.
 */
namespace BraveTra.Engine.Ser_GetPatient_OUT
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A client endpoint in the application configuration binds to this contract by the
    /// ConfigurationName value, so changing it means changing that configuration too.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETOUTPATIENTLIST", ConfigurationName="Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST")]
    public interface PROC_OR_GETOUTPATIENTLIST
    {
        /// <summary>
        /// XmlSerializerFormat sends the message through XmlSerializer, which honours the
        /// XmlElement attributes on the records. SupportFaults makes declared faults go through
        /// XmlSerializer as well. Each call sends the urn value as its SOAP action, and ReplyAction
        /// "*" accepts a reply carrying any action.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETOUTPATIENTLIST", ReplyAction="*")]
        PROC_OR_GETOUTPATIENTLIST_Response PROC_OR_GETOUTPATIENTLIST(PROC_OR_GETOUTPATIENTLIST_Request request);
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.hospital-gateway.example/PROC_OR_GETOUTPATIENTLIST")]
    public class PROC_OR_GETOUTPATIENTLIST_RequestRecord : object, INotifyPropertyChanged
    {
        private string eDATEField;
        private string sDATEField;
        private string nAMEField;
        private string iDField;
        private string tYPEField;

        /// <summary>
        /// The Order values fix the wire sequence as EDATE, SDATE, NAME, ID, TYPE. XmlSerializer
        /// rejects a type where only some members set Order, so a new property needs the next
        /// number. The dates stay plain strings and are not checked here.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string EDATE {
            get { return this.eDATEField; }
            set { this.eDATEField = value; this.RaisePropertyChanged("EDATE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string SDATE {
            get { return this.sDATEField; }
            set { this.sDATEField = value; this.RaisePropertyChanged("SDATE"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string NAME {
            get { return this.nAMEField; }
            set { this.nAMEField = value; this.RaisePropertyChanged("NAME"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string ID {
            get { return this.iDField; }
            set { this.iDField = value; this.RaisePropertyChanged("ID"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string TYPE {
            get { return this.tYPEField; }
            set { this.tYPEField = value; this.RaisePropertyChanged("TYPE"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local before the null check, so a listener removed on another
        /// thread in between cannot cause a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.hospital-gateway.example/PROC_OR_GETOUTPATIENTLIST")]
    public class PROC_OR_GETOUTPATIENTLIST_ResponseRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
