using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace BraveTra.Engine.Ser_GetPatientPath {
    [System.ServiceModel.MessageContractAttribute(WrapperName="PROC_OR_GETDOCTORPATIENT_Request", WrapperNamespace="http://ws.server.clinicbus.example/PROC_OR_GETDOCTORPATIENT", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class PROC_OR_GETDOCTORPATIENT_Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.server.clinicbus.example/PROC_OR_GETDOCTORPATIENT", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("request", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROC_OR_GETDOCTORPATIENT_RequestRecord[] request;
        
        public PROC_OR_GETDOCTORPATIENT_Request() {
        }
        
        public PROC_OR_GETDOCTORPATIENT_Request(PROC_OR_GETDOCTORPATIENT_RequestRecord[] request) {
            this.request = request;
        }
    }
}
