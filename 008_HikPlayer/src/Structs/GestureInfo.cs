/*
 * Sequential-layout structs that let a native gesture record be marshalled into managed code, with
 * its screen location held as a pair of 16-bit coordinates.
 */
using System;
using System.Runtime.InteropServices;

namespace HikPlayer.Structs
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct GestureInfo
    {
        public int cbSize;
        public int dwFlags;
        public int dwID;
        public IntPtr hwndTarget;
        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        internal Points ptsLocation;
        public int dwInstanceID;
        public int dwSequenceID;
        public long ullArguments;
        public int cbExtraArgs;
    }

    /// <summary>
    /// Two shorts, laid out in declaration order.
    /// </summary>
    internal struct Points
    {
        public short x;
        public short y;
    }
}
