namespace BraveTra.Engine.Ser_EMRGetDeath
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/proc_emr_get_death", ConfigurationName="Ser_EMRGetDeath.proc_emr_get_death")]
    public interface proc_emr_get_death
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_death", ReplyAction="*")]
        proc_emr_get_death_Response proc_emr_get_death(proc_emr_get_death_Request request);
    }
}
