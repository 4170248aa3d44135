using System;

namespace BraveTra.Engine
{
    /// <summary>检验项目（一条检验结果）</summary>
    [Serializable]
    public class TestItemModel
    {
        /// <summary>项目名称</summary>
        public string ItemName { get; set; }
        /// <summary>项目代码</summary>
        public string enName { get; set; }
        /// <summary>参考值</summary>
        public string ReferenceValue { get; set; }
        /// <summary>是否异常：0 正常，1 偏高，2 偏低</summary>
        public string isException { get; set; }
        /// <summary>单位</summary>
        public string Unit { get; set; }
        /// <summary>结果</summary>
        public string Result { get; set; }
    }
}
