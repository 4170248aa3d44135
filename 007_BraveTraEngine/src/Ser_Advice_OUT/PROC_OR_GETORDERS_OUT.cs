/*
 * Describes a request-response SOAP operation for a WCF client. The ConfigurationName ties the
 * contract to the endpoint entry of that name in the application configuration.
 */
namespace BraveTra.Engine.Ser_Advice_OUT
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/PROC_OR_GETORDERS_OUT", ConfigurationName="Ser_Advice_OUT.PROC_OR_GETORDERS_OUT"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PROC_OR_GETORDERS_OUT
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_GETORDERS_OUT", ReplyAction="*")]
        PROC_OR_GETORDERS_OUT_Response PROC_OR_GETORDERS_OUT(PROC_OR_GETORDERS_OUT_Request request);
    }
}
