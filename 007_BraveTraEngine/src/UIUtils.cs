/*
 * Static helpers that keep one reference each to a toast window and a loading overlay, closing the
 * previous window before creating a new one. AlertMsg runs on the application dispatcher and
 * raises onShowMsg after each toast appears. ShowLoading runs on the calling thread's dispatcher
 * and schedules an automatic close through BraveTraTimer. Replacing an overlay goes through
 * LodingClose, which also forces garbage collection and trims the working set when the process
 * uses more than 500 MB.
 */
namespace BraveTra.Engine
{
    using log4net;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Diagnostics;

    public class UIUtils
    {
        private static ShowMsg showMsg = null;
        private static Loading loading = null;
        /// <summary>
        /// 日志模块
        /// </summary>
        private static ILog _log = LogManager.GetLogger(typeof(UIUtils));

        public delegate void OnShowMsg();
        /// <summary>
        /// This callback is raised on the UI thread after each toast is shown; when it is null,
        /// nothing is notified.
        /// </summary>
        public static OnShowMsg onShowMsg;

        /// <summary>
        /// When called with -1 for both min and max, this Win32 function asks Windows to trim the
        /// process working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr proc, int min, int max);
        /// <summary>
        /// 系统信息提示框
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="time"></param>
        public static void AlertMsg(string msg, int time = 3000, int top = 0, string textColor = "", int width = 0, bool isAlert = true)
        {
            if (isAlert)
            {
                try
                {
                    Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        // The lock uses the static logger as its monitor, so it also serialises
                        // against any other code that locks the same object.
                        lock (_log)
                        {
                            // An open toast is closed and replaced, so a new message cuts the
                            // previous one short; a toast that has already closed is left alone.
                            if (showMsg != null && !showMsg.IsClosed)
                            {
                                showMsg.Close();
                            }
                            showMsg = new ShowMsg();
                            showMsg.SetData(msg, time, top, textColor, width);
                            showMsg.ShowShowMsg();
                            if(onShowMsg!=null) onShowMsg();
                        }

                    }));
                }
                catch (Exception ex)
                {
                    // Exceptions thrown inside the dispatched action are rethrown by Invoke and
                    // are logged here instead of reaching the caller.
                    _log.Error(ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>系统信息提示框（point.Y 为顶端位置；提示框没有图标，icon 不显示）</summary>
        public static void AlertMsg(string msg, int time, Point point, string textColor, Setting_TooltipIconType icon, bool isAlert)
        {
            // Only point.Y is used, as the top position. Width is fixed at 0, so the toast is
            // sized from the message length.
            AlertMsg(msg, time, (int)point.Y, textColor, 0, isAlert);
        }

        public static void ShowLoading(int durationTime, int hei = 0, int width = 0)
        {
            // Dispatcher.CurrentDispatcher belongs to the calling thread, so this needs to be
            // called on the UI thread for the overlay to live there.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                if (loading != null)
                {
                    LodingClose();
                }
                loading = new Loading();
                loading.Show();
                loading.Topmost = true;

                // A durationTime of 0 or less leaves the overlay open until HideLoading or the
                // next ShowLoading closes it.
                if (durationTime > 0)
                {
                    BraveTraTimer.SetTimeOut(() =>
                    {
                        // The field is read when the timer fires, not when it was set, so the
                        // close applies to whichever overlay is current at that moment.
                        if (loading != null)
                        {
                            loading.Close();
                        }
                    }, durationTime);
                }
            }));
        }
        public static void ShowLoading(Thickness margin, int hei = 0, int width = 0)
        {
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                if (loading != null)
                {
                    LodingClose();
                }
                loading = new Loading();
                loading.Show();
                loading.Topmost = true;
                // This overload always schedules the close, 15 seconds (1000 * 15 ms) after the
                // overlay opens.
                BraveTraTimer.SetTimeOut(() =>
                {
                    if (loading != null)
                    {
                        loading.Close();
                    }
                }, 1000 * 15);
            }));
        }
        /// <summary>
        /// Closes and drops the current overlay, then collects, waits for finalizers and collects
        /// again, so that objects released by finalizers are reclaimed before memory is measured.
        /// </summary>
        private static void LodingClose()
        {
            loading.Close();
            loading = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            try
            {
                Process proc = Process.GetCurrentProcess();
                // For example, a WorkingSet64 of 629145600 bytes gives 629145600 / 1024 / 1024 =
                // 600, which is above 500, so the working set is trimmed.
                var memoryInMb = proc.WorkingSet64 / 1024 / 1024;
                if (memoryInMb > 500) SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
            catch { }
        }

        public static void SetLoadingTop()
        {
            if (loading != null)
            {
                loading.Topmost = true;
            }
        }
        public static void HideLoading()
        {
            if (loading != null)
            {
                // The window is closed but the reference is kept, so SetLoadingTop and the next
                // ShowLoading still see a non-null overlay.
                loading.Close();
            }
        }
    }

    /// <summary>提示框图标类型</summary>
    public enum Setting_TooltipIconType
    {
        Error
    }
}
