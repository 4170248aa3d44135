using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace BraveTra.Engine.Ser_GetPatientPath {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PROC_OR_GETDOCTORPATIENTClient : System.ServiceModel.ClientBase<BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT>, BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT {
        
        public PROC_OR_GETDOCTORPATIENTClient() {
        }
        
        public PROC_OR_GETDOCTORPATIENTClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PROC_OR_GETDOCTORPATIENTClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETDOCTORPATIENTClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PROC_OR_GETDOCTORPATIENTClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Response BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT.PROC_OR_GETDOCTORPATIENT(BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Request request) {
            return base.Channel.PROC_OR_GETDOCTORPATIENT(request);
        }
        
        public PROC_OR_GETDOCTORPATIENT_ResponseRecord[] PROC_OR_GETDOCTORPATIENT(PROC_OR_GETDOCTORPATIENT_RequestRecord[] request) {
            BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Request inValue = new BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Request();
            inValue.request = request;
            BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Response retVal = ((BraveTra.Engine.Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT)(this)).PROC_OR_GETDOCTORPATIENT(inValue);
            return retVal.response;
        }
    }
}
