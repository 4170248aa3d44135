/*
 * Declares the client-side WCF contract and proxy for one SOAP operation, gatherTask, which sends
 * two strings and gets one string back. A caller creates GaterWebServiceClient and calls
 * gatherTask(orgCode, supplyId). The proxy packs both values into gatherTaskRequest, sends it over
 * its channel and returns the gatherTaskReturn field of the reply.
 */
namespace BraveTra.Engine.Ser_GatherData
{
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Gather (补采) service at &lt;host&gt;/himapws/services/gather: gatherTask(orgCode, supplyId) starts a
    /// gather task and answers its GUID, whose state PROC_OR_GATHERTASK reports.
    /// </summary>
    [ServiceContract(Namespace="http://ws.server.himap.com", ConfigurationName="Ser_GatherData.GaterWebService")]
    public interface GaterWebService
    {
        [XmlSerializerFormat(SupportFaults=true), OperationContract(Action="urn:gatherTask", ReplyAction="*")]
        gatherTaskResponse gatherTask(gatherTaskRequest request);
    }

    /// <summary>
    /// The wrapper element takes the operation's name and holds orgCode and then supplyId as
    /// unqualified children named after the fields.
    /// </summary>
    [MessageContract(WrapperName="gatherTask", WrapperNamespace="http://ws.server.himap.com", IsWrapped=true)]
    public class gatherTaskRequest
    {
        [MessageBodyMember(Namespace="http://ws.server.himap.com", Order=0)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string orgCode;

        [MessageBodyMember(Namespace="http://ws.server.himap.com", Order=1)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string supplyId;

        public gatherTaskRequest() {
        }

        public gatherTaskRequest(string orgCode, string supplyId) {
            this.orgCode = orgCode;
            this.supplyId = supplyId;
        }
    }

    [MessageContract(WrapperName="gatherTaskResponse", WrapperNamespace="http://ws.server.himap.com", IsWrapped=true)]
    public class gatherTaskResponse
    {
        /// <summary>
        /// Stays null if the reply has no gatherTaskReturn element.
        /// </summary>
        [MessageBodyMember(Namespace="http://ws.server.himap.com", Order=0)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string gatherTaskReturn;

        public gatherTaskResponse() {
        }

        public gatherTaskResponse(string gatherTaskReturn) {
            this.gatherTaskReturn = gatherTaskReturn;
        }
    }

    /// <summary>
    /// The default constructor takes its address from the client endpoint of contract
    /// "Ser_GatherData.GaterWebService" in the program's .config.
    /// </summary>
    public class GaterWebServiceClient : ClientBase<GaterWebService>, GaterWebService
    {
        public GaterWebServiceClient() {
        }

        /// <summary>
        /// Uses the named client endpoint from the .config instead of the default one.
        /// </summary>
        public GaterWebServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// Takes the binding and address in code, so no .config entry is needed.
        /// </summary>
        public GaterWebServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Explicit implementation: the message-contract form is reachable only through a
        /// GaterWebService reference and forwards straight to the channel.
        /// </summary>
        gatherTaskResponse GaterWebService.gatherTask(gatherTaskRequest request) {
            return base.Channel.gatherTask(request);
        }

        public string gatherTask(string orgCode, string supplyId) {
            // Casts to the interface to reach the explicit implementation above. A transport error
            // or SOAP fault surfaces here as an exception, and a ClientBase whose channel has
            // faulted cannot make further calls.
            gatherTaskResponse retVal = ((GaterWebService)(this)).gatherTask(new gatherTaskRequest(orgCode, supplyId));
            return retVal.gatherTaskReturn;
        }
    }
}
