
/*
 * Holds the selected patient and the patient search scope as process-wide static state.
 */
namespace BraveTra.Engine
{
    /// <summary>患者信息的运行时实体
    /// 用于和服务器之间的通讯，获取运行时的患者
    /// </summary>
    public class PatientRuntimeInfo
    {
        /// <summary>当前患者基本信息
        /// 请注意：当选中某个病人的时候给这个实体赋值
        /// </summary>
        public static PatientEntity PEntity = new PatientEntity();

        public static bool IsOutPatient
        {
            // A null State counts as not outpatient, while any other value except "0", for example
            // "1", counts as outpatient.
            get { return PEntity.State == null ? false : PEntity.State != "0"; }
        }
        /// <summary>病人检索的数据范围
        /// 默认为 1，用基本设置里的全局配置初始化该变量
        /// </summary>
        public static string _searchScope;

        public static string SearchScope
        {
            get
            {
                // Resolved on first read: the common setting's DataSource if it is present, else
                // "1". Setting the value to null or empty makes the next read resolve it again.
                if (string.IsNullOrEmpty(_searchScope))
                {
                    if (Setting.CommonSetting != null)
                    {
                        _searchScope = Setting.CommonSetting.DataSource;
                    }
                    if (string.IsNullOrEmpty(_searchScope))
                        _searchScope = "1";
                }
                return _searchScope;
            }
            set { _searchScope = value; }
        }

    }
}
