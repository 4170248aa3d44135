/*
 * Wraps the HCNetSDK network library and the PlayM4 player library in a WinForms panel so one
 * device can be logged in to, previewed live, captured to JPEG, recorded, talked to and steered by
 * PTZ. RegisterDevice must succeed first, because every later SDK call takes the login handle it
 * stores. Preview then opens a live-play handle that Record, StopRecord and PtzControl use. In
 * callback mode, the stream header opens a PlayM4 port that draws into this panel and that
 * JpegCapture reads from. Release tears these down in reverse order, and every failure is routed
 * through DoErrorFunc to the log and the Prompt delegate.
 */
using HikPlayer.Common;
using HikPlayer.Delegates;
using HikPlayer.Enumrators;
using log4net;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static HikPlayer.Common.HCNetSDK;
using static HikPlayer.Common.PlayCtrl;
using HikPlayer.Helpers;


namespace HikPlayer.Components
{
    public class RealPlayBox : ExtendPanel
    {
        #region 字段

        /// <summary>
        /// Live-play handle from NET_DVR_RealPlay_V30, or -1 when no preview is open; StopPreview
        /// resets it to -1.
        /// </summary>
        private int m_lRealHandle = -1;
        /// <summary>
        /// Login handle from NET_DVR_Login_V30, or -1 when not logged in; HasRegistered and Logout
        /// test its sign.
        /// </summary>
        private int m_lUserID = -1;

        /// <summary>
        /// Window handle saved by Preview so the stream callback can pass it to PlayM4_Play.
        /// </summary>
        private IntPtr m_ptrRealHandle;

        /// <summary>
        /// PlayM4 port taken when the system header arrives in the stream callback, or -1 when none
        /// is open or opening failed.
        /// </summary>
        private int m_lPort = -1;

        /// <summary>
        /// Handle from NET_DVR_StartVoiceCom_V30, or negative when no talk session was started.
        /// </summary>
        private int m_lVoiceTalkHandle = -1;

        /// <summary>
        /// Filled by reference during login.
        /// </summary>
        private NET_DVR_DEVICEINFO_V30 m_struDeviceInfo;

        /// <summary>
        /// Set by JpegCapture and cleared again by RemoteDisplayCBFun.
        /// </summary>
        private bool m_bJpegCapture = false;

        /// <summary>
        /// Callback delegates are kept in fields so they stay reachable while native code holds
        /// their function pointers; a delegate only referenced locally could be collected while the
        /// SDK still calls it.
        /// </summary>
        private REALDATACALLBACK m_fRealData = null;

        private DISPLAYCBFUN m_fDisplayFun = null;


        private VOICEDATACALLBACKV30 m_fVoiceData;

        private PromptMessageDelegate promptDel = null;
        /// <summary>
        /// Receives the same text that is logged for every error or info message.
        /// </summary>
        public PromptMessageDelegate Prompt { get => promptDel; set => promptDel = value; }


        #endregion

        #region 属性

        private ILog _log = LogManager.GetLogger(typeof(RealPlayBox));

        public bool HasRegistered
        {
            get
            {
                return m_lUserID >= 0;
            }
        }

        /// <summary>
        /// True after any PTZ command other than Stop, and false after Stop; PtzControl uses it to
        /// drop repeated commands.
        /// </summary>
        private bool _isInAction = false;

        #endregion

        #region 构造 析构

