/*
 * Defines the client WCF contract for a single SOAP call. A wrapped request goes out with its
 * Action header set to the urn value, and a reply with any action is accepted as the wrapped
 * response.
 */
namespace BraveTra.Engine.Ser_AddLink
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PRO_OR_ADD_MANAGE_LINK", ConfigurationName="Ser_AddLink.PRO_OR_ADD_MANAGE_LINK"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PRO_OR_ADD_MANAGE_LINK
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PRO_OR_ADD_MANAGE_LINK", ReplyAction="*")]
        PRO_OR_ADD_MANAGE_LINK_Response PRO_OR_ADD_MANAGE_LINK(PRO_OR_ADD_MANAGE_LINK_Request request);
    }
}
