using System;

namespace BraveTra.Engine
{
    /// <summary>
    /// Marked Serializable for persistence. Every field is a string, including the interval, the
    /// timing and the download flag, so callers parse them before use. The FTP and centre platform
    /// passwords are kept in plain string properties and are written out along with the rest when
    /// the object is serialized.
    /// </summary>
    [Serializable]
    public class StoreSettingModel
    {

        /// <summary>
        /// FTP 服务器地址
        /// </summary>
        public string ftpAddress { get; set; }

        /// <summary>
        /// FTP 用户名
        /// </summary>
        public string ftpUSerName { get; set; }

        /// <summary>
        /// FTP 密码
        /// </summary>
        public string ftpPwd { get; set; }

        /// <summary>
        /// FTP 下载路径
        /// </summary>
        public string ftpDownloadPath { get; set; }

        /// <summary>
        /// 自动下载数据科室
        /// </summary>
        public string OfflineDept { get; set; }

        /// <summary>
        /// 从建议开始下载数据
        /// </summary>
        public string OfflineTiming { get; set; }

        /// <summary>
        /// 下载数据间隔时间
        /// </summary>
        public string dataDownloadUsingTime { get; set; }

        /// <summary>
        /// 是否启动PACS数据下载
        /// </summary>
        public string ifDownloadImageData { get; set; }

        /// <summary>
        /// 中心平台检验检查数据接口地址
        /// </summary>
        public string CenterDataAddress { get; set; }

        /// <summary>
        /// 中心平台检验检查数据密钥
        /// </summary>
        public string CenterUserName { get; set; }

        /// <summary>
        /// 中心平台检验检查数据接口密码
        /// </summary>
        public string CenterPassword { get; set; }
    }
}
