/*
 * P/Invoke bindings for reading Windows touch gestures. The handle in a WM_GESTURE message's
 * lParam goes to GetGestureInfo, which fills a GestureInfo; the handle is then freed with
 * CloseGestureInfoHandle.
 */
using HikPlayer.Structs;
using System;
using System.Runtime.InteropServices;

namespace HikPlayer.Win
{
    /// <summary>
    /// Windows touch-gesture functions (user32) that ExtendPanel reads WM_GESTURE with.
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_GESTURE = 0x0119;
        /// <summary>
        /// GID_ZOOM is the gesture ID of a zoom; GF_BEGIN and GF_END flag its first and last
        /// message.
        /// </summary>
        public const int GID_ZOOM = 3;
        public const int GF_BEGIN = 0x1;
        public const int GF_END = 0x4;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetGestureInfo(IntPtr hGestureInfo, ref GestureInfo pGestureInfo);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool CloseGestureInfoHandle(IntPtr hGestureInfo);
    }
}
