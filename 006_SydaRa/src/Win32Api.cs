/*
 * Hooks a WPF window's message loop so that WM_COPYDATA messages from other processes are unpacked
 * and passed as a string to the static onReciveMsg event. Hook only works once the window has a
 * native handle. The handler and the event are static, so every hooked window feeds the same
 * subscribers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace SydaRa
{
    /// <summary>
    /// 接收本机其他程序通过WM_COPYDATA发来的消息（图片地址），转给onReciveMsg
    /// </summary>
    class Win32Api
    {
        private const int WM_COPYDATA = 0x004a;

        public static event Action<string> onReciveMsg;

        /// <summary>
        /// 在窗口上挂接消息处理，窗口显示后调用
        /// </summary>
        public static void Hook(Window win)
        {
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(win).Handle);
            if (source != null)
                source.AddHook(WndProc);
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_COPYDATA)
            {
                lorvoTec.COPYDATASTRUCT data = (lorvoTec.COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(lorvoTec.COPYDATASTRUCT));
                if (onReciveMsg != null && !string.IsNullOrEmpty(data.lpData))
                    onReciveMsg(data.lpData);
                // Only WM_COPYDATA is marked handled; every other message passes on to WPF
                // unchanged.
                handled = true;
            }
            return IntPtr.Zero;
        }
    }
}
