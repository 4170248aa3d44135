/*
 * Defines the WCF message contracts for proc_emr_get_course_after_oper. The request message wraps
 * an array of records, and each record holds a single FACT_SNO string. The reply wraps an array of
 * response records that expose no data properties. Each message class holds nothing beyond its one
 * array field, which either constructor leaves null or sets directly.
 */
namespace BraveTra.Engine.Ser_EMRGetCourseAfterOper
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="proc_emr_get_course_after_oper_Request", WrapperNamespace="http://ws.server.example/proc_emr_get_course_after_oper", IsWrapped=true)]
    public class proc_emr_get_course_after_oper_Request
    {
        /// <summary>
        /// When XmlSerializer handles this member, each array item becomes a sibling unqualified
        /// request element with no enclosing array element, so a null array and an empty array look
        /// the same on the wire.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_course_after_oper", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_course_after_oper_RequestRecord[] request;

        public proc_emr_get_course_after_oper_Request() {
        }

        /// <summary>
        /// Assigns the caller's array without copying it, so the caller and the message share one
        /// array.
        /// </summary>
        public proc_emr_get_course_after_oper_Request(proc_emr_get_course_after_oper_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="proc_emr_get_course_after_oper_Response", WrapperNamespace="http://ws.server.example/proc_emr_get_course_after_oper", IsWrapped=true)]
    public class proc_emr_get_course_after_oper_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/proc_emr_get_course_after_oper", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public proc_emr_get_course_after_oper_ResponseRecord[] response;

        public proc_emr_get_course_after_oper_Response() {
        }

        public proc_emr_get_course_after_oper_Response(proc_emr_get_course_after_oper_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_course_after_oper")]
    public class proc_emr_get_course_after_oper_RequestRecord : object, INotifyPropertyChanged
    {
        private string fACT_SNOField;

        /// <summary>
        /// FACT_SNO is emitted unqualified as the first child, and it is omitted when the value is
        /// null.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FACT_SNO {
            get { return this.fACT_SNOField; }
            // Raises PropertyChanged after storing the value, whether or not the value actually
            // changed.
            set { this.fACT_SNOField = value; this.RaisePropertyChanged("FACT_SNO"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // Taking a local copy of the delegate prevents a race where another thread removes the
            // last handler after the null check.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Declares no serializable members, so response elements deserialize to empty objects whose
    /// only use is their count.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.example/proc_emr_get_course_after_oper")]
    public class proc_emr_get_course_after_oper_ResponseRecord : object, INotifyPropertyChanged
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
