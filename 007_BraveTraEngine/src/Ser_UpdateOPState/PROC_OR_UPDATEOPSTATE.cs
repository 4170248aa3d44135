/*
 * Declares the client contract for one SOAP operation formatted with XmlSerializer, plus two
 * record types that hold no fields and offer only property-change notification through a protected
 * raise method.
 */
namespace BraveTra.Engine.Ser_UpdateOPState
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_UPDATEOPSTATE", ConfigurationName="Ser_UpdateOPState.PROC_OR_UPDATEOPSTATE")]
    public interface PROC_OR_UPDATEOPSTATE
    {
        /// <summary>
        /// Requests carry this SOAP action; ReplyAction "*" accepts a reply with any action, and
        /// faults are read through XmlSerializer.
        /// </summary>
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_UPDATEOPSTATE", ReplyAction="*")]
        PROC_OR_UPDATEOPSTATE_Response PROC_OR_UPDATEOPSTATE(PROC_OR_UPDATEOPSTATE_Request request);
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.himap.com/PROC_OR_UPDATEOPSTATE")]
    public class PROC_OR_UPDATEOPSTATE_RequestRecord : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Derived types can call this after changing state; the local copy keeps a concurrent
        /// unsubscribe from nulling the delegate between check and call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://ws.server.himap.com/PROC_OR_UPDATEOPSTATE")]
    public class PROC_OR_UPDATEOPSTATE_ResponseRecord : object, INotifyPropertyChanged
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
