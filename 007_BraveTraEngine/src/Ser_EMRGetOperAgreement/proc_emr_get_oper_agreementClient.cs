using System.Xml.Serialization;
using System.ServiceModel;
using System.Diagnostics;

namespace BraveTra.Engine.Ser_EMRGetOperAgreement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class proc_emr_get_oper_agreementClient : System.ServiceModel.ClientBase<BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement>, BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement 
    {   
        public proc_emr_get_oper_agreementClient() {
        }
        
        public proc_emr_get_oper_agreementClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public proc_emr_get_oper_agreementClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public proc_emr_get_oper_agreementClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public proc_emr_get_oper_agreementClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_Response BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement.proc_emr_get_oper_agreement(BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_Request request) {
            return base.Channel.proc_emr_get_oper_agreement(request);
        }
        
        public BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_ResponseRecord[] proc_emr_get_oper_agreement(BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_RequestRecord[] request) {
            BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_Request inValue = new BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement_Response retVal = ((BraveTra.Engine.Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement)(this)).proc_emr_get_oper_agreement(inValue);
            return retVal.response;
        }
    }
}
