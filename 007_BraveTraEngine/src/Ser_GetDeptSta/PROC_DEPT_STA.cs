/*
 * Declares the client-side WCF contract for a SOAP operation with XmlSerializer formatting: the
 * wrapped request and wrapped response each carry an array of records, and neither record type
 * declares a data member. Each array entry is written as, or read from, one empty unqualified
 * element inside the wrapper, so on the client the response amounts to a count of records.
 */
namespace BraveTra.Engine.Ser_GetDeptSta
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_DEPT_STA", ConfigurationName="Ser_GetDeptSta.PROC_DEPT_STA")]
    public interface PROC_DEPT_STA
    {
        /// <summary>
        /// The Action is sent as the SOAP action; ReplyAction "*" lets any reply action through,
        /// and faults are also read with XmlSerializer.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_DEPT_STA", ReplyAction="*")]
        PROC_DEPT_STA_Response PROC_DEPT_STA(PROC_DEPT_STA_Request request);
    }

    [MessageContract(WrapperName="PROC_DEPT_STA_Request", WrapperNamespace="http://ws.server.example/PROC_DEPT_STA", IsWrapped=true)]
    public class PROC_DEPT_STA_Request
    {
        /// <summary>
        /// Each entry becomes an unqualified request element directly under the wrapper, with no
        /// array container; a null array sends none.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_DEPT_STA", Order=0)]
        [XmlElement("request", Form=XmlSchemaForm.Unqualified)]
        public PROC_DEPT_STA_RequestRecord[] request;

        public PROC_DEPT_STA_Request() {
        }

        public PROC_DEPT_STA_Request(PROC_DEPT_STA_RequestRecord[] request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="PROC_DEPT_STA_Response", WrapperNamespace="http://ws.server.example/PROC_DEPT_STA", IsWrapped=true)]
    public class PROC_DEPT_STA_Response
    {
        [MessageBodyMember(Namespace="http://ws.server.example/PROC_DEPT_STA", Order=0)]
        [XmlElement("response", Form=XmlSchemaForm.Unqualified)]
        public PROC_DEPT_STA_ResponseRecord[] response;

        public PROC_DEPT_STA_Response() {
        }

        public PROC_DEPT_STA_Response(PROC_DEPT_STA_ResponseRecord[] response) {
            this.response = response;
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_DEPT_STA")]
    public class PROC_DEPT_STA_RequestRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.example/PROC_DEPT_STA")]
    public class PROC_DEPT_STA_ResponseRecord : object, INotifyPropertyChanged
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
