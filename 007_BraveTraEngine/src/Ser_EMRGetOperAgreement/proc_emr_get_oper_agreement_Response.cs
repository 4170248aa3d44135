using System.Xml.Serialization;
using System.ServiceModel;
using System.Diagnostics;

namespace BraveTra.Engine.Ser_EMRGetOperAgreement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="proc_emr_get_oper_agreement_Response", WrapperNamespace="http://ws.server.norteza.com/proc_emr_get_oper_agreement", IsWrapped=true)]
    public class proc_emr_get_oper_agreement_Response {
        
        [System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.norteza.com/proc_emr_get_oper_agreement", Order=0)]
        public BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_ResponseRecord[] response;
        
        public proc_emr_get_oper_agreement_Response() {
        }
        
        public proc_emr_get_oper_agreement_Response(BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_ResponseRecord[] response) {
            this.response = response;
        }
    }
}
