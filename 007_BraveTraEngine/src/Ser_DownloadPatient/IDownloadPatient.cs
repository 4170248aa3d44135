/*
 * Declares a two-operation WCF contract that uses the default serializer and tempuri.org action
 * names. Down sends a string list and, because it is not one-way, still waits for a reply.
 * GetPatientList maps a department string to a string.
 */
namespace BraveTra.Engine.Ser_DownloadPatient
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [ServiceContract(ConfigurationName="Ser_DownloadPatient.IDownloadPatient"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IDownloadPatient
    {
        [OperationContract(Action="http://tempuri.org/IDownloadPatient/Down", ReplyAction="http://tempuri.org/IDownloadPatient/DownResponse")]
        void Down(string[] list);
        [OperationContract(Action="http://tempuri.org/IDownloadPatient/GetPatientList", ReplyAction="http://tempuri.org/IDownloadPatient/GetPatientListResponse")]
        string GetPatientList(string dept);
    }
}
