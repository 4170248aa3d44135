namespace BraveTra.Engine.Ser_DelLink
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/PRO_OR_DEL_MANAGE_LINK", ConfigurationName="Ser_DelLink.PRO_OR_DEL_MANAGE_LINK")]
    public interface PRO_OR_DEL_MANAGE_LINK
    {
        [OperationContract(Action="urn:PRO_OR_DEL_MANAGE_LINK", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        PRO_OR_DEL_MANAGE_LINK_Response PRO_OR_DEL_MANAGE_LINK(PRO_OR_DEL_MANAGE_LINK_Request request);
    }
}
