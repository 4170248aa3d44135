using System.Xml.Serialization;
using System.ServiceModel;
using System.Diagnostics;

namespace BraveTra.Engine.Ser_EMRGetOperAgreement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="proc_emr_get_oper_agreement_Request", WrapperNamespace="http://ws.server.norteza.com/proc_emr_get_oper_agreement", IsWrapped=true)]
    public class proc_emr_get_oper_agreement_Request {
        
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.norteza.com/proc_emr_get_oper_agreement", Order=0)]
        public BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_RequestRecord[] request;
        
        public proc_emr_get_oper_agreement_Request() {
        }
        
        public proc_emr_get_oper_agreement_Request(BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_RequestRecord[] request) {
            this.request = request;
        }
    }
}
