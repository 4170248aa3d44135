using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Diagnostics;

namespace BraveTra.Engine.Ser_EMRGetNurseICU
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="proc_emr_get_nurse_icu_Request", WrapperNamespace="http://ws.server.norteza.com/proc_emr_get_nurse_icu", IsWrapped=true)]
    public class proc_emr_get_nurse_icu_Request {
        
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.norteza.com/proc_emr_get_nurse_icu", Order=0)]
        public BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_RequestRecord[] request;
        
        public proc_emr_get_nurse_icu_Request() {
        }
        
        public proc_emr_get_nurse_icu_Request(BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_RequestRecord[] request) {
            this.request = request;
        }
    }
}
