/*
 * Declares a one-operation WCF service contract whose messages are serialized by XmlSerializer
 * instead of the default data contract serializer, with fault support switched on.
 */
namespace BraveTra.Engine.Ser_AddOPInfo
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_ADDOPINFO", ConfigurationName="Ser_AddOPInfo.PROC_OR_ADDOPINFO"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PROC_OR_ADDOPINFO
    {
        [OperationContract(Action="urn:PROC_OR_ADDOPINFO", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        PROC_OR_ADDOPINFO_Response PROC_OR_ADDOPINFO(PROC_OR_ADDOPINFO_Request request);
    }
}
