/*
 * Declares the SOAP client contract for one operation and a reply record type that has no data
 * elements of its own. A call is serialized with XmlSerializer and sent with the urn action, and a
 * reply with any action is accepted.
 */
namespace BraveTra.Engine.Ser_SearchLink
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// ConfigurationName is the contract name that an endpoint entry in configuration must use to
    /// bind to this interface.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PRO_OR_SER_MANAGER_LINK", ConfigurationName="Ser_SearchLink.PRO_OR_SER_MANAGER_LINK")]
    public interface PRO_OR_SER_MANAGER_LINK
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PRO_OR_SER_MANAGER_LINK", ReplyAction="*")]
        PRO_OR_SER_MANAGER_LINK_Response PRO_OR_SER_MANAGER_LINK(PRO_OR_SER_MANAGER_LINK_Request request);
    }

    /// <summary>
    /// The record's namespace is hospital.example rather than the contract's, and reply elements
    /// must use it to be matched to this type.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://ws.server.hospital.example/PRO_OR_SER_MANAGER_LINK")]
    public class PRO_OR_SER_MANAGER_LINK_ResponseRecord : object, INotifyPropertyChanged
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
