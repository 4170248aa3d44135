using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Diagnostics;

namespace BraveTra.Engine.Ser_EMRGetNurseICU
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class proc_emr_get_nurse_icuClient : System.ServiceModel.ClientBase<BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu>, BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu 
    {   
        public proc_emr_get_nurse_icuClient() {
        }
        
        public proc_emr_get_nurse_icuClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public proc_emr_get_nurse_icuClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public proc_emr_get_nurse_icuClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public proc_emr_get_nurse_icuClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_Response BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu.proc_emr_get_nurse_icu(BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_Request request) {
            return base.Channel.proc_emr_get_nurse_icu(request);
        }
        
        public BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_ResponseRecord[] proc_emr_get_nurse_icu(BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_RequestRecord[] request) {
            BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_Request inValue = new BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu_Response retVal = ((BraveTra.Engine.Ser_EMRGetNurseICU.proc_emr_get_nurse_icu)(this)).proc_emr_get_nurse_icu(inValue);
            return retVal.response;
        }
    }
}