        public RealPlayBox()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Adding to the container lets the container dispose this panel when it is disposed.
        /// </summary>
        public RealPlayBox(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        ~RealPlayBox()
        {
            Release();
        }

        /// <summary>
        /// Stops talk, recording and preview before logging out, because those sessions were opened
        /// with the login handle.
        /// </summary>
        public void Release()
        {
            StopVoiceCom();
            StopRecord();
            StopPreview();
            Logout();
        }

        #endregion

        #region 基础操作

        /// <summary>
        /// Turns an SDK or PlayM4 error code into text through HikErrorHelper, chosen by type, then
        /// logs it and passes it to Prompt if one is set.
        /// </summary>
        private void DoErrorFunc(uint code, ErrorType type = ErrorType.Sdk)
        {
            var msg = type == ErrorType.Sdk ? HikErrorHelper.GetSdkErrorByCode(code) : HikErrorHelper.GetPlayM4ErrorByCode(code);
            _log.Error(msg);
            if (Prompt != null) Prompt(msg);
        }
        /// <summary>
        /// Same logging and Prompt path as DoErrorFunc, but for text that is already formatted.
        /// </summary>
        private void DoInfoFunc(string msg) {
            _log.Error(msg);
            if (Prompt != null) Prompt(msg);
        }
        private void DoDebugFunc(string msg) {
            _log.Error(msg);
            if (Prompt != null) Prompt(msg);
        }
        #endregion

        #region 基础方法

        /// <summary>
        /// 注册设备
        /// </summary>
        public bool RegisterDevice(string addr, short port, string userName, string password)
        {
            // An unreachable address is reported and rejected before the SDK login is attempted.
            if (!NetworkHelper.PingNetwork(addr)) {
                 DoInfoFunc("连接设备失败，错误IP：" + addr);
                 return false;
            }
            // A negative result means login failed; the error code is read straight after so it
            // still belongs to this call.
            m_lUserID = NET_DVR_Login_V30(addr, port, userName, password, ref m_struDeviceInfo);
            if (m_lUserID < 0)
            {
                var code = NET_DVR_GetLastError();
                DoErrorFunc(code, ErrorType.Sdk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 反注册设备
        /// </summary>
        public void Logout()
        {
            if (m_lUserID < 0)
                return;
            // Even if logout fails, the handle is cleared so the panel counts as unregistered.
            if (!NET_DVR_Logout_V30(m_lUserID)) {
                var code = NET_DVR_GetLastError();
                DoErrorFunc(code, ErrorType.Sdk);
            }
            m_lUserID = -1;
        }


        /// <summary>
        /// 开始预览
        /// </summary>
        /// <param name="useByCallback"></param>
        public void Preview(bool useByCallback = true)
        {
            NET_DVR_CLIENTINFO struPlayInfo = new NET_DVR_CLIENTINFO();
            // Always previews channel 1 with an empty multicast address.
            struPlayInfo.lChannel = 1;
            struPlayInfo.lLinkMode = 0;
            struPlayInfo.sMultiCastIP = "";


            // In callback mode the SDK gets no window and hands raw stream data to
            // RealDataCallBack, which decodes it with PlayM4 onto this panel; otherwise the SDK
            // draws into this panel itself.
            if (useByCallback)
            {
                struPlayInfo.hPlayWnd = IntPtr.Zero;
                m_ptrRealHandle = Handle;
                m_fRealData = new REALDATACALLBACK(RealDataCallBack);
                m_lRealHandle = NET_DVR_RealPlay_V30(m_lUserID, ref struPlayInfo, m_fRealData, new IntPtr(), 1);
            }
            else
            {
                struPlayInfo.hPlayWnd = Handle;
                m_lRealHandle = NET_DVR_RealPlay_V30(m_lUserID, ref struPlayInfo, null, new IntPtr(), 1);
            }
            // A negative handle means preview failed; the error is reported and the handle stays
            // negative, so StopPreview will do nothing.
            if (m_lRealHandle < 0)
            {
                var errorCode = NET_DVR_GetLastError();
                DoErrorFunc(errorCode, ErrorType.Sdk);
            }
        }

        /// <summary>
        /// 停止预览
        /// </summary>
        public void StopPreview()
        {
            if (m_lRealHandle < 0)
                return;
            uint iLastErr;

            // Live play is stopped before the player port is closed, so no more packets reach the
            // callback once the port is freed.
            if (!NET_DVR_StopRealPlay(m_lRealHandle))
            {
                iLastErr = NET_DVR_GetLastError();
                DoErrorFunc(iLastErr, ErrorType.Sdk);
            }
            m_lRealHandle = -1;

            // In direct-window mode no port was opened, so the PlayM4 teardown is skipped.
            if (m_lPort < 0)
                return;
            // The port is stopped, its stream closed and the port freed in that order, with each
            // failure reported and the rest still run.
            if (!PlayM4_Stop(m_lPort))
            {
                iLastErr = PlayM4_GetLastError(m_lPort);
                DoErrorFunc(iLastErr, ErrorType.PlayM4);
            }
            if (!PlayM4_CloseStream(m_lPort))
            {
                iLastErr = PlayM4_GetLastError(m_lPort);
                DoErrorFunc(iLastErr, ErrorType.PlayM4);
            }
            if (!PlayM4_FreePort(m_lPort))
            {
                iLastErr = PlayM4_GetLastError(m_lPort);
                DoErrorFunc(iLastErr, ErrorType.PlayM4);
            }
            m_lPort = -1;
        }


        private void RemoteDisplayCBFun(int port, IntPtr buf, int size, int width, int height, int stamp, int type, int reserved)
        {
            if (!m_bJpegCapture) return;
            m_bJpegCapture = false;
        }

        /// <summary>
        /// 码流回调
        /// </summary>
        private void RealDataCallBack(Int32 handle, UInt32 dataType, ref byte buffer, UInt32 bufSize, IntPtr user)
        {
            // Dispatches each packet by the data type the SDK reports.
            switch (dataType)
            {
                case NET_DVR_SYSHEAD:
                    // The system header comes first and sets up a fresh player port; the stream
                    // data that follows is fed into that port.
                    if (!PlayM4_GetPort(ref m_lPort))
                    {
                        var errorCode = PlayM4_GetLastError(m_lPort);
                        DoErrorFunc(errorCode, ErrorType.PlayM4);
                    }
                    if (bufSize > 0)
                    {
                        if (!PlayM4_SetStreamOpenMode(m_lPort, STREAME_REALTIME))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                        }
                        // Opens the stream with the header bytes and a stream buffer of 1024 *
                        // 1024 = 1,048,576 bytes.
                        if (!PlayM4_OpenStream(m_lPort, ref buffer, bufSize, 1024 * 1024))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                            // Resetting the port to -1 makes later data packets skip the port !=
                            // -1 check below instead of feeding a port that never opened.
                            m_lPort = -1;
                            break;
                        }
                        m_fDisplayFun = new DISPLAYCBFUN(RemoteDisplayCBFun);
                        if (!PlayM4_SetDisplayCallBack(m_lPort, m_fDisplayFun))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                        }
                        if (!PlayM4_SetOverlayMode(m_lPort, 0, 0))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                        }
                        // Rendering goes to the panel handle saved in Preview.
                        if (!PlayM4_Play(m_lPort, m_ptrRealHandle))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                            m_lPort = -1;
                            break;
                        }
                        if (!PlayM4_SetDisplayBuf(m_lPort, 15))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                        }
                    }
                    break;
                case NET_DVR_STREAMDATA:
                    // Data is dropped until the header case has left an open port.
                    if (bufSize > 0 && m_lPort != -1)
                    {
                        if (!PlayM4_InputData(m_lPort, ref buffer, bufSize))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                        }
                    }
                    break;
                case 3:
                    if (bufSize > 0 && m_lPort != -1)
                    {
                        if (!PlayM4_InputVideoData(m_lPort, ref buffer, bufSize))
                        {
                            var errorCode = PlayM4_GetLastError(m_lPort);
                            DoErrorFunc(errorCode, ErrorType.PlayM4);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// jpeg抓图
        /// </summary>
        /// <param name="filePath"></param>
        public void JpegCapture(string filePath)
        {
            // Reads the frame from the PlayM4 port, so a capture only works after a callback-mode
            // preview has opened one.
            m_bJpegCapture = true;
            IntPtr jpegBuf = new IntPtr();
            // 2097152 bytes (2 MiB) of unmanaged memory; the same capacity is passed to
            // PlayM4_GetJPEG, which writes the real length into jpegSize.
            jpegBuf = Marshal.AllocHGlobal(2097152);
            uint jpegSize = 0;
            if (!PlayM4_GetJPEG(m_lPort, jpegBuf, 2097152, ref jpegSize))
            {
                var errorCode = PlayM4_GetLastError(m_lPort);
                DoErrorFunc(errorCode, ErrorType.PlayM4);
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                byte[] buffer = new byte[jpegSize];
                // Only jpegSize bytes are copied out of unmanaged memory and written to the file.
                Marshal.Copy(jpegBuf, buffer, 0, (int)jpegSize);
                fs.Write(buffer, 0, (int)jpegSize);
                fs.Close();
            }
            Marshal.FreeHGlobal(jpegBuf);
        }

        /// <summary>
        /// 开始录像
        /// </summary>
        /// <param name="fileName"></param>
        public bool Record(string fileName)
        {
            // Records the live-play stream opened by Preview straight to the given file.
            if (!NET_DVR_SaveRealData(m_lRealHandle, fileName))
            {
                var errorCode = NET_DVR_GetLastError();
                // A failed call whose last error is 0 is still returned as success, without a
                // message.
                if (errorCode == 0)
                    return true;
                DoErrorFunc(errorCode, ErrorType.Sdk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 停止录像
        /// </summary>
        public void StopRecord()
        {
            // Stops recording on the current live-play handle and reports any SDK error.
            if (!NET_DVR_StopSaveRealData(m_lRealHandle))
            {
                var errorCode = NET_DVR_GetLastError();
                DoErrorFunc(errorCode, ErrorType.Sdk);
            }
        }

        /// <summary>
        /// 开启语音对讲
        /// </summary>
        /// <param name="voiceChan"></param>
        /// <param name="needCBNoEncData"></param>
        public void StartVoiceCom(uint voiceChan = 1, bool needCBNoEncData = false)
        {
            m_fVoiceData = new VOICEDATACALLBACKV30(VoiceTalkCallBack);
            // The delegate is stored in a field first so it outlives this call while the SDK holds
            // it.
            m_lVoiceTalkHandle = NET_DVR_StartVoiceCom_V30(m_lUserID, voiceChan, needCBNoEncData, m_fVoiceData, IntPtr.Zero);
            if (m_lVoiceTalkHandle < 0)
            {
                var errorCode = NET_DVR_GetLastError();
                DoErrorFunc(errorCode, ErrorType.Sdk);
            }
        }
        
        public void StopVoiceCom() {
            // Does nothing if no talk session was started.
            if (m_lVoiceTalkHandle < 0) return;
            if (!NET_DVR_StopVoiceCom(m_lVoiceTalkHandle)) {
                var errorCode = NET_DVR_GetLastError();
                DoErrorFunc(errorCode, ErrorType.Sdk);
            }
        }

        private void VoiceTalkCallBack(Int32 voiceComHandle, string recvDataBuffer, UInt32 bufSize, byte audioFlag, IntPtr user)
        {
        }

        public void PtzControl(uint comm, PtzAction action, uint speed = 1) {
            // Example: after a Left command, a call whose action value is 0 returns here without
            // reaching the SDK; after Stop, _isInAction is false and that call goes through.
            if ((uint)action == 0 && _isInAction) return; // 屏蔽相同方向动作
            // PTZ is driven through the live-play handle, so a preview must be open.
            if (!NET_DVR_PTZControlWithSpeed(m_lRealHandle, comm, (uint)action, speed)) {
                var errorCode = NET_DVR_GetLastError();
                DoErrorFunc(errorCode, ErrorType.Sdk);
            }
            // The flag is updated whether or not the SDK call succeeded.
            if (action == PtzAction.Stop) _isInAction = false;
            else _isInAction = true;
        }

        #endregion

        #region 自动生成

        /// <summary>
        /// Disposes the component container created in InitializeComponent, then the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
