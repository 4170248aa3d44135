namespace BraveTra.Engine.Ser_EMRGetExamSheet
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(Namespace="http://ws.server.example/proc_emr_get_exam_sheet", ConfigurationName="Ser_EMRGetExamSheet.proc_emr_get_exam_sheet")]
    public interface proc_emr_get_exam_sheet
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_exam_sheet", ReplyAction="*")]
        proc_emr_get_exam_sheet_Response proc_emr_get_exam_sheet(proc_emr_get_exam_sheet_Request request);
    }
}
