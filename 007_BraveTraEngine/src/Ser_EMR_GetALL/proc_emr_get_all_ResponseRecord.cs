namespace BraveTra.Engine.Ser_EMR_GetALL {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.example/proc_emr_get_all")]
    public class proc_emr_get_all_ResponseRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cDATYPEField;
        
        private string fEMR_CONTENTField;
        
        private string fIN_DATEField;
        
        private string fRECORD_DATEField;
        
        private string f_EPRESENTORField;
        
        private string fCHIEF_COMPLAINTField;
        
        private string fCURRENT_MEDICAL_HISTORYField;
        
        private string fPAST_HISTORYField;
        
        private string fPERSONAL_HISTORYField;
        
        private string fOBSTETRICAL_HISTORYField;
        
        private string fMENSTRUAL_HISTORYField;
        
        private string fFAMILY_HISTORYField;
        
        private string fINITIAL_DIAGNOSISField;
        
        private string fTIMES_HOSPITALIZATIONField;
        
        private string fBODY_TEMPERATUREField;
        
        private string fPULSEField;
        
        private string fBREATHINGField;
        
        private string fBLOOD_PRESSUREField;
        
        private string fGENERAL_INFOField;
        
        private string fSKINField;
        
        private string fMUCOSALField;
        
        private string fLYMPH_NODESField;
        
        private string fHEADField;
        
        private string fNECKField;
        
        private string fCHESTField;
        
        private string fABDOMENField;
        
        private string fRECTUM_ANUSField;
        
        private string fEXTERNAL_GENITALIAField;
        
        private string fSPINEField;
        
        private string fARMS_LEGSField;
        
        private string fNERVOUS_SYSTEMField;
        
        private string fEMR_CONTENT_BODYField;
        
        private string fADMIT_DATEField;
        
        private string fDISCHARGE_DATEField;
        
        private string fCHIEF_COMPLIANTField;
        
        private string fADMIT_DESField;
        
        private string fADMIT_DIAGNOSISField;
        
        private string fMEDICAL_PROCESSField;
        
        private string fDISCHARGE_DESField;
        
        private string fDISCHARGE_DIAGNOSISField;
        
        private string fDISCHARGE_ORDERField;
        
        private string fDOCTOR_NAMEField;
        
        private string fDEATH_DATEField;
        
        private string fDEATH_REASONField;
        
        private string fDEATH_DIAGNOSISField;
        
        private string fMAIN_CAUSEField;
        
        private string fMEDICAL_FEATUREField;
        
        private string fDIAGNOSTIC_BASISField;
        
        private string fDIFFERENTIAL_DIAGNOSISField;
        
        private string fMEDICAL_DISCUSSField;
        
        private string fRECORD_CONTENTField;
        
        private string rOUND_TYPEField;
        
        private string rOUND_TYPE_NAMEField;
        
        private string fDISCUSS_DATEField;
        
        private string fCOMPEREField;
        
        private string fPARTICIPANTField;
        
        private string fPROFESSIONAL_TECHNICIANSField;
        
        private string fSUGGESTIONField;
        
        private string fSHIFT_DATEField;
        
        private string fNAMEField;
        
        private string fSEXField;
        
        private string fAGEField;
        
        private string fCURRENT_DESField;
        
        private string fCURRENT_DIAGNOSISField;
        
        private string fNOTICEField;
        
        private string fMEDICAL_PLANField;
        
        private string fTYPEField;
        
        private string fTRANSFER_DATEField;
        
        private string fSITUATION_CHANGESField;
        
        private string fRESCUING_DATEField;
        
        private string fRESCUING_METHODField;
        
        private string fCONSULT_DATEField;
        
        private string fAPPLY_CONSULT_REASONField;
        
        private string fAPPLY_CONSULT_AIMField;
        
        private string fAPPLICANTField;
        
        private string fCONSULT_SUGGESTIONField;
        
        private string fCONSULTANTField;
        
        private string fCONSULTANT_DEPTField;
        
        private string fILLNESS_STATEField;
        
        private string fDIAGNOSISField;
        
        private string fOPERATION_INDICATIONField;
        
        private string fOPERATION_NAMEField;
        
        private string fOPERATION_METHODField;
        
        private string fANESTHESIA_WAYField;
        
        private string fATTENTIONSField;
        
        private string fRECORDORField;
        
        private string fPATIENT_STATUSField;
        
        private string fDRUG_BEFORE_ANESTHESIAField;
        
        private string fDIAGNOSIS_BEFORE_OPERATIONField;
        
        private string fDIAGNOSIS_OPERATINGField;
        
        private string fWAY_ANESTHESIAField;
        
        private string fDRUG_IN_ANESTHESIAField;
        
        private string fOPERATION_TIMEField;
        
        private string fOPERATION_BEGIN_TIMEField;
        
        private string fOPERATION_END_TIMEField;
        
        private string fANESTHESIA_DOCTORField;
        
        private string fDEPTField;
        
        private string fROOMField;
        
        private string fBED_NUMBERField;
        
        private string fIN_SNOField;
        
        private string fOPERATION_DOCTORField;
        
        private string fASSISTANTField;
        
        private string fDRUG_IN_OPERATIONField;
        
        private string fOPERATION_PROCESSField;
        
        private string fNURSE_IN_OPERATIONField;
        
        private string fRECORD_TEXTField;
        
        private string fTOUR_NURSEField;
        
        private string fAPPLIANCE_NURSEField;
        
        private string fWAY_OPERATIONField;
        
        private string fMEASURE_AFTER_OPERATIONField;
        
        private string fITEMS_AFTER_OPERATIONField;
        
        private string fRISK_OPERATIONField;
        
        private string fPATIENT_NAMEField;
        
        private string fDOCTORField;
        
        private string fITEM_NAMEField;
        
        private string fPURPOSEField;
        
        private string fRISK_DESCField;
        
        private string fADMIT_DESCField;
        
        private string fDISCHARGE_DESCField;
        
        private string fDORCTORField;
        
        private string fORDER_CONTENTField;
        
        private string fEXEC_DATEField;
        
        private string fEXEC_NURSERField;
        
        private string fPAGEField;
        
        private string fORDER_BEGIN_DATEField;
        
        private string fORDER_END_DATEField;
        
        private string fEXAM_ITEMField;
        
        private string fEXAM_RESULTField;
        
        private string fEXAM_DATEField;
        
        private string fREPORTORField;
        
        private string fTIMES_DEFECATEField;
        
        private string fINOUTPUT_BODY_FLUIDField;
        
        private string fWEIGHTField;
        
        private string fIN_WEEKSField;
        
        private string fILLNESS_STATUSField;
        
        private string fNURSE_METHODField;
        
        private string fNURSE_EFFECTField;
        
        private string fNURSERField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string CDATYPE {
            get {
                return this.cDATYPEField;
            }
            set {
                this.cDATYPEField = value;
                this.RaisePropertyChanged("CDATYPE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string FEMR_CONTENT {
            get {
                return this.fEMR_CONTENTField;
            }
            set {
                this.fEMR_CONTENTField = value;
                this.RaisePropertyChanged("FEMR_CONTENT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string FIN_DATE {
            get {
                return this.fIN_DATEField;
            }
            set {
                this.fIN_DATEField = value;
                this.RaisePropertyChanged("FIN_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string FRECORD_DATE {
            get {
                return this.fRECORD_DATEField;
            }
            set {
                this.fRECORD_DATEField = value;
                this.RaisePropertyChanged("FRECORD_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string F_EPRESENTOR {
            get {
                return this.f_EPRESENTORField;
            }
            set {
                this.f_EPRESENTORField = value;
                this.RaisePropertyChanged("F_EPRESENTOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string FCHIEF_COMPLAINT {
            get {
                return this.fCHIEF_COMPLAINTField;
            }
            set {
                this.fCHIEF_COMPLAINTField = value;
                this.RaisePropertyChanged("FCHIEF_COMPLAINT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string FCURRENT_MEDICAL_HISTORY {
            get {
                return this.fCURRENT_MEDICAL_HISTORYField;
            }
            set {
                this.fCURRENT_MEDICAL_HISTORYField = value;
                this.RaisePropertyChanged("FCURRENT_MEDICAL_HISTORY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string FPAST_HISTORY {
            get {
                return this.fPAST_HISTORYField;
            }
            set {
                this.fPAST_HISTORYField = value;
                this.RaisePropertyChanged("FPAST_HISTORY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string FPERSONAL_HISTORY {
            get {
                return this.fPERSONAL_HISTORYField;
            }
            set {
                this.fPERSONAL_HISTORYField = value;
                this.RaisePropertyChanged("FPERSONAL_HISTORY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string FOBSTETRICAL_HISTORY {
            get {
                return this.fOBSTETRICAL_HISTORYField;
            }
            set {
                this.fOBSTETRICAL_HISTORYField = value;
                this.RaisePropertyChanged("FOBSTETRICAL_HISTORY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string FMENSTRUAL_HISTORY {
            get {
                return this.fMENSTRUAL_HISTORYField;
            }
            set {
                this.fMENSTRUAL_HISTORYField = value;
                this.RaisePropertyChanged("FMENSTRUAL_HISTORY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string FFAMILY_HISTORY {
            get {
                return this.fFAMILY_HISTORYField;
            }
            set {
                this.fFAMILY_HISTORYField = value;
                this.RaisePropertyChanged("FFAMILY_HISTORY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string FINITIAL_DIAGNOSIS {
            get {
                return this.fINITIAL_DIAGNOSISField;
            }
            set {
                this.fINITIAL_DIAGNOSISField = value;
                this.RaisePropertyChanged("FINITIAL_DIAGNOSIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string FTIMES_HOSPITALIZATION {
            get {
                return this.fTIMES_HOSPITALIZATIONField;
            }
            set {
                this.fTIMES_HOSPITALIZATIONField = value;
                this.RaisePropertyChanged("FTIMES_HOSPITALIZATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public string FBODY_TEMPERATURE {
            get {
                return this.fBODY_TEMPERATUREField;
            }
            set {
                this.fBODY_TEMPERATUREField = value;
                this.RaisePropertyChanged("FBODY_TEMPERATURE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public string FPULSE {
            get {
                return this.fPULSEField;
            }
            set {
                this.fPULSEField = value;
                this.RaisePropertyChanged("FPULSE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public string FBREATHING {
            get {
                return this.fBREATHINGField;
            }
            set {
                this.fBREATHINGField = value;
                this.RaisePropertyChanged("FBREATHING");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public string FBLOOD_PRESSURE {
            get {
                return this.fBLOOD_PRESSUREField;
            }
            set {
                this.fBLOOD_PRESSUREField = value;
                this.RaisePropertyChanged("FBLOOD_PRESSURE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public string FGENERAL_INFO {
            get {
                return this.fGENERAL_INFOField;
            }
            set {
                this.fGENERAL_INFOField = value;
                this.RaisePropertyChanged("FGENERAL_INFO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public string FSKIN {
            get {
                return this.fSKINField;
            }
            set {
                this.fSKINField = value;
                this.RaisePropertyChanged("FSKIN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public string FMUCOSAL {
            get {
                return this.fMUCOSALField;
            }
            set {
                this.fMUCOSALField = value;
                this.RaisePropertyChanged("FMUCOSAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=21)]
        public string FLYMPH_NODES {
            get {
                return this.fLYMPH_NODESField;
            }
            set {
                this.fLYMPH_NODESField = value;
                this.RaisePropertyChanged("FLYMPH_NODES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=22)]
        public string FHEAD {
            get {
                return this.fHEADField;
            }
            set {
                this.fHEADField = value;
                this.RaisePropertyChanged("FHEAD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=23)]
        public string FNECK {
            get {
                return this.fNECKField;
            }
            set {
                this.fNECKField = value;
                this.RaisePropertyChanged("FNECK");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=24)]
        public string FCHEST {
            get {
                return this.fCHESTField;
            }
            set {
                this.fCHESTField = value;
                this.RaisePropertyChanged("FCHEST");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        public string FABDOMEN {
            get {
                return this.fABDOMENField;
            }
            set {
                this.fABDOMENField = value;
                this.RaisePropertyChanged("FABDOMEN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=26)]
        public string FRECTUM_ANUS {
            get {
                return this.fRECTUM_ANUSField;
            }
            set {
                this.fRECTUM_ANUSField = value;
                this.RaisePropertyChanged("FRECTUM_ANUS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        public string FEXTERNAL_GENITALIA {
            get {
                return this.fEXTERNAL_GENITALIAField;
            }
            set {
                this.fEXTERNAL_GENITALIAField = value;
                this.RaisePropertyChanged("FEXTERNAL_GENITALIA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=28)]
        public string FSPINE {
            get {
                return this.fSPINEField;
            }
            set {
                this.fSPINEField = value;
                this.RaisePropertyChanged("FSPINE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        public string FARMS_LEGS {
            get {
                return this.fARMS_LEGSField;
            }
            set {
                this.fARMS_LEGSField = value;
                this.RaisePropertyChanged("FARMS_LEGS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=30)]
        public string FNERVOUS_SYSTEM {
            get {
                return this.fNERVOUS_SYSTEMField;
            }
            set {
                this.fNERVOUS_SYSTEMField = value;
                this.RaisePropertyChanged("FNERVOUS_SYSTEM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=31)]
        public string FEMR_CONTENT_BODY {
            get {
                return this.fEMR_CONTENT_BODYField;
            }
            set {
                this.fEMR_CONTENT_BODYField = value;
                this.RaisePropertyChanged("FEMR_CONTENT_BODY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=32)]
        public string FADMIT_DATE {
            get {
                return this.fADMIT_DATEField;
            }
            set {
                this.fADMIT_DATEField = value;
                this.RaisePropertyChanged("FADMIT_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        public string FDISCHARGE_DATE {
            get {
                return this.fDISCHARGE_DATEField;
            }
            set {
                this.fDISCHARGE_DATEField = value;
                this.RaisePropertyChanged("FDISCHARGE_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=34)]
        public string FCHIEF_COMPLIANT {
            get {
                return this.fCHIEF_COMPLIANTField;
            }
            set {
                this.fCHIEF_COMPLIANTField = value;
                this.RaisePropertyChanged("FCHIEF_COMPLIANT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=35)]
        public string FADMIT_DES {
            get {
                return this.fADMIT_DESField;
            }
            set {
                this.fADMIT_DESField = value;
                this.RaisePropertyChanged("FADMIT_DES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=36)]
        public string FADMIT_DIAGNOSIS {
            get {
                return this.fADMIT_DIAGNOSISField;
            }
            set {
                this.fADMIT_DIAGNOSISField = value;
                this.RaisePropertyChanged("FADMIT_DIAGNOSIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=37)]
        public string FMEDICAL_PROCESS {
            get {
                return this.fMEDICAL_PROCESSField;
            }
            set {
                this.fMEDICAL_PROCESSField = value;
                this.RaisePropertyChanged("FMEDICAL_PROCESS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=38)]
        public string FDISCHARGE_DES {
            get {
                return this.fDISCHARGE_DESField;
            }
            set {
                this.fDISCHARGE_DESField = value;
                this.RaisePropertyChanged("FDISCHARGE_DES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=39)]
        public string FDISCHARGE_DIAGNOSIS {
            get {
                return this.fDISCHARGE_DIAGNOSISField;
            }
            set {
                this.fDISCHARGE_DIAGNOSISField = value;
                this.RaisePropertyChanged("FDISCHARGE_DIAGNOSIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=40)]
        public string FDISCHARGE_ORDER {
            get {
                return this.fDISCHARGE_ORDERField;
            }
            set {
                this.fDISCHARGE_ORDERField = value;
                this.RaisePropertyChanged("FDISCHARGE_ORDER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=41)]
        public string FDOCTOR_NAME {
            get {
                return this.fDOCTOR_NAMEField;
            }
            set {
                this.fDOCTOR_NAMEField = value;
                this.RaisePropertyChanged("FDOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=42)]
        public string FDEATH_DATE {
            get {
                return this.fDEATH_DATEField;
            }
            set {
                this.fDEATH_DATEField = value;
                this.RaisePropertyChanged("FDEATH_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=43)]
        public string FDEATH_REASON {
            get {
                return this.fDEATH_REASONField;
            }
            set {
                this.fDEATH_REASONField = value;
                this.RaisePropertyChanged("FDEATH_REASON");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public string FDEATH_DIAGNOSIS {
            get {
                return this.fDEATH_DIAGNOSISField;
            }
            set {
                this.fDEATH_DIAGNOSISField = value;
                this.RaisePropertyChanged("FDEATH_DIAGNOSIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public string FMAIN_CAUSE {
            get {
                return this.fMAIN_CAUSEField;
            }
            set {
                this.fMAIN_CAUSEField = value;
                this.RaisePropertyChanged("FMAIN_CAUSE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public string FMEDICAL_FEATURE {
            get {
                return this.fMEDICAL_FEATUREField;
            }
            set {
                this.fMEDICAL_FEATUREField = value;
                this.RaisePropertyChanged("FMEDICAL_FEATURE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public string FDIAGNOSTIC_BASIS {
            get {
                return this.fDIAGNOSTIC_BASISField;
            }
            set {
                this.fDIAGNOSTIC_BASISField = value;
                this.RaisePropertyChanged("FDIAGNOSTIC_BASIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public string FDIFFERENTIAL_DIAGNOSIS {
            get {
                return this.fDIFFERENTIAL_DIAGNOSISField;
            }
            set {
                this.fDIFFERENTIAL_DIAGNOSISField = value;
                this.RaisePropertyChanged("FDIFFERENTIAL_DIAGNOSIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public string FMEDICAL_DISCUSS {
            get {
                return this.fMEDICAL_DISCUSSField;
            }
            set {
                this.fMEDICAL_DISCUSSField = value;
                this.RaisePropertyChanged("FMEDICAL_DISCUSS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public string FRECORD_CONTENT {
            get {
                return this.fRECORD_CONTENTField;
            }
            set {
                this.fRECORD_CONTENTField = value;
                this.RaisePropertyChanged("FRECORD_CONTENT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public string ROUND_TYPE {
            get {
                return this.rOUND_TYPEField;
            }
            set {
                this.rOUND_TYPEField = value;
                this.RaisePropertyChanged("ROUND_TYPE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public string ROUND_TYPE_NAME {
            get {
                return this.rOUND_TYPE_NAMEField;
            }
            set {
                this.rOUND_TYPE_NAMEField = value;
                this.RaisePropertyChanged("ROUND_TYPE_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public string FDISCUSS_DATE {
            get {
                return this.fDISCUSS_DATEField;
            }
            set {
                this.fDISCUSS_DATEField = value;
                this.RaisePropertyChanged("FDISCUSS_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public string FCOMPERE {
            get {
                return this.fCOMPEREField;
            }
            set {
                this.fCOMPEREField = value;
                this.RaisePropertyChanged("FCOMPERE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public string FPARTICIPANT {
            get {
                return this.fPARTICIPANTField;
            }
            set {
                this.fPARTICIPANTField = value;
                this.RaisePropertyChanged("FPARTICIPANT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public string FPROFESSIONAL_TECHNICIANS {
            get {
                return this.fPROFESSIONAL_TECHNICIANSField;
            }
            set {
                this.fPROFESSIONAL_TECHNICIANSField = value;
                this.RaisePropertyChanged("FPROFESSIONAL_TECHNICIANS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public string FSUGGESTION {
            get {
                return this.fSUGGESTIONField;
            }
            set {
                this.fSUGGESTIONField = value;
                this.RaisePropertyChanged("FSUGGESTION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public string FSHIFT_DATE {
            get {
                return this.fSHIFT_DATEField;
            }
            set {
                this.fSHIFT_DATEField = value;
                this.RaisePropertyChanged("FSHIFT_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public string FNAME {
            get {
                return this.fNAMEField;
            }
            set {
                this.fNAMEField = value;
                this.RaisePropertyChanged("FNAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public string FSEX {
            get {
                return this.fSEXField;
            }
            set {
                this.fSEXField = value;
                this.RaisePropertyChanged("FSEX");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public string FAGE {
            get {
                return this.fAGEField;
            }
            set {
                this.fAGEField = value;
                this.RaisePropertyChanged("FAGE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public string FCURRENT_DES {
            get {
                return this.fCURRENT_DESField;
            }
            set {
                this.fCURRENT_DESField = value;
                this.RaisePropertyChanged("FCURRENT_DES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public string FCURRENT_DIAGNOSIS {
            get {
                return this.fCURRENT_DIAGNOSISField;
            }
            set {
                this.fCURRENT_DIAGNOSISField = value;
                this.RaisePropertyChanged("FCURRENT_DIAGNOSIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public string FNOTICE {
            get {
                return this.fNOTICEField;
            }
            set {
                this.fNOTICEField = value;
                this.RaisePropertyChanged("FNOTICE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public string FMEDICAL_PLAN {
            get {
                return this.fMEDICAL_PLANField;
            }
            set {
                this.fMEDICAL_PLANField = value;
                this.RaisePropertyChanged("FMEDICAL_PLAN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public string FTYPE {
            get {
                return this.fTYPEField;
            }
            set {
                this.fTYPEField = value;
                this.RaisePropertyChanged("FTYPE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
        public string FTRANSFER_DATE {
            get {
                return this.fTRANSFER_DATEField;
            }
            set {
                this.fTRANSFER_DATEField = value;
                this.RaisePropertyChanged("FTRANSFER_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public string FSITUATION_CHANGES {
            get {
                return this.fSITUATION_CHANGESField;
            }
            set {
                this.fSITUATION_CHANGESField = value;
                this.RaisePropertyChanged("FSITUATION_CHANGES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public string FRESCUING_DATE {
            get {
                return this.fRESCUING_DATEField;
            }
            set {
                this.fRESCUING_DATEField = value;
                this.RaisePropertyChanged("FRESCUING_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public string FRESCUING_METHOD {
            get {
                return this.fRESCUING_METHODField;
            }
            set {
                this.fRESCUING_METHODField = value;
                this.RaisePropertyChanged("FRESCUING_METHOD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public string FCONSULT_DATE {
            get {
                return this.fCONSULT_DATEField;
            }
            set {
                this.fCONSULT_DATEField = value;
                this.RaisePropertyChanged("FCONSULT_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public string FAPPLY_CONSULT_REASON {
            get {
                return this.fAPPLY_CONSULT_REASONField;
            }
            set {
                this.fAPPLY_CONSULT_REASONField = value;
                this.RaisePropertyChanged("FAPPLY_CONSULT_REASON");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public string FAPPLY_CONSULT_AIM {
            get {
                return this.fAPPLY_CONSULT_AIMField;
            }
            set {
                this.fAPPLY_CONSULT_AIMField = value;
                this.RaisePropertyChanged("FAPPLY_CONSULT_AIM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public string FAPPLICANT {
            get {
                return this.fAPPLICANTField;
            }
            set {
                this.fAPPLICANTField = value;
                this.RaisePropertyChanged("FAPPLICANT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public string FCONSULT_SUGGESTION {
            get {
                return this.fCONSULT_SUGGESTIONField;
            }
            set {
                this.fCONSULT_SUGGESTIONField = value;
                this.RaisePropertyChanged("FCONSULT_SUGGESTION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
        public string FCONSULTANT {
            get {
                return this.fCONSULTANTField;
            }
            set {
                this.fCONSULTANTField = value;
                this.RaisePropertyChanged("FCONSULTANT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public string FCONSULTANT_DEPT {
            get {
                return this.fCONSULTANT_DEPTField;
            }
            set {
                this.fCONSULTANT_DEPTField = value;
                this.RaisePropertyChanged("FCONSULTANT_DEPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public string FILLNESS_STATE {
            get {
                return this.fILLNESS_STATEField;
            }
            set {
                this.fILLNESS_STATEField = value;
                this.RaisePropertyChanged("FILLNESS_STATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public string FDIAGNOSIS {
            get {
                return this.fDIAGNOSISField;
            }
            set {
                this.fDIAGNOSISField = value;
                this.RaisePropertyChanged("FDIAGNOSIS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public string FOPERATION_INDICATION {
            get {
                return this.fOPERATION_INDICATIONField;
            }
            set {
                this.fOPERATION_INDICATIONField = value;
                this.RaisePropertyChanged("FOPERATION_INDICATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public string FOPERATION_NAME {
            get {
                return this.fOPERATION_NAMEField;
            }
            set {
                this.fOPERATION_NAMEField = value;
                this.RaisePropertyChanged("FOPERATION_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public string FOPERATION_METHOD {
            get {
                return this.fOPERATION_METHODField;
            }
            set {
                this.fOPERATION_METHODField = value;
                this.RaisePropertyChanged("FOPERATION_METHOD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
        public string FANESTHESIA_WAY {
            get {
                return this.fANESTHESIA_WAYField;
            }
            set {
                this.fANESTHESIA_WAYField = value;
                this.RaisePropertyChanged("FANESTHESIA_WAY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=84)]
        public string FATTENTIONS {
            get {
                return this.fATTENTIONSField;
            }
            set {
                this.fATTENTIONSField = value;
                this.RaisePropertyChanged("FATTENTIONS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=85)]
        public string FRECORDOR {
            get {
                return this.fRECORDORField;
            }
            set {
                this.fRECORDORField = value;
                this.RaisePropertyChanged("FRECORDOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
        public string FPATIENT_STATUS {
            get {
                return this.fPATIENT_STATUSField;
            }
            set {
                this.fPATIENT_STATUSField = value;
                this.RaisePropertyChanged("FPATIENT_STATUS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=87)]
        public string FDRUG_BEFORE_ANESTHESIA {
            get {
                return this.fDRUG_BEFORE_ANESTHESIAField;
            }
            set {
                this.fDRUG_BEFORE_ANESTHESIAField = value;
                this.RaisePropertyChanged("FDRUG_BEFORE_ANESTHESIA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=88)]
        public string FDIAGNOSIS_BEFORE_OPERATION {
            get {
                return this.fDIAGNOSIS_BEFORE_OPERATIONField;
            }
            set {
                this.fDIAGNOSIS_BEFORE_OPERATIONField = value;
                this.RaisePropertyChanged("FDIAGNOSIS_BEFORE_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=89)]
        public string FDIAGNOSIS_OPERATING {
            get {
                return this.fDIAGNOSIS_OPERATINGField;
            }
            set {
                this.fDIAGNOSIS_OPERATINGField = value;
                this.RaisePropertyChanged("FDIAGNOSIS_OPERATING");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=90)]
        public string FWAY_ANESTHESIA {
            get {
                return this.fWAY_ANESTHESIAField;
            }
            set {
                this.fWAY_ANESTHESIAField = value;
                this.RaisePropertyChanged("FWAY_ANESTHESIA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string FDRUG_IN_ANESTHESIA {
            get {
                return this.fDRUG_IN_ANESTHESIAField;
            }
            set {
                this.fDRUG_IN_ANESTHESIAField = value;
                this.RaisePropertyChanged("FDRUG_IN_ANESTHESIA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
        public string FOPERATION_TIME {
            get {
                return this.fOPERATION_TIMEField;
            }
            set {
                this.fOPERATION_TIMEField = value;
                this.RaisePropertyChanged("FOPERATION_TIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        public string FOPERATION_BEGIN_TIME {
            get {
                return this.fOPERATION_BEGIN_TIMEField;
            }
            set {
                this.fOPERATION_BEGIN_TIMEField = value;
                this.RaisePropertyChanged("FOPERATION_BEGIN_TIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
        public string FOPERATION_END_TIME {
            get {
                return this.fOPERATION_END_TIMEField;
            }
            set {
                this.fOPERATION_END_TIMEField = value;
                this.RaisePropertyChanged("FOPERATION_END_TIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
        public string FANESTHESIA_DOCTOR {
            get {
                return this.fANESTHESIA_DOCTORField;
            }
            set {
                this.fANESTHESIA_DOCTORField = value;
                this.RaisePropertyChanged("FANESTHESIA_DOCTOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
        public string FDEPT {
            get {
                return this.fDEPTField;
            }
            set {
                this.fDEPTField = value;
                this.RaisePropertyChanged("FDEPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
        public string FROOM {
            get {
                return this.fROOMField;
            }
            set {
                this.fROOMField = value;
                this.RaisePropertyChanged("FROOM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
        public string FBED_NUMBER {
            get {
                return this.fBED_NUMBERField;
            }
            set {
                this.fBED_NUMBERField = value;
                this.RaisePropertyChanged("FBED_NUMBER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
        public string FIN_SNO {
            get {
                return this.fIN_SNOField;
            }
            set {
                this.fIN_SNOField = value;
                this.RaisePropertyChanged("FIN_SNO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
        public string FOPERATION_DOCTOR {
            get {
                return this.fOPERATION_DOCTORField;
            }
            set {
                this.fOPERATION_DOCTORField = value;
                this.RaisePropertyChanged("FOPERATION_DOCTOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
        public string FASSISTANT {
            get {
                return this.fASSISTANTField;
            }
            set {
                this.fASSISTANTField = value;
                this.RaisePropertyChanged("FASSISTANT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
        public string FDRUG_IN_OPERATION {
            get {
                return this.fDRUG_IN_OPERATIONField;
            }
            set {
                this.fDRUG_IN_OPERATIONField = value;
                this.RaisePropertyChanged("FDRUG_IN_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string FOPERATION_PROCESS {
            get {
                return this.fOPERATION_PROCESSField;
            }
            set {
                this.fOPERATION_PROCESSField = value;
                this.RaisePropertyChanged("FOPERATION_PROCESS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
        public string FNURSE_IN_OPERATION {
            get {
                return this.fNURSE_IN_OPERATIONField;
            }
            set {
                this.fNURSE_IN_OPERATIONField = value;
                this.RaisePropertyChanged("FNURSE_IN_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
        public string FRECORD_TEXT {
            get {
                return this.fRECORD_TEXTField;
            }
            set {
                this.fRECORD_TEXTField = value;
                this.RaisePropertyChanged("FRECORD_TEXT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public string FTOUR_NURSE {
            get {
                return this.fTOUR_NURSEField;
            }
            set {
                this.fTOUR_NURSEField = value;
                this.RaisePropertyChanged("FTOUR_NURSE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
        public string FAPPLIANCE_NURSE {
            get {
                return this.fAPPLIANCE_NURSEField;
            }
            set {
                this.fAPPLIANCE_NURSEField = value;
                this.RaisePropertyChanged("FAPPLIANCE_NURSE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
        public string FWAY_OPERATION {
            get {
                return this.fWAY_OPERATIONField;
            }
            set {
                this.fWAY_OPERATIONField = value;
                this.RaisePropertyChanged("FWAY_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
        public string FMEASURE_AFTER_OPERATION {
            get {
                return this.fMEASURE_AFTER_OPERATIONField;
            }
            set {
                this.fMEASURE_AFTER_OPERATIONField = value;
                this.RaisePropertyChanged("FMEASURE_AFTER_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public string FITEMS_AFTER_OPERATION {
            get {
                return this.fITEMS_AFTER_OPERATIONField;
            }
            set {
                this.fITEMS_AFTER_OPERATIONField = value;
                this.RaisePropertyChanged("FITEMS_AFTER_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
        public string FRISK_OPERATION {
            get {
                return this.fRISK_OPERATIONField;
            }
            set {
                this.fRISK_OPERATIONField = value;
                this.RaisePropertyChanged("FRISK_OPERATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public string FPATIENT_NAME {
            get {
                return this.fPATIENT_NAMEField;
            }
            set {
                this.fPATIENT_NAMEField = value;
                this.RaisePropertyChanged("FPATIENT_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
        public string FDOCTOR {
            get {
                return this.fDOCTORField;
            }
            set {
                this.fDOCTORField = value;
                this.RaisePropertyChanged("FDOCTOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public string FITEM_NAME {
            get {
                return this.fITEM_NAMEField;
            }
            set {
                this.fITEM_NAMEField = value;
                this.RaisePropertyChanged("FITEM_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string FPURPOSE {
            get {
                return this.fPURPOSEField;
            }
            set {
                this.fPURPOSEField = value;
                this.RaisePropertyChanged("FPURPOSE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
        public string FRISK_DESC {
            get {
                return this.fRISK_DESCField;
            }
            set {
                this.fRISK_DESCField = value;
                this.RaisePropertyChanged("FRISK_DESC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
        public string FADMIT_DESC {
            get {
                return this.fADMIT_DESCField;
            }
            set {
                this.fADMIT_DESCField = value;
                this.RaisePropertyChanged("FADMIT_DESC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public string FDISCHARGE_DESC {
            get {
                return this.fDISCHARGE_DESCField;
            }
            set {
                this.fDISCHARGE_DESCField = value;
                this.RaisePropertyChanged("FDISCHARGE_DESC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public string FDORCTOR {
            get {
                return this.fDORCTORField;
            }
            set {
                this.fDORCTORField = value;
                this.RaisePropertyChanged("FDORCTOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public string FORDER_CONTENT {
            get {
                return this.fORDER_CONTENTField;
            }
            set {
                this.fORDER_CONTENTField = value;
                this.RaisePropertyChanged("FORDER_CONTENT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public string FEXEC_DATE {
            get {
                return this.fEXEC_DATEField;
            }
            set {
                this.fEXEC_DATEField = value;
                this.RaisePropertyChanged("FEXEC_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public string FEXEC_NURSER {
            get {
                return this.fEXEC_NURSERField;
            }
            set {
                this.fEXEC_NURSERField = value;
                this.RaisePropertyChanged("FEXEC_NURSER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public string FPAGE {
            get {
                return this.fPAGEField;
            }
            set {
                this.fPAGEField = value;
                this.RaisePropertyChanged("FPAGE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=124)]
        public string FORDER_BEGIN_DATE {
            get {
                return this.fORDER_BEGIN_DATEField;
            }
            set {
                this.fORDER_BEGIN_DATEField = value;
                this.RaisePropertyChanged("FORDER_BEGIN_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public string FORDER_END_DATE {
            get {
                return this.fORDER_END_DATEField;
            }
            set {
                this.fORDER_END_DATEField = value;
                this.RaisePropertyChanged("FORDER_END_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public string FEXAM_ITEM {
            get {
                return this.fEXAM_ITEMField;
            }
            set {
                this.fEXAM_ITEMField = value;
                this.RaisePropertyChanged("FEXAM_ITEM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
        public string FEXAM_RESULT {
            get {
                return this.fEXAM_RESULTField;
            }
            set {
                this.fEXAM_RESULTField = value;
                this.RaisePropertyChanged("FEXAM_RESULT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public string FEXAM_DATE {
            get {
                return this.fEXAM_DATEField;
            }
            set {
                this.fEXAM_DATEField = value;
                this.RaisePropertyChanged("FEXAM_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public string FREPORTOR {
            get {
                return this.fREPORTORField;
            }
            set {
                this.fREPORTORField = value;
                this.RaisePropertyChanged("FREPORTOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public string FTIMES_DEFECATE {
            get {
                return this.fTIMES_DEFECATEField;
            }
            set {
                this.fTIMES_DEFECATEField = value;
                this.RaisePropertyChanged("FTIMES_DEFECATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
        public string FINOUTPUT_BODY_FLUID {
            get {
                return this.fINOUTPUT_BODY_FLUIDField;
            }
            set {
                this.fINOUTPUT_BODY_FLUIDField = value;
                this.RaisePropertyChanged("FINOUTPUT_BODY_FLUID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=132)]
        public string FWEIGHT {
            get {
                return this.fWEIGHTField;
            }
            set {
                this.fWEIGHTField = value;
                this.RaisePropertyChanged("FWEIGHT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=133)]
        public string FIN_WEEKS {
            get {
                return this.fIN_WEEKSField;
            }
            set {
                this.fIN_WEEKSField = value;
                this.RaisePropertyChanged("FIN_WEEKS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=134)]
        public string FILLNESS_STATUS {
            get {
                return this.fILLNESS_STATUSField;
            }
            set {
                this.fILLNESS_STATUSField = value;
                this.RaisePropertyChanged("FILLNESS_STATUS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=135)]
        public string FNURSE_METHOD {
            get {
                return this.fNURSE_METHODField;
            }
            set {
                this.fNURSE_METHODField = value;
                this.RaisePropertyChanged("FNURSE_METHOD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=136)]
        public string FNURSE_EFFECT {
            get {
                return this.fNURSE_EFFECTField;
            }
            set {
                this.fNURSE_EFFECTField = value;
                this.RaisePropertyChanged("FNURSE_EFFECT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=137)]
        public string FNURSER {
            get {
                return this.fNURSERField;
            }
            set {
                this.fNURSERField = value;
                this.RaisePropertyChanged("FNURSER");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
