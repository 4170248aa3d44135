namespace BraveTra.Engine
{
    /// <summary>
    /// SortIndex is a string, so ordering by it directly sorts by text rather than by number.
    /// </summary>
    public class SearchDeptConfig
    {
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DeptName { get; set; }

        /// <summary>
        /// 科室排序
        /// </summary>
        public string SortIndex { get; set; }
    }
}
