namespace BraveTra.Engine.Ser_EMRGetDiscussPreoper
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/proc_emr_get_discuss_preoper", ConfigurationName="Ser_EMRGetDiscussPreoper.proc_emr_get_discuss_preoper")]
    public interface proc_emr_get_discuss_preoper
    {
        [OperationContract(Action="urn:proc_emr_get_discuss_preoper", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        proc_emr_get_discuss_preoper_Response proc_emr_get_discuss_preoper(proc_emr_get_discuss_preoper_Request request);
    }
}
