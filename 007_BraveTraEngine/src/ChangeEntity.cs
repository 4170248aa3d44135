/*
 * Holds one patient's admission, department and surgery staff values as a flat, mutable set of
 * strings. Each value sits in a private field behind a get/set property that stores and returns it
 * unchanged. Nothing is parsed, validated or derived: dates, age, visit count and codes stay text,
 * and related pairs such as a code and its name are assigned separately. Any property that is
 * never assigned reads as null.
 */
namespace BraveTra.Engine
{
    public class ChangeEntity
    {
        /// <summary>
        /// 患者姓名
        /// </summary>
        private string _name;

        public string NAME
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 出生日期
        /// </summary>
        private string _birthday;

        /// <summary>
        /// Kept as text in whatever format the caller supplies. AGE is not computed from it, so the
        /// two can disagree unless both are filled from the same source.
        /// </summary>
        public string BIRTHDAY
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        private string _sex;

        public string SEX
        {
            get { return _sex; }
            set { _sex = value; }
        }

        /// <summary>
        /// 住院号
        /// </summary>
        private string _in_sno;

        public string IN_SNO
        {
            get { return _in_sno; }
            set { _in_sno = value; }
        }

        /// <summary>
        /// 住院状态
        /// </summary>
        private string _in_state;

        public string IN_STATE
        {
            get { return _in_state; }
            set { _in_state = value; }
        }

        /// <summary>
        /// 入院日期
        /// </summary>
        private string _in_date;

        /// <summary>
        /// Stored as text and never compared with DISCHARGE_DATE, so nothing stops a discharge date
        /// that is earlier than the admission date. Callers that sort or subtract dates must parse
        /// both first.
        /// </summary>
        public string IN_DATE
        {
            get { return _in_date; }
            set { _in_date = value; }
        }

        /// <summary>
        /// 出院日期
        /// </summary>
        private string _discharge_date;

        public string DISCHARGE_DATE
        {
            get { return _discharge_date; }
            set { _discharge_date = value; }
        }

        /// <summary>
        /// 科室编码
        /// </summary>
        private string _dept_code;

        /// <summary>
        /// Set independently of DEPT_NAME. Changing one does not update the other, so code and name
        /// stay consistent only if the caller assigns both together.
        /// </summary>
        public string DEPT_CODE
        {
            get { return _dept_code; }
            set { _dept_code = value; }
        }

        /// <summary>
        /// 科室名称
        /// </summary>
        private string _dept_name;

        public string DEPT_NAME
        {
            get { return _dept_name; }
            set { _dept_name = value; }
        }

        /// <summary>
        /// 床号
        /// </summary>
        private string _bed_no;

        public string BED_NO
        {
            get { return _bed_no; }
            set { _bed_no = value; }
        }

        /// <summary>
        /// 费别代码
        /// </summary>
        private string _fabo;

        public string FABO
        {
            get { return _fabo; }
            set { _fabo = value; }
        }

        /// <summary>
        /// 年龄
        /// </summary>
        private string _age;

        /// <summary>
        /// A string rather than a number, so it can hold any text, including an empty string.
        /// Arithmetic or range checks need parsing first.
        /// </summary>
        public string AGE
        {
            get { return _age; }
            set { _age = value; }
        }

        /// <summary>
        /// 经治医师编码
        /// </summary>
        private string _fopid;

        public string FOPID
        {
            get { return _fopid; }
            set { _fopid = value; }
        }

        /// <summary>
        /// 门诊诊断
        /// </summary>
        private string _clinic_diagnose;

        public string CLINIC_DIAGNOSE
        {
            get { return _clinic_diagnose; }
            set { _clinic_diagnose = value; }
        }

        /// <summary>
        /// 责任医师编码
        /// </summary>
        private string _house_doc_code;

        /// <summary>
        /// Pairs with HOUSE_DOC_NAME only by convention. As with the department pair, no lookup
        /// links code and name, so each must be set explicitly.
        /// </summary>
        public string HOUSE_DOC_CODE
        {
            get { return _house_doc_code; }
            set { _house_doc_code = value; }
        }

        /// <summary>
        /// 责任医师名称
        /// </summary>
        private string _house_doc_name;

        public string HOUSE_DOC_NAME
        {
            get { return _house_doc_name; }
            set { _house_doc_name = value; }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        private string _idenno;

        /// <summary>
        /// Held as a string, so leading zeros and any letter characters survive exactly as given,
        /// which a numeric type would not preserve.
        /// </summary>
        public string IDENNO
        {
            get { return _idenno; }
            set { _idenno = value; }
        }

        /// <summary>
        /// 患者来源（门诊－1，住院－2）
        /// </summary>
        private string _in_source;

        /// <summary>
        /// The setter accepts any string, not only the two values in the field comment. A test such
        /// as IN_SOURCE == "2" fails for " 2" or "02", so callers should normalise before
        /// comparing.
        /// </summary>
        public string IN_SOURCE
        {
            get { return _in_source; }
            set { _in_source = value; }
        }

        /// <summary>
        /// 第几次在院
        /// </summary>
        private string _in_times;

        /// <summary>
        /// Text, not an integer. Compared as strings, "10" orders before "9", so convert it to a
        /// number before counting or sorting admissions.
        /// </summary>
        public string IN_TIMES
        {
            get { return _in_times; }
            set { _in_times = value; }
        }

        /// <summary>
        /// 手术主刀医生
        /// </summary>
        private string _ops_doc_name;

        public string OPS_DOC_NAME
        {
            get { return _ops_doc_name; }
            set { _ops_doc_name = value; }
        }

        /// <summary>
        /// 手术医生编码
        /// </summary>
        private string _fopno;

        /// <summary>
        /// FOPNO/FOPNAME and FORID/FORNAME below are separate code-and-name pairs. Each half is set
        /// on its own, with no link between them.
        /// </summary>
        public string FOPNO
        {
            get { return _fopno; }
            set { _fopno = value; }
        }

        /// <summary>
        /// 手术医生名称
        /// </summary>
        private string _fopname;

        public string FOPNAME
        {
            get { return _fopname; }
            set { _fopname = value; }
        }

        /// <summary>
        /// 麻醉医师编码
        /// </summary>
        private string _forid;

        public string FORID
        {
            get { return _forid; }
            set { _forid = value; }
        }

        /// <summary>
        /// 麻醉医师名称
        /// </summary>
        private string _forname;

        public string FORNAME
        {
            get { return _forname; }
            set { _forname = value; }
        }

        /// <summary>
        /// 准备进手术日期
        /// </summary>
        private string _pre_date;

        public string PRE_DATE
        {
            get { return _pre_date; }
            set { _pre_date = value; }
        }

        /// <summary>
        /// 床位标识
        /// </summary>
        private string _ward_no;

        public string WARD_NO
        {
            get { return _ward_no; }
            set { _ward_no = value; }
        }

        /// <summary>
        /// 副主任的手术的人的编码
        /// </summary>
        private string _persionid;

        public string PERSIONID
        {
            get { return _persionid; }
            set { _persionid = value; }
        }

        /// <summary>
        /// 1 , 2
        /// </summary>
        private string _fsort_id;

        /// <summary>
        /// Any string can be stored here. The values listed in the field comment are not enforced
        /// by the setter.
        /// </summary>
        public string FSORT_ID
        {
            get { return _fsort_id; }
            set { _fsort_id = value; }
        }
    }
}
