namespace BraveTra.Engine.Ser_EMRGetInRecordFor24
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/proc_emr_get_in_record_24", ConfigurationName="Ser_EMRGetInRecordFor24.proc_emr_get_in_record_24")]
    public interface proc_emr_get_in_record_24
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_in_record_24", ReplyAction="*")]
        proc_emr_get_in_record_24_Response proc_emr_get_in_record_24(proc_emr_get_in_record_24_Request request);
    }
}
