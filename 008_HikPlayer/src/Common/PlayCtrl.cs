/*
 * Declares the native entry points of the play library; every one after PlayM4_GetPort takes the
 * port number that call hands out, and each bool result is marshalled by DllImport's default from
 * a four-byte Win32 BOOL.
 */
using System;
using System.Runtime.InteropServices;

namespace HikPlayer.Common
{
    /// <summary>
    /// Declarations of the device play library (PlayCtrl.dll, supplied by the host next to the
    /// program) that decodes a callback stream into a window through a port.
    /// </summary>
    public class PlayCtrl
    {
        private const string DllName = "PlayCtrl.dll";

        /// <summary>
        /// Stream open mode for live data (1 would be file mode).
        /// </summary>
        public const uint STREAME_REALTIME = 0;

        /// <summary>
        /// The native side keeps only a function pointer, so a caller must hold a reference to the
        /// delegate it passes to PlayM4_SetDisplayCallBack for as long as the port uses it, or the
        /// garbage collector may free it.
        /// </summary>
        public delegate void DISPLAYCBFUN(int nPort, IntPtr pBuf, int nSize, int nWidth, int nHeight, int nStamp, int nType, int nReserved);

        [DllImport(DllName)]
        public static extern bool PlayM4_GetPort(ref int nPort);

        [DllImport(DllName)]
        public static extern bool PlayM4_SetStreamOpenMode(int nPort, uint nMode);

        /// <summary>
        /// ref byte passes the address of a single byte, so a caller passes ref buffer[0] to hand
        /// over an array of nSize bytes; the data calls below work the same way.
        /// </summary>
        [DllImport(DllName)]
        public static extern bool PlayM4_OpenStream(int nPort, ref byte pFileHeadBuf, uint nSize, uint nBufPoolSize);

        [DllImport(DllName)]
        public static extern bool PlayM4_SetDisplayCallBack(int nPort, DISPLAYCBFUN DisplayCBFun);

        [DllImport(DllName)]
        public static extern bool PlayM4_SetOverlayMode(int nPort, int bOverlay, uint colorKey);

        [DllImport(DllName)]
        public static extern bool PlayM4_Play(int nPort, IntPtr hWnd);

        [DllImport(DllName)]
        public static extern bool PlayM4_SetDisplayBuf(int nPort, uint nNum);

        [DllImport(DllName)]
        public static extern bool PlayM4_InputData(int nPort, ref byte pBuf, uint nSize);

        [DllImport(DllName)]
        public static extern bool PlayM4_InputVideoData(int nPort, ref byte pBuf, uint nSize);

        [DllImport(DllName)]
        public static extern bool PlayM4_Stop(int nPort);

        [DllImport(DllName)]
        public static extern bool PlayM4_CloseStream(int nPort);

        [DllImport(DllName)]
        public static extern bool PlayM4_FreePort(int nPort);

        /// <summary>
        /// Reads the error code for nPort after one of its calls has returned false.
        /// </summary>
        [DllImport(DllName)]
        public static extern uint PlayM4_GetLastError(int nPort);

        /// <summary>
        /// pBitmap must point to at least nBufSize bytes of unmanaged memory, and the size the
        /// library uses comes back through pBmpSize.
        /// </summary>
        [DllImport(DllName)]
        public static extern bool PlayM4_GetJPEG(int nPort, IntPtr pBitmap, uint nBufSize, ref uint pBmpSize);
    }
}
