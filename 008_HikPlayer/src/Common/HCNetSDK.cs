/*
 * P/Invoke bindings to the device network library used for live viewing. Calls chain through
 * handles: NET_DVR_Login_V30 returns the user ID that NET_DVR_RealPlay_V30,
 * NET_DVR_StartVoiceCom_V30 and NET_DVR_Logout_V30 take; RealPlay returns the handle that
 * stopping, saving to file and PTZ control take; StartVoiceCom returns the handle for
 * NET_DVR_StopVoiceCom. Failures are read with NET_DVR_GetLastError, whose code
 * HikErrorHelper.GetSdkErrorByCode turns into text.
 */
using System;
using System.Runtime.InteropServices;

namespace HikPlayer.Common
{
    /// <summary>
    /// Declarations of the device network SDK (HCNetSDK.dll, supplied by the host next to the
    /// program) that the players call. Every function is stdcall with ANSI strings.
    /// </summary>
    public class HCNetSDK
    {
        /// <summary>
        /// The DLL is loaded on the first call to any function here, so a missing file or entry
        /// point shows up then as DllNotFoundException or EntryPointNotFoundException.
        /// </summary>
        private const string DllName = "HCNetSDK.dll";

        #region 常量

        /// <summary>
        /// Stream callback data types: the system header comes first, then stream data.
        /// </summary>
        public const uint NET_DVR_SYSHEAD = 1;
        public const uint NET_DVR_STREAMDATA = 2;

        /// <summary>
        /// PTZ commands for NET_DVR_PTZControlWithSpeed.
        /// </summary>
        public const uint ZOOM_IN = 11;
        public const uint ZOOM_OUT = 12;
        public const uint TILT_UP = 21;
        public const uint TILT_DOWN = 22;
        public const uint PAN_LEFT = 23;
        public const uint PAN_RIGHT = 24;
        public const uint UP_LEFT = 25;
        public const uint UP_RIGHT = 26;
        public const uint DOWN_LEFT = 27;
        public const uint DOWN_RIGHT = 28;

        #endregion

        #region 结构体

        /// <summary>
        /// Device information filled in by the login (80 bytes).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_DEVICEINFO_V30
        {
            /// <summary>
            /// Sequential layout with inlined arrays makes declaration order and SizeConst fix
            /// every offset: 48 serial bytes plus 14 single bytes put wDevType at offset 62, so
            /// fields must not be reordered or resized.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] sSerialNumber;
            public byte byAlarmInPortNum;
            public byte byAlarmOutPortNum;
            public byte byDiskNum;
            public byte byDVRType;
            public byte byChanNum;
            public byte byStartChan;
            public byte byAudioChanNum;
            public byte byIPChanNum;
            public byte byZeroChanNum;
            public byte byMainProto;
            public byte bySubProto;
            public byte bySupport;
            public byte bySupport1;
            public byte bySupport2;
            public ushort wDevType;
            public byte bySupport3;
            public byte byMultiStreamProto;
            public byte byStartDChan;
            public byte byStartDTalkChan;
            public byte byHighDChanNum;
            public byte bySupport4;
            public byte byLanguageType;
            public byte byVoiceInChanNum;
            public byte byStartVoiceInChanNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] byRes3;
        }

        /// <summary>
        /// Preview parameters: channel, link mode (0 = TCP), the window to draw into (zero when
        /// the stream callback decodes) and the multicast address.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_CLIENTINFO
        {
            public int lChannel;
            public int lLinkMode;
            /// <summary>
            /// IntPtr is 4 or 8 bytes depending on process bitness, so this struct's size and the
            /// offset of sMultiCastIP follow the build platform.
            /// </summary>
            public IntPtr hPlayWnd;
            /// <summary>
            /// Marshaled as a pointer to a temporary ANSI copy that lasts only for the call; a null
            /// string goes as a null pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string sMultiCastIP;
        }

        #endregion

        #region 回调

        /// <summary>
        /// Native code passes a reference to the first of dwBufSize bytes, with dwDataType
        /// NET_DVR_SYSHEAD or NET_DVR_STREAMDATA; the delegate must stay referenced from managed
        /// code as long as the SDK may call it, or the garbage collector can reclaim it.
        /// </summary>
        public delegate void REALDATACALLBACK(int lRealHandle, uint dwDataType, ref byte pBuffer, uint dwBufSize, IntPtr pUser);

        /// <summary>
        /// A delegate given to NET_DVR_StartVoiceCom_V30 must likewise stay referenced while the
        /// voice link can call it.
        /// </summary>
        public delegate void VOICEDATACALLBACKV30(int lVoiceComHandle, string pRecvDataBuffer, uint dwBufSize, byte byAudioFlag, IntPtr pUser);

        #endregion

        #region 函数

        [DllImport(DllName)]
        public static extern bool NET_DVR_Init();

        [DllImport(DllName)]
        public static extern bool NET_DVR_Cleanup();

        [DllImport(DllName)]
        public static extern uint NET_DVR_GetLastError();

        [DllImport(DllName)]
        public static extern int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo);

        [DllImport(DllName)]
        public static extern bool NET_DVR_Logout_V30(int lUserID);

        [DllImport(DllName)]
        public static extern int NET_DVR_RealPlay_V30(int lUserID, ref NET_DVR_CLIENTINFO lpClientInfo, REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser, uint bBlocked);

        [DllImport(DllName)]
        public static extern bool NET_DVR_StopRealPlay(int lRealHandle);

        [DllImport(DllName)]
        public static extern bool NET_DVR_SaveRealData(int lRealHandle, string sFileName);

        [DllImport(DllName)]
        public static extern bool NET_DVR_StopSaveRealData(int lRealHandle);

        [DllImport(DllName)]
        public static extern int NET_DVR_StartVoiceCom_V30(int lUserID, uint dwVoiceChan, bool bNeedCBNoEncData, VOICEDATACALLBACKV30 fVoiceDataCallBack, IntPtr pUser);

        [DllImport(DllName)]
        public static extern bool NET_DVR_StopVoiceCom(int lVoiceComHandle);

        /// <summary>
        /// dwPTZCommand takes one of the PTZ constants above, e.g. PAN_LEFT = 23, which
        /// RealPlayCtrl's Ptz methods pass through RealPlayBox.PtzControl.
        /// </summary>
        [DllImport(DllName)]
        public static extern bool NET_DVR_PTZControlWithSpeed(int lRealHandle, uint dwPTZCommand, uint dwStop, uint dwSpeed);

        #endregion
    }
}
