/*
 * Declares the SOAP client contract for one operation, which is serialized with XmlSerializer,
 * sent with the urn action string and accepts a reply with any action.
 */
namespace BraveTra.Engine.Ser_SaveModul
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [ServiceContract(Namespace="http://ws.server.example/pro_sh_dis_templet_new", ConfigurationName="Ser_SaveModul.pro_sh_dis_templet_new")]
    public interface pro_sh_dis_templet_new
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:pro_sh_dis_templet_new", ReplyAction="*")]
        pro_sh_dis_templet_new_Response pro_sh_dis_templet_new(pro_sh_dis_templet_new_Request request);
    }
}
