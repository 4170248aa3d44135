namespace BraveTra.Engine.Ser_DelLink_All
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Configuration name uses Ser_DelLink_All, so the endpoint entry must carry that name, not the
    /// folder name.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_DEL_MANAGE_LINK_ALL", ConfigurationName="Ser_DelLink_All.PROC_OR_DEL_MANAGE_LINK_ALL"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PROC_OR_DEL_MANAGE_LINK_ALL
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_DEL_MANAGE_LINK_ALL", ReplyAction="*")]
        PROC_OR_DEL_MANAGE_LINK_ALL_Response PROC_OR_DEL_MANAGE_LINK_ALL(PROC_OR_DEL_MANAGE_LINK_ALL_Request request);
    }
}
