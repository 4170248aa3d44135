/*
 * Maps last-error codes from the two native libraries to Chinese messages through two fixed lookup
 * tables, one per library. Both public methods go through Format, which builds one line naming the
 * library, the code and its text.
 */
using System.Collections.Generic;

namespace HikPlayer.Helpers
{
    /// <summary>
    /// Turns the last-error codes of the device SDK (NET_DVR_GetLastError) and of the play
    /// library (PlayM4_GetLastError) into messages for the log and the Prompt delegate.
    /// </summary>
    public static class HikErrorHelper
    {
        private static readonly Dictionary<uint, string> _sdkErrors = new Dictionary<uint, string>
        {
            { 0, "没有错误" },
            { 1, "用户名密码错误" },
            { 2, "权限不足" },
            { 3, "SDK未初始化" },
            { 4, "通道号错误" },
            { 5, "设备总的连接数超过最大" },
            { 6, "版本不匹配" },
            { 7, "连接设备失败" },
            { 8, "向设备发送失败" },
            { 9, "从设备接收数据失败" },
            { 10, "从设备接收数据超时" },
            { 11, "传送的数据有误" },
            { 12, "调用次序错误" },
            { 13, "无此权限" },
            { 14, "设备命令执行超时" },
            { 17, "参数错误" },
            { 23, "设备不支持" },
            { 24, "设备忙" },
            { 34, "创建文件出错" },
            { 35, "打开文件出错" },
            { 41, "资源分配错误" },
            { 43, "缓冲区太小" },
            { 47, "用户不存在" },
        };

        /// <summary>
        /// Some numbers, such as 1 and 2, also appear in the SDK table with other meanings, so the
        /// getter used must match the library that produced the code.
        /// </summary>
        private static readonly Dictionary<uint, string> _playM4Errors = new Dictionary<uint, string>
        {
            { 0, "没有错误" },
            { 1, "输入参数非法" },
            { 2, "调用顺序不对" },
            { 4, "视频解码失败" },
            { 5, "音频解码失败" },
            { 6, "分配内存失败" },
            { 7, "文件操作失败" },
            { 11, "缓冲区满，输入流失败" },
            { 16, "系统不支持" },
            { 17, "没有文件头" },
            { 19, "初始化解码器失败" },
            { 26, "JPEG压缩错误" },
            { 31, "需要更多数据" },
            { 32, "无效端口" },
            { 34, "缓冲区太小" },
        };

        public static string GetSdkErrorByCode(uint code)
        {
            return Format("HCNetSDK", _sdkErrors, code);
        }

        public static string GetPlayM4ErrorByCode(uint code)
        {
            return Format("PlayM4", _playM4Errors, code);
        }

        /// <summary>
        /// Codes absent from the table, such as SDK code 15, still give a line ending in 未知错误; SDK
        /// code 7 gives HCNetSDK错误，错误码：7，连接设备失败.
        /// </summary>
        private static string Format(string source, Dictionary<uint, string> table, uint code)
        {
            string text;
            if (!table.TryGetValue(code, out text)) text = "未知错误";
            return source + "错误，错误码：" + code + "，" + text;
        }
    }
}
