using System;

namespace BraveTra.Engine
{
    /// <summary>
    /// Marked Serializable for persistence. QRPort and Debug are ints that default to zero when
    /// unset. The other settings stay strings.
    /// </summary>
    [Serializable]
    public class PacsSettingModel
    {
        public string RARPath { get; set; }

        public string AutoLoadImage { get; set; }

        /// <summary>
        /// 服务器端口
        /// </summary>
        public int QRPort { get; set; }

        /// <summary>
        /// AE
        /// </summary>
        public string QRAE { get; set; }

        /// <summary>
        /// 是否启动Debug
        /// </summary>
        public int Debug { get; set; }

        /// <summary>
        /// IP/域名
        /// </summary>
        public string QRAddress { get; set; }

        /// <summary>
        /// QR解码方式
        /// </summary>
        public string QRMode { get; set; }

        public string QELevel { get; set; }
    }
}
