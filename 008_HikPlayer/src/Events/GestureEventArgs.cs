using System;

namespace HikPlayer.Events
{
    /// <summary>
    /// Values are fixed at construction. X, Y and Distance have no setters, so handlers cannot
    /// change them.
    /// </summary>
    public class GestureEventArgs : System.EventArgs
    {
        private int _x, _y;
        /// <summary>
        /// X坐标
        /// </summary>
        public int X
        {
            get { return _x; }
        }

        /// <summary>
        /// Y坐标
        /// </summary>
        public int Y
        {
            get { return _y; }
        }

        private long _dis;
        /// <summary>
        /// 偏移
        /// </summary>
        public long Distance
        {
            get { return _dis; }
        }

        /// <summary>
        /// 初始化 <see cref="GestureEventArgs"/> 类新实例。
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="ullArg">The ull arg.</param>
        public GestureEventArgs(int x, int y, long ullArg)
        {
            // ullArg is stored as Distance unchanged, with no range check.
            _x = x; _y = y; _dis = ullArg;
        }
    }
}
