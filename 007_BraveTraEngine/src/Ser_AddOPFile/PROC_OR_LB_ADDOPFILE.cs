namespace BraveTra.Engine.Ser_AddOPFile
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/PROC_OR_LB_ADDOPFILE", ConfigurationName="Ser_AddOPFile.PROC_OR_LB_ADDOPFILE")]
    public interface PROC_OR_LB_ADDOPFILE
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:PROC_OR_LB_ADDOPFILE", ReplyAction="*")]
        PROC_OR_LB_ADDOPFILE_Response PROC_OR_LB_ADDOPFILE(PROC_OR_LB_ADDOPFILE_Request request);
    }
}
