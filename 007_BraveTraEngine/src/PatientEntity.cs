/*
 * Describes one patient visit record as a mutable set of string properties covering identity,
 * department, bed, clinical pathway, version, doctors, diagnoses and timing. Nearly every property
 * stores and returns its field unchanged; only Sex and State transform on read. Sex passes the
 * literal Chinese values for male or female straight through and hands anything else, null
 * included, to CommonUtils.GetSex, so its getter may return something other than what was set.
 * State reads as "0" whenever its field is null or empty. DataPathType is the only non-string
 * value and defaults to 0.
 */
using System.Windows;
using System.ServiceModel;

namespace BraveTra.Engine {
    /// <summary> 
    /// 就诊记录实体类。 
    /// </summary> 
    [ServiceContract]
    public class PatientEntity {

        /// <summary>
        /// Raw value as assigned; the Sex getter may return a converted form of it, so code inside
        /// the class that needs the original must read this field rather than the property.
        /// </summary>
        private string _Sex;
        /// <summary>
        /// 患者性别。
        /// </summary>
        public string Sex {
            get { 
                // Values already in the readable form are returned as is, with no conversion; the
                // comparison is exact, so a value with surrounding spaces goes down the conversion
                // path instead.
                if(_Sex=="男"||_Sex=="女"){
                    return _Sex;
                }
                // Everything else, null and empty included, is delegated, so the result depends on
                // CommonUtils.GetSex; nothing is cached, and the conversion runs again on every
                // read.
                return CommonUtils.GetSex(_Sex); 
                }
            set { _Sex = value; }
        }
        /// <summary>
        /// Plain storage with no default; an unset value reads as null, as with every other string
        /// property here except Sex and State.
        /// </summary>
        string fID;
        /// <summary>
        /// 唯一表示符。
        /// </summary>
        public string FID {
            get { return fID; }
            set { fID = value; }
        }

        /// <summary>
        /// Independent of MainMPI; setting one never changes the other.
        /// </summary>
        string mpiId;
        /// <summary>
        /// 病人主索引号
        /// </summary>
        public string MpiId {
            get { return mpiId; }
            set { mpiId = value; }
        }
        string name;
        /// <summary>
        /// 患者名称。
        /// </summary>
        public string Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Backing value for State; it may hold null or empty, which the getter hides from callers.
        /// </summary>
        private string _State;
        /// <summary>
        /// 患者状态
        /// </summary>
        public string State {
            get {
                // Null and empty both read as "0", e.g. a new instance or one set to "" reports
                // "0"; whitespace is not treated as empty and is returned unchanged.
                if (string.IsNullOrEmpty(_State)) return "0";
                return _State;
            }
            set {
                // Stored unchanged, so assigning null and reading back gives "0" rather than null.
                _State = value;
            }
        }


