namespace BraveTra.Engine.Ser_EMRGetDiscussCases
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/proc_emr_get_discuss_cases", ConfigurationName="Ser_EMRGetDiscussCases.proc_emr_get_discuss_cases")]
    public interface proc_emr_get_discuss_cases
    {
        [OperationContract(Action="urn:proc_emr_get_discuss_cases", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        proc_emr_get_discuss_cases_Response proc_emr_get_discuss_cases(proc_emr_get_discuss_cases_Request request);
    }
}
