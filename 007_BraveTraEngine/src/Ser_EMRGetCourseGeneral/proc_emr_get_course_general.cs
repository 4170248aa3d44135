/*
 * Declares a WCF service contract with a single operation. SupportFaults on the XmlSerializer
 * format makes XmlSerializer also handle the fault messages for this operation.
 */
namespace BraveTra.Engine.Ser_EMRGetCourseGeneral
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_course_general", ConfigurationName="Ser_EMRGetCourseGeneral.proc_emr_get_course_general"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_course_general
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:proc_emr_get_course_general", ReplyAction="*")]
        proc_emr_get_course_general_Response proc_emr_get_course_general(proc_emr_get_course_general_Request request);
    }
}
