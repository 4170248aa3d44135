using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Diagnostics;

namespace BraveTra.Engine.Ser_EMRGetNurseICU
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="proc_emr_get_nurse_icu_Response", WrapperNamespace="http://ws.server.norteza.com/proc_emr_get_nurse_icu", IsWrapped=true)]
    public class proc_emr_get_nurse_icu_Response {
        
        [System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.norteza.com/proc_emr_get_nurse_icu", Order=0)]
        public BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_ResponseRecord[] response;
        
        public proc_emr_get_nurse_icu_Response() {
        }
        
        public proc_emr_get_nurse_icu_Response(BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_ResponseRecord[] response) {
            this.response = response;
        }
    }
}
