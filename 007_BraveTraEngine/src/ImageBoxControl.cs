/*
 * Declares static P/Invoke entry points into the native Imagedll.dll, plus DestroyWindow from
 * User32. Through them managed code can start QRM moves and downloads, add files under a task,
 * show or hide the native image window, take screenshots and register report and 3D display
 * callbacks. Every Imagedll.dll import uses the cdecl convention and ANSI string marshalling.
 * Strings are therefore converted to the system code page, and characters outside it do not reach
 * native code intact. The class keeps no task state apart from three static delegate fields;
 * methods for a task take its taskGuid string on every call.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows;

using System.Security;
using System.Windows.Media.TextFormatting;
using System.Windows.Controls;

namespace BraveTra.Engine
{
    public  class ImageBoxControl
    {
        /// <summary>
        /// Passing a delegate to native code marshals only a function pointer. The managed delegate
        /// must stay reachable for as long as native code may call it, or the garbage collector can
        /// reclaim it. Keeping smCallBack, showReport and show3D in static fields keeps them
        /// reachable for the life of the process.
        /// </summary>
        public static StartMoveCallBack smCallBack;
        /// <summary>
        /// Intended to hold the delegate given to SetReportShowFun, so that the callback outlives
        /// the registration call.
        /// </summary>
        public static ShowReoport showReport;
        /// <summary>
        /// Likewise for the delegate given to Set3dModuleFun.
        /// </summary>
        public static Show3dModule show3D;


        //初始化调用头部分
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "InitImageBoxExtDLL")]
        [SuppressUnmanagedCodeSecurity]
        public static extern void InitImageBoxExtDLL(IntPtr hand);

        /// <summary>
        /// Lacks [SuppressUnmanagedCodeSecurity], as do several imports below, so it keeps the
        /// runtime's default unmanaged-code security check on each call. It takes an int rather
        /// than a bool, so the value reaches native code unchanged.
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "SetAllowDownload")]
        public static extern void SetAllowDownload(int isDownload);


        /// <summary>
        /// The bool result is marshalled as a 4-byte Win32 BOOL by default. The bDebug default of
        /// false is inserted by the C# compiler at each call site, so omitting it sends false. The
        /// callback parameter is only a function pointer to native code, which is why the static
        /// smCallBack field exists.
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "QRM_StartMove")]
        public static extern bool QRM_StartMove(string taskGUID, string studyID,
                                              string stScpPara,
                                              int QMModel,
                                              int nLevel,
                                              string psUid,
                                              StartMoveCallBack smCallBack, bool bDebug = false);


        /// <summary>
        /// 添加图像
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "AddFiles")]
        [SuppressUnmanagedCodeSecurity]
        public static extern void AddFiles(string taskGUID, string taskID, string path, string temp, bool isDownload);
        /// <summary>
        /// 开始
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "AddBegin")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool AddBegin(string taskGUID, string taskID);

        /// <summary>
        /// 显示报告函数接口
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "SetReportShowFun")]
        [SuppressUnmanagedCodeSecurity]
        public static extern void SetReportShowFun(ShowReoport showReport);

        /// <summary>
        /// 显示三维模块函数接口
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Set3dModuleFun")]
        [SuppressUnmanagedCodeSecurity]
        public static extern void Set3dModuleFun(Show3dModule  dispFunc);

        /// <summary>
        /// 完成
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "AddEnd", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool AddEnd(string taskGUID, string taskID);

        /// <summary>
        /// 释图像DLL，当关闭成像的MDI时需要调用。如果删除所有图像，也需要调用。
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "ReleaseImageBoxExtDLL")]
        [SuppressUnmanagedCodeSecurity]
        public static extern void ReleaseImageBoxExtDLL();


        /// <summary>
        /// 删除所有的图像
        /// </summary>
        /// <param name="nType">参数为预留参数</param>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "RemoveImages")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool RemoveImages(int nType);


        /// <summary>
        /// The four ints are named as edges, not as width and height. For example, left 10 and
        /// right 310 describe a window 300 pixels wide. The IntPtr result is returned as a raw
        /// pointer-sized value with no ownership taken by the marshaller.
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "ShowImageWindow")]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr ShowImageWindow(int left, int top, int right, int botton);

        /// <summary>
        /// 隐藏3D显示
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "HideImageWindow")]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr HideImageWindow();


        /// <summary>
        /// 保存影像数据的路径保存在插件
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "SetDestFolderPath")]
        public static extern void SetDestFolderPath(string taskGuid, string path);

        /// <summary>
        /// 设置任务类型
        /// </summary>
        /// <param name="nTaskType"> 1 门诊，2 急诊，3 体检，4 住院</param>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "SetTaskType")]
        public static extern void SetTaskType(string taskGuid, int nTaskType);

        /// <summary>
        /// 设置QR参数
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "SetQRParam")]
        public static extern void SetQRParam(string taskGuid, string psScpPara, int QMModel, int nLevel);


        //添加下载任务
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "AddDownloadTask")]
        public static extern void AddDownloadTask(string taskGuid, string strParam);
        //开始下载引后调用
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "ExecuteDownloadTask")]
        public static extern bool ExecuteDownloadTask(string taskGuid);

        /// <summary>
        /// 得到下载状态0正常, 1下载中, 2正常，3失败. 如果下载得过程过长可能会失败的话，通过此接口得到状态值，
        /// 通过状态值获得下载失败的信息之后，可以在外部实现重新下载的功能。
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "GetDownloadStatus")]
        [SuppressUnmanagedCodeSecurity]
        public static extern int GetDownloadStatus(string taskGuid);

        //获得下载状态成功之后且发生了Setselect之后，调用此接口，通过这个接口可以把当前显示的图像的UUIDGUID传回来。
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "GetDownloadFileList")]
        public static extern void GetDownloadFileList(string taskGuid, string psList);

        //设置影像存储的路径。如果不设定，默认为exe的运行路径
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "SetDownLoadPath")]
        public static extern void SetDownLoadPath(string path);

        /// <summary>
        /// Takes no arguments and returns nothing, so any effect it has is visible only through
        /// later calls into Imagedll.dll.
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "ResetAllBtn")]
        public static extern void ResetAllBtn();




        /// <summary>
        /// Imported from User32 with the default Winapi calling convention. ExactSpelling stops the
        /// marshaller from looking for A or W suffixed variants, and none are needed because there
        /// are no string parameters.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern bool DestroyWindow(IntPtr hWnd);


        /// <summary>
        /// The nWidth default of 300 is baked in at the call site. filePath goes through ANSI
        /// marshalling, so a path containing characters outside the system code page can arrive
        /// altered.
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "ScreenShotAsFile")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool ScreenShotAsFile(string filePath, int nWidth = 300); //win7下此方法存在问题  nWidth 需要大于等于 100 最好300以上

        /// <summary>
        /// Returned as IntPtr rather than string, so the marshaller does not try to free the native
        /// buffer. Callers read the text themselves, for example with Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "GetSelectedDcmFilePath")]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr GetSelectedDcmFilePath();
        /// <summary>
        /// 判断是否显示了成像
        /// </summary>
        [DllImport("Imagedll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "IsVisibled")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool IsVisibled();


    }
}
