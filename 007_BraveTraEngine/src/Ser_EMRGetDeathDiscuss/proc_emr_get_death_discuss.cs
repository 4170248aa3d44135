namespace BraveTra.Engine.Ser_EMRGetDeathDiscuss
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/proc_emr_get_death_discuss", ConfigurationName="Ser_EMRGetDeathDiscuss.proc_emr_get_death_discuss")]
    public interface proc_emr_get_death_discuss
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_death_discuss", ReplyAction="*")]
        proc_emr_get_death_discuss_Response proc_emr_get_death_discuss(proc_emr_get_death_discuss_Request request);
    }
}
