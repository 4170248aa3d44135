/*
 * Gives a WCF proxy the shape of one SOAP operation. The request wrapper is serialized with
 * XmlSerializer and sent under the urn action, and the response wrapper is read back whatever its
 * action.
 */
namespace BraveTra.Engine.Ser_EMRGetCourseAfterOper
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/proc_emr_get_course_after_oper", ConfigurationName="Ser_EMRGetCourseAfterOper.proc_emr_get_course_after_oper"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface proc_emr_get_course_after_oper
    {
        [OperationContract(Action="urn:proc_emr_get_course_after_oper", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        proc_emr_get_course_after_oper_Response proc_emr_get_course_after_oper(proc_emr_get_course_after_oper_Request request);
    }
}
