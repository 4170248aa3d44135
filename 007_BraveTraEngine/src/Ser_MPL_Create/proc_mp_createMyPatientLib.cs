/*
 * Declares a WCF SOAP contract for one operation whose request carries an array of records with
 * six string fields: mpl_name, mpl_pid, mpl_lvl, mpl_commonality, mpl_account_id and mpl_dept. The
 * response is an array of records. A channel built from the interface places the records under a
 * proc_mp_createMyPatientLib_Request wrapper in the contract namespace. Each record element and
 * field element is written unqualified. Record setters store the value and then raise
 * PropertyChanged with the property's name.
 */
namespace BraveTra.Engine.Ser_MPL_Create
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_mp_createMyPatientLib", ConfigurationName="Ser_MPL_Create.proc_mp_createMyPatientLib")]
    public interface proc_mp_createMyPatientLib
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_mp_createMyPatientLib", ReplyAction="*")]
        proc_mp_createMyPatientLib_Response proc_mp_createMyPatientLib(proc_mp_createMyPatientLib_Request request);
    }

    /// <summary>
    /// IsWrapped makes the body a single element named by WrapperName in WrapperNamespace, with the
    /// "request" elements as its children; the server has to expect exactly this name and
    /// namespace.
    /// </summary>
    [MessageContract(WrapperName="proc_mp_createMyPatientLib_Request", WrapperNamespace="http://ws.server.example/proc_mp_createMyPatientLib", IsWrapped=true)]
    public class proc_mp_createMyPatientLib_Request
    {
        /// <summary>
        /// MessageBodyMember places the array in the body rather than in a SOAP header; Order 0 is
        /// its position inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mp_createMyPatientLib", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_mp_createMyPatientLib_RequestRecord[] request;

        public proc_mp_createMyPatientLib_Request() {
        }

        public proc_mp_createMyPatientLib_Request(proc_mp_createMyPatientLib_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_mp_createMyPatientLib_Response", WrapperNamespace="http://ws.server.example/proc_mp_createMyPatientLib", IsWrapped=true)]
    public class proc_mp_createMyPatientLib_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_mp_createMyPatientLib", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_mp_createMyPatientLib_ResponseRecord[] response;

        public proc_mp_createMyPatientLib_Response() {
        }

        public proc_mp_createMyPatientLib_Response(proc_mp_createMyPatientLib_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mp_createMyPatientLib")]
    public class proc_mp_createMyPatientLib_RequestRecord : object, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the six properties below; all are strings, so no value is converted
        /// or validated before it is sent.
        /// </summary>
        private string mpl_nameField;
        private string mpl_pidField;
        private string mpl_lvlField;
        private string mpl_commonalityField;
        private string mpl_account_idField;
        private string mpl_deptField;

        /// <summary>
        /// Orders 0 to 5 fix the element sequence as name, pid, lvl, commonality, account_id, dept;
        /// a new member must also get an Order, or XmlSerializer rejects the type.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string mpl_name {
            get { return this.mpl_nameField; }
            set { this.mpl_nameField = value; this.RaisePropertyChanged("mpl_name"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string mpl_pid {
            get { return this.mpl_pidField; }
            set { this.mpl_pidField = value; this.RaisePropertyChanged("mpl_pid"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string mpl_lvl {
            get { return this.mpl_lvlField; }
            set { this.mpl_lvlField = value; this.RaisePropertyChanged("mpl_lvl"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string mpl_commonality {
            get { return this.mpl_commonalityField; }
            set { this.mpl_commonalityField = value; this.RaisePropertyChanged("mpl_commonality"); }
        }

        /// <summary>
        /// mpl_account_id is sent as whatever text the caller set; a null value makes XmlSerializer
        /// omit the element rather than send an empty one.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string mpl_account_id {
            get { return this.mpl_account_idField; }
            set { this.mpl_account_idField = value; this.RaisePropertyChanged("mpl_account_id"); }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string mpl_dept {
            get { return this.mpl_deptField; }
            set { this.mpl_deptField = value; this.RaisePropertyChanged("mpl_dept"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate keeps the null check and the invocation on the same
        /// handler list, even if subscribers change concurrently.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_mp_createMyPatientLib")]
    public class proc_mp_createMyPatientLib_ResponseRecord : object, INotifyPropertyChanged
    {

        /// <summary>
        /// With no members, each "response" element in the reply becomes an empty object, so
        /// callers can count response records but not read fields from them.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
