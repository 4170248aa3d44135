/*
 * Gives pages a shared place to reach each other. Static delegate fields are assigned by one page
 * and invoked by another, and a keyed table holds page-jump handlers. Nothing here locks the table
 * or checks whether a delegate has been set before callers use it.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace BraveTra.Engine
{
    /// <summary>
    /// 跨页面通知的回馈
    /// PatientConfirmEvent 返回每次翻页的代码块（多条件搜索时用）
    /// GotoSelectPage 带病历多条件时候跳转选择
    /// StopRecord 停止录音的代理方法
    /// GotoUploadPage 跳转保存推送页面的代理方法
    /// ExecJavascript 执行JS方法的代理
    /// RigsterBackEvent 返回的代理
    /// </summary>
    public class BridgeConnect
    {
        /// <summary>
        /// Keyed by page name. Nothing here removes entries, so a handler stays registered for the
        /// life of the process.
        /// </summary>
        private static Dictionary<string, RoutedEventHandler> _GotoDic = new Dictionary<string, RoutedEventHandler>();
        public static RoutedEventHandler PatientConfirmEvent;
        public static RoutedEventHandler GotoSelectPage;
        public static StopRecord StopRecord;
        public static RoutedEventHandler GotoUploadPage;
        public static ExecuteJavascript ExecJavascript;
        public static ExecuteJavascriptAll ExecuteJavascriptAll;
        public static RoutedEventHandler RigsterBackEvent;
        public static RoutedEventHandler PatientChangeClear;
        public static RoutedEventHandler FreameWorkSizeChange;
        /// <summary>
        /// 添加跳转到某个页面的事件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="e"></param>
        public static void AddGotoPage(String key, RoutedEventHandler e)
        {
            // The first handler registered for a key wins; later registrations with the same key
            // are ignored rather than replacing it.
            if (!_GotoDic.ContainsKey(key))
                _GotoDic.Add(key, e);
        }
        /// <summary>
        /// 获取跳转到某个页面的事件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static RoutedEventHandler GetGotoPage(String key)
        {
            // Returns null when no handler is registered for the key.
            if (_GotoDic.ContainsKey(key))
                return _GotoDic[key];
            return null;
        }
    }
}
