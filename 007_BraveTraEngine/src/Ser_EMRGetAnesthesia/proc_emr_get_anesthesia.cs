namespace BraveTra.Engine.Ser_EMRGetAnesthesia
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/proc_emr_get_anesthesia", ConfigurationName="Ser_EMRGetAnesthesia.proc_emr_get_anesthesia")]
    public interface proc_emr_get_anesthesia
    {
        [OperationContract(Action="urn:proc_emr_get_anesthesia", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        proc_emr_get_anesthesia_Response proc_emr_get_anesthesia(proc_emr_get_anesthesia_Request request);
    }
}
