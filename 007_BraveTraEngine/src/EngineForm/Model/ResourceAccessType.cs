namespace BraveTra.Engine.EngineForm.Model
{
    /// <summary>资源访问方式（DownLoadPatientData 的 downType；1 时下载出错会提示）</summary>
    public static class ResourceAccessType
    {
        /// <summary>通过 FTP 下载</summary>
        public const int FTP = 1;
    }
}
