/*
 * Marked Serializable so runtime serialization can carry it; it holds settings only, with no logic
 * or validation.
 */
using System;

namespace BraveTra.Engine
{
    [Serializable]
    public class NetWorkSettingModel
    {
        /// <summary>
        /// 远程查看超时时间
        /// </summary>
        public int Time { get; set; }

        /// <summary>
        /// 集成平台地址
        /// </summary>
        public string HIMAPadrress { get; set; }

        /// <summary>
        /// Held as text, unlike the int Time above, so no parsing happens here.
        /// </summary>
        public string ConnectTime { get; set; }

        public string IndexStd { get; set; }

        public string CenterIndex { get; set; }

        public string InhosIndex { get; set; }

        public string GuoHaoHttpAddress { get; set; }
    }
}