        string hospitalNumber;
        /// <summary>
        /// 住院流水号（住院号）。
        /// </summary>
        public string HospitalNumber {
            get { return hospitalNumber; }
            set { hospitalNumber = value; }
        }
        /// <summary>
        /// Separate from State: no default is applied here, so an unset Status reads as null.
        /// </summary>
        string status;
        /// <summary>
        /// 患者就诊状态（就诊、出院）。
        /// </summary>
        public string Status {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Kept as text; no date format is checked or parsed in this class.
        /// </summary>
        string date;
        /// <summary>
        /// 入径日期。
        /// </summary>
        public string Date {
            get { return date; }
            set { date = value; }
        }
        string deptCode;
        /// <summary>
        /// 科室编码。
        /// </summary>
        public string DeptCode {
            get { return deptCode; }
            set { deptCode = value; }
        }
        string deptName;
        /// <summary>
        /// 科室名称。
        /// </summary>
        public string DeptName {
            get { return deptName; }
            set { deptName = value; }
        }
        string bedNumber;
        /// <summary>
        /// 病床号。
        /// </summary>
        public string BedNumber {
            get { return bedNumber; }
            set { bedNumber = value; }
        }
        /// <summary>
        /// Stored as text, so the value is not validated as a number.
        /// </summary>
        string age;
        /// <summary>
        /// 患者年龄。
        /// </summary>
        public string Age {
            get { return age; }
            set { age = value; }
        }
        string bloodType;
        /// <summary>
        /// 血型。
        /// </summary>
        public string BloodType {
            get { return bloodType; }
            set { bloodType = value; }
        }
        string fOPID;
        /// <summary>
        ///  病例ID
        /// </summary>
        public string FOPID {
            get { return fOPID; }
            set { fOPID = value; }
        }
        string clinicDiagnose;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string CLINIC_DIAGNOSE {
            get { return clinicDiagnose; }
            set { clinicDiagnose = value; }
        }
        string hOUSE_DOC_CODE;
        /// <summary>
        ///  住院医师
        /// </summary>
        public string HOUSE_DOC_CODE {
            get { return hOUSE_DOC_CODE; }
            set { hOUSE_DOC_CODE = value; }
        }
        string hOUSE_DOC_NAME;
        /// <summary>
        /// 住院医师名称
        /// </summary>
        public string HOUSE_DOC_NAME {
            get { return hOUSE_DOC_NAME; }
            set { hOUSE_DOC_NAME = value; }
        }
        string oPS_DOC_NAME;
        /// <summary>
        /// 手术医师名称
        /// </summary>
        public string OPS_DOC_NAME {
            get { return oPS_DOC_NAME; }
            set { oPS_DOC_NAME = value; }
        }
        string iDENNO;
        /// <summary>
        /// 变异代码
        /// </summary>
        public string IDENNO {
            get { return iDENNO; }
            set { iDENNO = value; }
        }
        string iN_SOURCE;
        /// <summary>
        /// 进入途径
        /// </summary>
        public string IN_SOURCE {
            get { return iN_SOURCE; }
            set { iN_SOURCE = value; }
        }
        /// <summary>
        /// Held as a string, so no numeric range or format is enforced.
        /// </summary>
        string iN_TIMES;
        /// <summary>
        /// 住院次数
        /// </summary>
        public string IN_TIMES {
            get { return iN_TIMES; }
            set { iN_TIMES = value; }
        }
        string fOPNO;
        /// <summary>
        /// 路径代码
        /// </summary>
        public string FOPNO {
            get { return fOPNO; }
            set { fOPNO = value; }
        }

        string fopname;
        /// <summary>
        /// 路径名称
        /// </summary>
        public string FOPNAME {
            get { return fopname; }
            set { fopname = value; }
        }
        string foRID;
        /// <summary>
        /// 版本ID
        /// </summary>
        public string FORID {
            get { return foRID; }
            set { foRID = value; }
        }
        string forName;
        /// <summary>
        /// 版本名称
        /// </summary>
        public string FORNAME {
            get { return forName; }
            set { forName = value; }
        }
        /// <summary>
        /// 入径前日期
        /// </summary>
        string pre_date;
        public string PRE_DATE {
            get { return pre_date; }
            set { pre_date = value; }
        }
        string wardNo;
        /// <summary>
        /// 病区
        /// </summary>
        public string WardNO {
            get { return wardNo; }
            set { wardNo = value; }
        }

        string persionId;
        /// <summary>
        /// 个人标识号
        /// </summary>
        public string PERSIONID {
            get { return persionId; }
            set { persionId = value; }
        }


        /// <summary>
        /// Opaque text; nothing here parses or validates it as JSON.
        /// </summary>
        string jsonData;
        /// <summary>
        /// json数据
        /// </summary>
        public string JsonData {
            get { return jsonData; }
            set { jsonData = value; }
        }
        string lastTime;
        /// <summary>
        /// 最近更新时间
        /// </summary>
        public string Lastime {
            get { return lastTime; }
            set { lastTime = value; }
        }
        /// <summary>
        /// Unlike the string fields this is an int, so an unset instance reports 0 rather than
        /// null.
        /// </summary>
        private int dataPathType;
        /// <summary>
        /// 数据路径类型（住院，门诊）
        /// </summary>
        public int DataPathType {
            get { return dataPathType; }
            set { dataPathType = value; }
        }
        string outTime;
        /// <summary>
        /// 出径时间
        /// </summary>
        public string OutTime {
            get { return outTime; }
            set { outTime = value; }
        }

        /// <summary>
        /// Distinct from CLINIC_DIAGNOSE and OutDiag; each is stored separately with no link
        /// between them.
        /// </summary>
        private string diagnosis;

        public string Diagnosis {
            get { return diagnosis; }
            set { diagnosis = value; }
        }

        private string examsum;

        public string ExamSum {
            get { return examsum; }
            set { examsum = value; }
        }

        private string labsum;

        public string LabSum {
            get { return labsum; }
            set { labsum = value; }
        }



        string outDiag;
        /// <summary>
        /// 出院诊断
        /// </summary>
        public string OutDiag {
            get { return outDiag; }
            set { outDiag = value; }
        }
        /// <summary>
        /// 患者主表mpi
        /// </summary>
        string _MainMPI;
        /// <summary>
        /// Independent of MpiId; the two values are never kept in sync by this class.
        /// </summary>
        public string MainMPI {
            get { return _MainMPI; }
            set { _MainMPI = value; }
        }
        /// <summary>
        /// 住院天数
        /// </summary>
        string _inDays;
        /// <summary>
        /// Kept as text with no check that it holds a day count.
        /// </summary>
        public string inDays {
            get { return _inDays; }
            set { _inDays = value; }
        } 
    }
}
