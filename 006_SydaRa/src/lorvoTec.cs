/*
 * Starts and tracks the external video conference: SeltaLix supplies the meeting URL, which is
 * opened in Internet Explorer, and _isHost records whether this client started the meeting or
 * joined one. The conference is detected by looking up its message window by class name on every
 * read of VideoHandle, which existVideo, SwitchToVideoWindow and ShareDesk depend on. After launch
 * a background thread polls that window and may end the browser process. ShareDesk sends that
 * window a JSON command through WM_COPYDATA using the static copyData structure.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;//需要导入
using System.Windows.Interop;				//HwndSource
using System.Threading;						//多线程
using BraveTra.Engine;
using System.Diagnostics;
using System.Windows;


namespace SydaRa
{
    class lorvoTec
    {
        /// <summary>
        /// Set true by StartVideo and false by JoinVideo, changed only when a meeting URL was
        /// obtained.
        /// </summary>
        private static bool _isHost = false;

        public static bool isHost
        {
            get { return _isHost; }
        }
       /// <summary>
       /// Sequential layout matching the native WM_COPYDATA payload; lpData is marshalled as a
       /// pointer to an ANSI string.
       /// </summary>
       [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT//消息发送数据结构
        {
            public int dwData;						
            public int cbData;						
            [MarshalAs(UnmanagedType.LPStr)]							
            public string lpData;					
        }
        #region 一、查找窗口，根据窗口标题和类名查找，确定窗口的句柄
        /// <summary>
        /// 根据窗体名称及窗体类名查找窗口句柄
        /// </summary>
        /// <param name="lpClassName">窗体类名，NULL为任意</param>
        /// <param name="lpWindowName">窗体标题名，NULL为任意</param>
        /// <returns>返回窗口句柄，可用于发消息设置，0表示没找到窗口</returns>
        /// 每个窗口都有一个类名，而视频会议的类名为“TBConference_MsgWnd”
        [DllImport("User32.dll")]
        static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// 获取窗口句柄
        /// </summary>
        //_VideoHandle为窗口句柄，为0：窗口已经被销毁。为某个值：存在窗口。	        
        public static IntPtr VideoHandle
        {
            // Looked up anew on every read, so it is IntPtr.Zero as soon as no window of that
            // class exists.
            get { return FindWindow("TBConference_MsgWnd", null); }
        }


        /// <summary>
        /// 判断是否打开视频窗口
        /// </summary>
        public static bool existVideo
        {
            get { return IntPtr.Zero != VideoHandle; }
        }

        #endregion

        #region 二、向窗口发送消息，观看或终止和重发切换应用程序
        /// <summary>
        /// 向1窗体发送消息WM_COPYDATA，用于1窗体与2窗体的通信
        /// </summary>
        /// <param name="hwnd">窗体句柄</param>
        /// <param name="msg">Windows消息</param>
        /// <param name="wParam">32位附加消息信息，wParam包含消息的类型。</param>
        /// <param name="lParam">32位附加消息信息，lParam包含了WPARAM的附加信息。</param>
        /// <returns>消息的结果</returns>
        [DllImport("user32.dll")]//SendMessage：该函数将指定的消息发送到一个或多个窗口。
        static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, ref COPYDATASTRUCT lParam);


        /// <summary>
        /// 切换到另一个已经存在的窗口
        /// </summary>
        [DllImport("USER32.DLL")]
        public static extern void SwitchToThisWindow(IntPtr hwnd, bool fAltTab);
        #endregion

        /// <summary>
        /// 加入视频
        /// </summary>
        public static void JoinVideo(string diagnosisId, string meetingId, int server)
        {
            string url = SeltaLix.getInstance().JoinVideo(diagnosisId,meetingId,server);
            // A null URL leaves the host flag untouched and starts nothing.
            if (url == null) return;
            _isHost = false;
            startExplorerVideo(url);
        }

        private static void startExplorerVideo(string VideoUrl)
        {
            // If Process.Start returns null, no process is tracked and the thread below only
            // refocuses the doctor state control.
            var pro = Process.Start("iexplore.exe",VideoUrl);
            new Thread(delegate() {
                // Focus changes go through the dispatcher because this code runs on the watcher
                // thread.
                App.Current.Dispatcher.BeginInvoke(new Action(delegate
                        {
                            RuntimeInfo.BT_doctorState.Focus();
                        }));
                // Polls every 2 seconds while the window exists, at most 30 times (about 60 s),
                // then waits 10 s; if the window is still there the browser is killed, e.g. a
                // conference open throughout ends about 70 s after launch, while one closed after
                // 10 s is left alone.
                int tCount = 0;
                if (pro != null)
                {
                    do
                    {
                        Thread.Sleep(2000);
                        tCount++;
                    }
                    while (existVideo && tCount < 30);
                    Thread.Sleep(10000);
                    if (existVideo)
                    {
                        try
                        {
                            if (!pro.HasExited)
                                pro.Kill();
                            if (!pro.HasExited)
                                pro.Close();
                            pro = null;
                        }
                        catch { }
                    }
                }
                App.Current.Dispatcher.BeginInvoke(new Action(delegate
                {
                    RuntimeInfo.BT_doctorState.Focus();
                }));
            }).Start();
        }
        /// <summary>
        /// 开启视频
        /// </summary>
        /// <param name="server">1-电话会诊，2-视频会诊</param>
        public static bool StartVideo(string Vcrid, int server)
        {
            try
            {
                string meetingID = null;
                // meetingID is filled by reference and stored in RuntimeInfo.meetingId even when
                // no URL comes back.
                string url=SeltaLix.getInstance().startVideo(Vcrid,ref meetingID,server);
                log4net.LogManager.GetLogger(typeof(lorvoTec)).Debug("开启视频Vcrid="+Vcrid+"meetingID="+meetingID+"server="+server+"Url="+url);
                RuntimeInfo.meetingId = meetingID;
                if (url == null)
                    return false;
                _isHost = true;
                startExplorerVideo(url);
                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and reported as false rather than thrown.
                UIUtils.AlertMsg(ex.Message);
                return false;
            }

        }
        /// <summary>
        /// 视频窗口抢焦点
        /// </summary>
        public static void SwitchToVideoWindow()
        {
            // FindWindow runs twice here, once for the check and once for the switch.
            if (VideoHandle != IntPtr.Zero)
                SwitchToThisWindow(VideoHandle, true);
        }
        protected static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) 
        {
                          
            return IntPtr.Zero;
        }
        /// <summary>
        /// 桌面共享
        /// </summary>
        public static void ShareDesk(System.Windows.Media.Visual win)
        {
            if (existVideo)
            {
                // The window's own HWND goes in wParam as the sender of WM_COPYDATA.
                HwndSource hwndSource = PresentationSource.FromVisual(win) as HwndSource;
                string Message = "{\"event\":\"desktop_share\" , \"param\":{\"start\":true}}";	//写入发送文字内容
                copyData = new COPYDATASTRUCT();
                copyData.dwData = 3;
                copyData.lpData = Message;
                // Counts the UTF-8 bytes plus the terminating null; the message is plain ASCII, so
                // this equals its ANSI length.
                copyData.cbData = System.Text.Encoding.UTF8.GetBytes(copyData.lpData).Length + 1;
                int returnValue = lorvoTec.SendMessage(lorvoTec.VideoHandle, WM_COPYDATA, hwndSource.Handle, ref copyData);
            }
            else
            {
                UIUtils.AlertMsg("视频窗口未发现，无法启动共享！");
            }
        }
        #region 视频窗口消息准备
        private const int WM_COPYDATA = 0x004a;
        /// <summary>
        /// Shared across calls; each ShareDesk call replaces it with a fresh structure before
        /// sending.
        /// </summary>
        private static COPYDATASTRUCT copyData;		//消息发送数据结构			    
        #endregion
    }
}
