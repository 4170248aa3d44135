namespace BraveTra.Engine.Ser_GetHisMdidcalRecord
{
    /// <summary>
    /// PROC_MR_INDEX_301500101返回类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.server.himap.com/PROC_MR_INDEX_301500101")]
    public class PROC_MR_INDEX_301500101_ResponseRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string qUALITY_DATEField;
        
        private string cONFIRM_DATEField;
        
        private string iNPUT_DATEField;
        
        private string cREATE_DATEField;
        
        private string iS_BURNTField;
        
        private string dISCHARGE_TIMEField;
        
        private string iS_AUTOPSYField;
        
        private string iS_SINGLEField;
        
        private string aDMIT_TIMEField;
        
        private string iS_FIST_TREATField;
        
        private string iS_FIRST_CHECKField;
        
        private string rhField;
        
        private string iS_FIRST_OPERATEField;
        
        private string iS_COMPLICATIONField;
        
        private string sOURCE_TYPEField;
        
        private string dISCHARGE_DATEField;
        
        private string aDMIT_DATEField;
        
        private string aRCHIVE_TYPEField;
        
        private string fIRST_TRANSFER_DATEField;
        
        private string iN_STATUS_CODEField;
        
        private string bLOOD_CODEField;
        
        private string fIRST_TRANSFER_TIMEField;
        
        private string hIVABField;
        
        private string aCCORD_CLINIC_OUTField;
        
        private string hBSAGField;
        
        private string hCVABField;
        
        private string aCCORD_CLINICAL_PATHOLOGYField;
        
        private string aCCORD_RADIATION_PATHOLOGYField;
        
        private string aCCORD_IN_OUTField;
        
        private string aCCORD_OPERATEField;
        
        private string qUALITYField;
        
        private string dEATH_ANAESTHESIAField;
        
        private string iS_TEACHField;
        
        private string iS_FIRT_DIAGNOSISEField;
        
        private string iS_F0LLOWField;
        
        private string rEACT_BLOODField;
        
        private string rEACT_INFUSIONField;
        
        private string dRGSField;
        
        private string fEE_RADIATIONField;
        
        private string fEE_LABField;
        
        private string fEE_OXYGENField;
        
        private string sALVAGE_SUCC_TIMESField;
        
        private string sALVAGE_TIMESField;
        
        private string fEE_BLOODField;
        
        private string fEE_CH_DRUGField;
        
        private string fEE_TENDField;
        
        private string fEE_BEDField;
        
        private string fEE_TOTALField;
        
        private string iCD_SYSTEMField;
        
        private string fEE_CH_WEST_DRUGField;
        
        private string fEE_WEST_DRUGField;
        
        private string fEE_TREATField;
        
        private string bLOOD_WBField;
        
        private string bLOOD_OTHERField;
        
        private string cONSULT_HOSPITALField;
        
        private string tEND_SPECIALField;
        
        private string tEND_ICUField;
        
        private string bLOOD_PLASMAField;
        
        private string tEND_IIField;
        
        private string tEND_IField;
        
        private string tEND_AAAField;
        
        private string tEND_IIIField;
        
        private string cONSULT_REMOTEField;
        
        private string bLOOD_RBCField;
        
        private string bLOOD_PLTField;
        
        private string pATIENT_SEXField;
        
        private string fEE_DELIVERField;
        
        private string fEE_CHECKField;
        
        private string iN_TIMESField;
        
        private string fEE_OPERATEField;
        
        private string eHR_IDField;
        
        private string fEE_LOOK_AFTERField;
        
        private string fEE_OTHERField;
        
        private string fEE_CHField;
        
        private string fEE_ANAESTHESIAField;
        
        private string hOSPITAL_INFECT_TIMESField;
        
        private string fEE_BABYField;
        
        private string eDUCATION_DOCTOR_CODEField;
        
        private string iN_DOCTOR_NAMEField;
        
        private string iN_DOCTOR_CODEField;
        
        private string gRADUATE_DOCTOR_NAMEField;
        
        private string gRADUATE_DOCTOR_CODEField;
        
        private string eDUCATION_DOCTOR_NAMEField;
        
        private string qUALITY_NURSE_CODEField;
        
        private string qUALITY_NURSE_NAMEField;
        
        private string f0LLOW_DURATIONField;
        
        private string qUALITY_DOCTOR_NAMEField;
        
        private string pRACTICE_DOCTOR_CODEField;
        
        private string pRACTICE_DOCTOR_NAMEField;
        
        private string qUALITY_DOCTOR_CODEField;
        
        private string pATIENT_AGEField;
        
        private string mR_NOField;
        
        private string pATIENT_BIRTHDAYField;
        
        private string iNPUTTERField;
        
        private string pATIENT_NAMEField;
        
        private string dEPT_ADMISSION_TOField;
        
        private string dEPT_DISCHARGE_TO_CODEField;
        
        private string dEPT_ADMISSION_TO_CODEField;
        
        private string pAYWAY_MODE_CODEField;
        
        private string pAYWAY_MODE_NAMEField;
        
        private string iNPUTTER_CODEField;
        
        private string rELATION_WITHField;
        
        private string rELATION_ADRESSField;
        
        private string rELATION_NAMEField;
        
        private string bLOOD_NAMEField;
        
        private string mEDICAL_IDField;
        
        private string fIRST_TRANSFER_DEPT_CODEField;
        
        private string fIRST_TRANSFER_DEPTField;
        
        private string cODING_NAMEField;
        
        private string rELATION_TELField;
        
        private string cODING_IDField;
        
        private string dRUG_ALLERGYField;
        
        private string dEPT_HEAD_CODEField;
        
        private string pOISON_REASONField;
        
        private string cOMPLICATION_NAMEField;
        
        private string pATHOLOGY_DIAGNOSISEField;
        
        private string pRIMARY_DOCTOR_CODEField;
        
        private string pRIMARY_DOCTOR_NAMEField;
        
        private string sENIOR_DOCTOR_NAMEField;
        
        private string dEPT_HEAD_NAMEField;
        
        private string sENIOR_DOCTOR_CODEField;
        
        private string cOMPLICATION_CODEField;
        
        private string oUT_DOCTOR_CODEField;
        
        private string oUT_DOCTOR_NAMEField;
        
        private string oUT_DIAGNOSISE_NAMEField;
        
        private string dEPT_DISCHARGE_TOField;
        
        private string oUT_DIAGNOSISE_CODEField;
        
        private string hOSPITAL_INFECT_CODEField;
        
        private string hOSPITAL_INFECT_NAMEField;
        
        private string iN_DIAGNOSISE_NAMEField;
        
        private string iN_STATUS_NAMEField;
        
        private string iN_DIAGNOSISE_CODEField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string QUALITY_DATE {
            get {
                return this.qUALITY_DATEField;
            }
            set {
                this.qUALITY_DATEField = value;
                this.RaisePropertyChanged("QUALITY_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string CONFIRM_DATE {
            get {
                return this.cONFIRM_DATEField;
            }
            set {
                this.cONFIRM_DATEField = value;
                this.RaisePropertyChanged("CONFIRM_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string INPUT_DATE {
            get {
                return this.iNPUT_DATEField;
            }
            set {
                this.iNPUT_DATEField = value;
                this.RaisePropertyChanged("INPUT_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string CREATE_DATE {
            get {
                return this.cREATE_DATEField;
            }
            set {
                this.cREATE_DATEField = value;
                this.RaisePropertyChanged("CREATE_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string IS_BURNT {
            get {
                return this.iS_BURNTField;
            }
            set {
                this.iS_BURNTField = value;
                this.RaisePropertyChanged("IS_BURNT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string DISCHARGE_TIME {
            get {
                return this.dISCHARGE_TIMEField;
            }
            set {
                this.dISCHARGE_TIMEField = value;
                this.RaisePropertyChanged("DISCHARGE_TIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string IS_AUTOPSY {
            get {
                return this.iS_AUTOPSYField;
            }
            set {
                this.iS_AUTOPSYField = value;
                this.RaisePropertyChanged("IS_AUTOPSY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string IS_SINGLE {
            get {
                return this.iS_SINGLEField;
            }
            set {
                this.iS_SINGLEField = value;
                this.RaisePropertyChanged("IS_SINGLE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string ADMIT_TIME {
            get {
                return this.aDMIT_TIMEField;
            }
            set {
                this.aDMIT_TIMEField = value;
                this.RaisePropertyChanged("ADMIT_TIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string IS_FIST_TREAT {
            get {
                return this.iS_FIST_TREATField;
            }
            set {
                this.iS_FIST_TREATField = value;
                this.RaisePropertyChanged("IS_FIST_TREAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string IS_FIRST_CHECK {
            get {
                return this.iS_FIRST_CHECKField;
            }
            set {
                this.iS_FIRST_CHECKField = value;
                this.RaisePropertyChanged("IS_FIRST_CHECK");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string RH {
            get {
                return this.rhField;
            }
            set {
                this.rhField = value;
                this.RaisePropertyChanged("RH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string IS_FIRST_OPERATE {
            get {
                return this.iS_FIRST_OPERATEField;
            }
            set {
                this.iS_FIRST_OPERATEField = value;
                this.RaisePropertyChanged("IS_FIRST_OPERATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string IS_COMPLICATION {
            get {
                return this.iS_COMPLICATIONField;
            }
            set {
                this.iS_COMPLICATIONField = value;
                this.RaisePropertyChanged("IS_COMPLICATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public string SOURCE_TYPE {
            get {
                return this.sOURCE_TYPEField;
            }
            set {
                this.sOURCE_TYPEField = value;
                this.RaisePropertyChanged("SOURCE_TYPE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public string DISCHARGE_DATE {
            get {
                return this.dISCHARGE_DATEField;
            }
            set {
                this.dISCHARGE_DATEField = value;
                this.RaisePropertyChanged("DISCHARGE_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public string ADMIT_DATE {
            get {
                return this.aDMIT_DATEField;
            }
            set {
                this.aDMIT_DATEField = value;
                this.RaisePropertyChanged("ADMIT_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public string ARCHIVE_TYPE {
            get {
                return this.aRCHIVE_TYPEField;
            }
            set {
                this.aRCHIVE_TYPEField = value;
                this.RaisePropertyChanged("ARCHIVE_TYPE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public string FIRST_TRANSFER_DATE {
            get {
                return this.fIRST_TRANSFER_DATEField;
            }
            set {
                this.fIRST_TRANSFER_DATEField = value;
                this.RaisePropertyChanged("FIRST_TRANSFER_DATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public string IN_STATUS_CODE {
            get {
                return this.iN_STATUS_CODEField;
            }
            set {
                this.iN_STATUS_CODEField = value;
                this.RaisePropertyChanged("IN_STATUS_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public string BLOOD_CODE {
            get {
                return this.bLOOD_CODEField;
            }
            set {
                this.bLOOD_CODEField = value;
                this.RaisePropertyChanged("BLOOD_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=21)]
        public string FIRST_TRANSFER_TIME {
            get {
                return this.fIRST_TRANSFER_TIMEField;
            }
            set {
                this.fIRST_TRANSFER_TIMEField = value;
                this.RaisePropertyChanged("FIRST_TRANSFER_TIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=22)]
        public string HIVAB {
            get {
                return this.hIVABField;
            }
            set {
                this.hIVABField = value;
                this.RaisePropertyChanged("HIVAB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=23)]
        public string ACCORD_CLINIC_OUT {
            get {
                return this.aCCORD_CLINIC_OUTField;
            }
            set {
                this.aCCORD_CLINIC_OUTField = value;
                this.RaisePropertyChanged("ACCORD_CLINIC_OUT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=24)]
        public string HBSAG {
            get {
                return this.hBSAGField;
            }
            set {
                this.hBSAGField = value;
                this.RaisePropertyChanged("HBSAG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        public string HCVAB {
            get {
                return this.hCVABField;
            }
            set {
                this.hCVABField = value;
                this.RaisePropertyChanged("HCVAB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=26)]
        public string ACCORD_CLINICAL_PATHOLOGY {
            get {
                return this.aCCORD_CLINICAL_PATHOLOGYField;
            }
            set {
                this.aCCORD_CLINICAL_PATHOLOGYField = value;
                this.RaisePropertyChanged("ACCORD_CLINICAL_PATHOLOGY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        public string ACCORD_RADIATION_PATHOLOGY {
            get {
                return this.aCCORD_RADIATION_PATHOLOGYField;
            }
            set {
                this.aCCORD_RADIATION_PATHOLOGYField = value;
                this.RaisePropertyChanged("ACCORD_RADIATION_PATHOLOGY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=28)]
        public string ACCORD_IN_OUT {
            get {
                return this.aCCORD_IN_OUTField;
            }
            set {
                this.aCCORD_IN_OUTField = value;
                this.RaisePropertyChanged("ACCORD_IN_OUT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        public string ACCORD_OPERATE {
            get {
                return this.aCCORD_OPERATEField;
            }
            set {
                this.aCCORD_OPERATEField = value;
                this.RaisePropertyChanged("ACCORD_OPERATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=30)]
        public string QUALITY {
            get {
                return this.qUALITYField;
            }
            set {
                this.qUALITYField = value;
                this.RaisePropertyChanged("QUALITY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=31)]
        public string DEATH_ANAESTHESIA {
            get {
                return this.dEATH_ANAESTHESIAField;
            }
            set {
                this.dEATH_ANAESTHESIAField = value;
                this.RaisePropertyChanged("DEATH_ANAESTHESIA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=32)]
        public string IS_TEACH {
            get {
                return this.iS_TEACHField;
            }
            set {
                this.iS_TEACHField = value;
                this.RaisePropertyChanged("IS_TEACH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        public string IS_FIRT_DIAGNOSISE {
            get {
                return this.iS_FIRT_DIAGNOSISEField;
            }
            set {
                this.iS_FIRT_DIAGNOSISEField = value;
                this.RaisePropertyChanged("IS_FIRT_DIAGNOSISE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=34)]
        public string IS_F0LLOW {
            get {
                return this.iS_F0LLOWField;
            }
            set {
                this.iS_F0LLOWField = value;
                this.RaisePropertyChanged("IS_F0LLOW");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=35)]
        public string REACT_BLOOD {
            get {
                return this.rEACT_BLOODField;
            }
            set {
                this.rEACT_BLOODField = value;
                this.RaisePropertyChanged("REACT_BLOOD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=36)]
        public string REACT_INFUSION {
            get {
                return this.rEACT_INFUSIONField;
            }
            set {
                this.rEACT_INFUSIONField = value;
                this.RaisePropertyChanged("REACT_INFUSION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=37)]
        public string DRGS {
            get {
                return this.dRGSField;
            }
            set {
                this.dRGSField = value;
                this.RaisePropertyChanged("DRGS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=38)]
        public string FEE_RADIATION {
            get {
                return this.fEE_RADIATIONField;
            }
            set {
                this.fEE_RADIATIONField = value;
                this.RaisePropertyChanged("FEE_RADIATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=39)]
        public string FEE_LAB {
            get {
                return this.fEE_LABField;
            }
            set {
                this.fEE_LABField = value;
                this.RaisePropertyChanged("FEE_LAB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=40)]
        public string FEE_OXYGEN {
            get {
                return this.fEE_OXYGENField;
            }
            set {
                this.fEE_OXYGENField = value;
                this.RaisePropertyChanged("FEE_OXYGEN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=41)]
        public string SALVAGE_SUCC_TIMES {
            get {
                return this.sALVAGE_SUCC_TIMESField;
            }
            set {
                this.sALVAGE_SUCC_TIMESField = value;
                this.RaisePropertyChanged("SALVAGE_SUCC_TIMES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=42)]
        public string SALVAGE_TIMES {
            get {
                return this.sALVAGE_TIMESField;
            }
            set {
                this.sALVAGE_TIMESField = value;
                this.RaisePropertyChanged("SALVAGE_TIMES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=43)]
        public string FEE_BLOOD {
            get {
                return this.fEE_BLOODField;
            }
            set {
                this.fEE_BLOODField = value;
                this.RaisePropertyChanged("FEE_BLOOD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public string FEE_CH_DRUG {
            get {
                return this.fEE_CH_DRUGField;
            }
            set {
                this.fEE_CH_DRUGField = value;
                this.RaisePropertyChanged("FEE_CH_DRUG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public string FEE_TEND {
            get {
                return this.fEE_TENDField;
            }
            set {
                this.fEE_TENDField = value;
                this.RaisePropertyChanged("FEE_TEND");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public string FEE_BED {
            get {
                return this.fEE_BEDField;
            }
            set {
                this.fEE_BEDField = value;
                this.RaisePropertyChanged("FEE_BED");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public string FEE_TOTAL {
            get {
                return this.fEE_TOTALField;
            }
            set {
                this.fEE_TOTALField = value;
                this.RaisePropertyChanged("FEE_TOTAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public string ICD_SYSTEM {
            get {
                return this.iCD_SYSTEMField;
            }
            set {
                this.iCD_SYSTEMField = value;
                this.RaisePropertyChanged("ICD_SYSTEM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public string FEE_CH_WEST_DRUG {
            get {
                return this.fEE_CH_WEST_DRUGField;
            }
            set {
                this.fEE_CH_WEST_DRUGField = value;
                this.RaisePropertyChanged("FEE_CH_WEST_DRUG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public string FEE_WEST_DRUG {
            get {
                return this.fEE_WEST_DRUGField;
            }
            set {
                this.fEE_WEST_DRUGField = value;
                this.RaisePropertyChanged("FEE_WEST_DRUG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public string FEE_TREAT {
            get {
                return this.fEE_TREATField;
            }
            set {
                this.fEE_TREATField = value;
                this.RaisePropertyChanged("FEE_TREAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public string BLOOD_WB {
            get {
                return this.bLOOD_WBField;
            }
            set {
                this.bLOOD_WBField = value;
                this.RaisePropertyChanged("BLOOD_WB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public string BLOOD_OTHER {
            get {
                return this.bLOOD_OTHERField;
            }
            set {
                this.bLOOD_OTHERField = value;
                this.RaisePropertyChanged("BLOOD_OTHER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public string CONSULT_HOSPITAL {
            get {
                return this.cONSULT_HOSPITALField;
            }
            set {
                this.cONSULT_HOSPITALField = value;
                this.RaisePropertyChanged("CONSULT_HOSPITAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public string TEND_SPECIAL {
            get {
                return this.tEND_SPECIALField;
            }
            set {
                this.tEND_SPECIALField = value;
                this.RaisePropertyChanged("TEND_SPECIAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public string TEND_ICU {
            get {
                return this.tEND_ICUField;
            }
            set {
                this.tEND_ICUField = value;
                this.RaisePropertyChanged("TEND_ICU");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public string BLOOD_PLASMA {
            get {
                return this.bLOOD_PLASMAField;
            }
            set {
                this.bLOOD_PLASMAField = value;
                this.RaisePropertyChanged("BLOOD_PLASMA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public string TEND_II {
            get {
                return this.tEND_IIField;
            }
            set {
                this.tEND_IIField = value;
                this.RaisePropertyChanged("TEND_II");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public string TEND_I {
            get {
                return this.tEND_IField;
            }
            set {
                this.tEND_IField = value;
                this.RaisePropertyChanged("TEND_I");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public string TEND_AAA {
            get {
                return this.tEND_AAAField;
            }
            set {
                this.tEND_AAAField = value;
                this.RaisePropertyChanged("TEND_AAA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public string TEND_III {
            get {
                return this.tEND_IIIField;
            }
            set {
                this.tEND_IIIField = value;
                this.RaisePropertyChanged("TEND_III");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public string CONSULT_REMOTE {
            get {
                return this.cONSULT_REMOTEField;
            }
            set {
                this.cONSULT_REMOTEField = value;
                this.RaisePropertyChanged("CONSULT_REMOTE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public string BLOOD_RBC {
            get {
                return this.bLOOD_RBCField;
            }
            set {
                this.bLOOD_RBCField = value;
                this.RaisePropertyChanged("BLOOD_RBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public string BLOOD_PLT {
            get {
                return this.bLOOD_PLTField;
            }
            set {
                this.bLOOD_PLTField = value;
                this.RaisePropertyChanged("BLOOD_PLT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public string PATIENT_SEX {
            get {
                return this.pATIENT_SEXField;
            }
            set {
                this.pATIENT_SEXField = value;
                this.RaisePropertyChanged("PATIENT_SEX");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public string FEE_DELIVER {
            get {
                return this.fEE_DELIVERField;
            }
            set {
                this.fEE_DELIVERField = value;
                this.RaisePropertyChanged("FEE_DELIVER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
        public string FEE_CHECK {
            get {
                return this.fEE_CHECKField;
            }
            set {
                this.fEE_CHECKField = value;
                this.RaisePropertyChanged("FEE_CHECK");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public string IN_TIMES {
            get {
                return this.iN_TIMESField;
            }
            set {
                this.iN_TIMESField = value;
                this.RaisePropertyChanged("IN_TIMES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public string FEE_OPERATE {
            get {
                return this.fEE_OPERATEField;
            }
            set {
                this.fEE_OPERATEField = value;
                this.RaisePropertyChanged("FEE_OPERATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public string EHR_ID {
            get {
                return this.eHR_IDField;
            }
            set {
                this.eHR_IDField = value;
                this.RaisePropertyChanged("EHR_ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public string FEE_LOOK_AFTER {
            get {
                return this.fEE_LOOK_AFTERField;
            }
            set {
                this.fEE_LOOK_AFTERField = value;
                this.RaisePropertyChanged("FEE_LOOK_AFTER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public string FEE_OTHER {
            get {
                return this.fEE_OTHERField;
            }
            set {
                this.fEE_OTHERField = value;
                this.RaisePropertyChanged("FEE_OTHER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public string FEE_CH {
            get {
                return this.fEE_CHField;
            }
            set {
                this.fEE_CHField = value;
                this.RaisePropertyChanged("FEE_CH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public string FEE_ANAESTHESIA {
            get {
                return this.fEE_ANAESTHESIAField;
            }
            set {
                this.fEE_ANAESTHESIAField = value;
                this.RaisePropertyChanged("FEE_ANAESTHESIA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public string HOSPITAL_INFECT_TIMES {
            get {
                return this.hOSPITAL_INFECT_TIMESField;
            }
            set {
                this.hOSPITAL_INFECT_TIMESField = value;
                this.RaisePropertyChanged("HOSPITAL_INFECT_TIMES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
        public string FEE_BABY {
            get {
                return this.fEE_BABYField;
            }
            set {
                this.fEE_BABYField = value;
                this.RaisePropertyChanged("FEE_BABY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public string EDUCATION_DOCTOR_CODE {
            get {
                return this.eDUCATION_DOCTOR_CODEField;
            }
            set {
                this.eDUCATION_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("EDUCATION_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public string IN_DOCTOR_NAME {
            get {
                return this.iN_DOCTOR_NAMEField;
            }
            set {
                this.iN_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("IN_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public string IN_DOCTOR_CODE {
            get {
                return this.iN_DOCTOR_CODEField;
            }
            set {
                this.iN_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("IN_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public string GRADUATE_DOCTOR_NAME {
            get {
                return this.gRADUATE_DOCTOR_NAMEField;
            }
            set {
                this.gRADUATE_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("GRADUATE_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public string GRADUATE_DOCTOR_CODE {
            get {
                return this.gRADUATE_DOCTOR_CODEField;
            }
            set {
                this.gRADUATE_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("GRADUATE_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public string EDUCATION_DOCTOR_NAME {
            get {
                return this.eDUCATION_DOCTOR_NAMEField;
            }
            set {
                this.eDUCATION_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("EDUCATION_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
        public string QUALITY_NURSE_CODE {
            get {
                return this.qUALITY_NURSE_CODEField;
            }
            set {
                this.qUALITY_NURSE_CODEField = value;
                this.RaisePropertyChanged("QUALITY_NURSE_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=84)]
        public string QUALITY_NURSE_NAME {
            get {
                return this.qUALITY_NURSE_NAMEField;
            }
            set {
                this.qUALITY_NURSE_NAMEField = value;
                this.RaisePropertyChanged("QUALITY_NURSE_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=85)]
        public string F0LLOW_DURATION {
            get {
                return this.f0LLOW_DURATIONField;
            }
            set {
                this.f0LLOW_DURATIONField = value;
                this.RaisePropertyChanged("F0LLOW_DURATION");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
        public string QUALITY_DOCTOR_NAME {
            get {
                return this.qUALITY_DOCTOR_NAMEField;
            }
            set {
                this.qUALITY_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("QUALITY_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=87)]
        public string PRACTICE_DOCTOR_CODE {
            get {
                return this.pRACTICE_DOCTOR_CODEField;
            }
            set {
                this.pRACTICE_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("PRACTICE_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=88)]
        public string PRACTICE_DOCTOR_NAME {
            get {
                return this.pRACTICE_DOCTOR_NAMEField;
            }
            set {
                this.pRACTICE_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("PRACTICE_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=89)]
        public string QUALITY_DOCTOR_CODE {
            get {
                return this.qUALITY_DOCTOR_CODEField;
            }
            set {
                this.qUALITY_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("QUALITY_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=90)]
        public string PATIENT_AGE {
            get {
                return this.pATIENT_AGEField;
            }
            set {
                this.pATIENT_AGEField = value;
                this.RaisePropertyChanged("PATIENT_AGE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string MR_NO {
            get {
                return this.mR_NOField;
            }
            set {
                this.mR_NOField = value;
                this.RaisePropertyChanged("MR_NO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
        public string PATIENT_BIRTHDAY {
            get {
                return this.pATIENT_BIRTHDAYField;
            }
            set {
                this.pATIENT_BIRTHDAYField = value;
                this.RaisePropertyChanged("PATIENT_BIRTHDAY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        public string INPUTTER {
            get {
                return this.iNPUTTERField;
            }
            set {
                this.iNPUTTERField = value;
                this.RaisePropertyChanged("INPUTTER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
        public string PATIENT_NAME {
            get {
                return this.pATIENT_NAMEField;
            }
            set {
                this.pATIENT_NAMEField = value;
                this.RaisePropertyChanged("PATIENT_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
        public string DEPT_ADMISSION_TO {
            get {
                return this.dEPT_ADMISSION_TOField;
            }
            set {
                this.dEPT_ADMISSION_TOField = value;
                this.RaisePropertyChanged("DEPT_ADMISSION_TO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
        public string DEPT_DISCHARGE_TO_CODE {
            get {
                return this.dEPT_DISCHARGE_TO_CODEField;
            }
            set {
                this.dEPT_DISCHARGE_TO_CODEField = value;
                this.RaisePropertyChanged("DEPT_DISCHARGE_TO_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
        public string DEPT_ADMISSION_TO_CODE {
            get {
                return this.dEPT_ADMISSION_TO_CODEField;
            }
            set {
                this.dEPT_ADMISSION_TO_CODEField = value;
                this.RaisePropertyChanged("DEPT_ADMISSION_TO_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
        public string PAYWAY_MODE_CODE {
            get {
                return this.pAYWAY_MODE_CODEField;
            }
            set {
                this.pAYWAY_MODE_CODEField = value;
                this.RaisePropertyChanged("PAYWAY_MODE_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
        public string PAYWAY_MODE_NAME {
            get {
                return this.pAYWAY_MODE_NAMEField;
            }
            set {
                this.pAYWAY_MODE_NAMEField = value;
                this.RaisePropertyChanged("PAYWAY_MODE_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
        public string INPUTTER_CODE {
            get {
                return this.iNPUTTER_CODEField;
            }
            set {
                this.iNPUTTER_CODEField = value;
                this.RaisePropertyChanged("INPUTTER_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
        public string RELATION_WITH {
            get {
                return this.rELATION_WITHField;
            }
            set {
                this.rELATION_WITHField = value;
                this.RaisePropertyChanged("RELATION_WITH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
        public string RELATION_ADRESS {
            get {
                return this.rELATION_ADRESSField;
            }
            set {
                this.rELATION_ADRESSField = value;
                this.RaisePropertyChanged("RELATION_ADRESS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string RELATION_NAME {
            get {
                return this.rELATION_NAMEField;
            }
            set {
                this.rELATION_NAMEField = value;
                this.RaisePropertyChanged("RELATION_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
        public string BLOOD_NAME {
            get {
                return this.bLOOD_NAMEField;
            }
            set {
                this.bLOOD_NAMEField = value;
                this.RaisePropertyChanged("BLOOD_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
        public string MEDICAL_ID {
            get {
                return this.mEDICAL_IDField;
            }
            set {
                this.mEDICAL_IDField = value;
                this.RaisePropertyChanged("MEDICAL_ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public string FIRST_TRANSFER_DEPT_CODE {
            get {
                return this.fIRST_TRANSFER_DEPT_CODEField;
            }
            set {
                this.fIRST_TRANSFER_DEPT_CODEField = value;
                this.RaisePropertyChanged("FIRST_TRANSFER_DEPT_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
        public string FIRST_TRANSFER_DEPT {
            get {
                return this.fIRST_TRANSFER_DEPTField;
            }
            set {
                this.fIRST_TRANSFER_DEPTField = value;
                this.RaisePropertyChanged("FIRST_TRANSFER_DEPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
        public string CODING_NAME {
            get {
                return this.cODING_NAMEField;
            }
            set {
                this.cODING_NAMEField = value;
                this.RaisePropertyChanged("CODING_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
        public string RELATION_TEL {
            get {
                return this.rELATION_TELField;
            }
            set {
                this.rELATION_TELField = value;
                this.RaisePropertyChanged("RELATION_TEL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public string CODING_ID {
            get {
                return this.cODING_IDField;
            }
            set {
                this.cODING_IDField = value;
                this.RaisePropertyChanged("CODING_ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
        public string DRUG_ALLERGY {
            get {
                return this.dRUG_ALLERGYField;
            }
            set {
                this.dRUG_ALLERGYField = value;
                this.RaisePropertyChanged("DRUG_ALLERGY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public string DEPT_HEAD_CODE {
            get {
                return this.dEPT_HEAD_CODEField;
            }
            set {
                this.dEPT_HEAD_CODEField = value;
                this.RaisePropertyChanged("DEPT_HEAD_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
        public string POISON_REASON {
            get {
                return this.pOISON_REASONField;
            }
            set {
                this.pOISON_REASONField = value;
                this.RaisePropertyChanged("POISON_REASON");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public string COMPLICATION_NAME {
            get {
                return this.cOMPLICATION_NAMEField;
            }
            set {
                this.cOMPLICATION_NAMEField = value;
                this.RaisePropertyChanged("COMPLICATION_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string PATHOLOGY_DIAGNOSISE {
            get {
                return this.pATHOLOGY_DIAGNOSISEField;
            }
            set {
                this.pATHOLOGY_DIAGNOSISEField = value;
                this.RaisePropertyChanged("PATHOLOGY_DIAGNOSISE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
        public string PRIMARY_DOCTOR_CODE {
            get {
                return this.pRIMARY_DOCTOR_CODEField;
            }
            set {
                this.pRIMARY_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("PRIMARY_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
        public string PRIMARY_DOCTOR_NAME {
            get {
                return this.pRIMARY_DOCTOR_NAMEField;
            }
            set {
                this.pRIMARY_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("PRIMARY_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public string SENIOR_DOCTOR_NAME {
            get {
                return this.sENIOR_DOCTOR_NAMEField;
            }
            set {
                this.sENIOR_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("SENIOR_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public string DEPT_HEAD_NAME {
            get {
                return this.dEPT_HEAD_NAMEField;
            }
            set {
                this.dEPT_HEAD_NAMEField = value;
                this.RaisePropertyChanged("DEPT_HEAD_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public string SENIOR_DOCTOR_CODE {
            get {
                return this.sENIOR_DOCTOR_CODEField;
            }
            set {
                this.sENIOR_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("SENIOR_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public string COMPLICATION_CODE {
            get {
                return this.cOMPLICATION_CODEField;
            }
            set {
                this.cOMPLICATION_CODEField = value;
                this.RaisePropertyChanged("COMPLICATION_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public string OUT_DOCTOR_CODE {
            get {
                return this.oUT_DOCTOR_CODEField;
            }
            set {
                this.oUT_DOCTOR_CODEField = value;
                this.RaisePropertyChanged("OUT_DOCTOR_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public string OUT_DOCTOR_NAME {
            get {
                return this.oUT_DOCTOR_NAMEField;
            }
            set {
                this.oUT_DOCTOR_NAMEField = value;
                this.RaisePropertyChanged("OUT_DOCTOR_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=124)]
        public string OUT_DIAGNOSISE_NAME {
            get {
                return this.oUT_DIAGNOSISE_NAMEField;
            }
            set {
                this.oUT_DIAGNOSISE_NAMEField = value;
                this.RaisePropertyChanged("OUT_DIAGNOSISE_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public string DEPT_DISCHARGE_TO {
            get {
                return this.dEPT_DISCHARGE_TOField;
            }
            set {
                this.dEPT_DISCHARGE_TOField = value;
                this.RaisePropertyChanged("DEPT_DISCHARGE_TO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public string OUT_DIAGNOSISE_CODE {
            get {
                return this.oUT_DIAGNOSISE_CODEField;
            }
            set {
                this.oUT_DIAGNOSISE_CODEField = value;
                this.RaisePropertyChanged("OUT_DIAGNOSISE_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
        public string HOSPITAL_INFECT_CODE {
            get {
                return this.hOSPITAL_INFECT_CODEField;
            }
            set {
                this.hOSPITAL_INFECT_CODEField = value;
                this.RaisePropertyChanged("HOSPITAL_INFECT_CODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public string HOSPITAL_INFECT_NAME {
            get {
                return this.hOSPITAL_INFECT_NAMEField;
            }
            set {
                this.hOSPITAL_INFECT_NAMEField = value;
                this.RaisePropertyChanged("HOSPITAL_INFECT_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public string IN_DIAGNOSISE_NAME {
            get {
                return this.iN_DIAGNOSISE_NAMEField;
            }
            set {
                this.iN_DIAGNOSISE_NAMEField = value;
                this.RaisePropertyChanged("IN_DIAGNOSISE_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public string IN_STATUS_NAME {
            get {
                return this.iN_STATUS_NAMEField;
            }
            set {
                this.iN_STATUS_NAMEField = value;
                this.RaisePropertyChanged("IN_STATUS_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
        public string IN_DIAGNOSISE_CODE {
            get {
                return this.iN_DIAGNOSISE_CODEField;
            }
            set {
                this.iN_DIAGNOSISE_CODEField = value;
                this.RaisePropertyChanged("IN_DIAGNOSISE_CODE");
            }
        }
        
        /// <summary>
        /// 生成PropertyChanged事件处理句柄
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// 引发此实体的PropertyChanged事件。
        /// </summary>
        /// <param name="propertyName">已更改属性的名称</param>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
