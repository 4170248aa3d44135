using HikPlayer.Events;
using HikPlayer.Structs;
using HikPlayer.Win;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HikPlayer.Components
{
    /// <summary>
    /// Panel that also reports the start and end of a two-finger zoom gesture (WM_GESTURE), with
    /// the finger distance as GestureEventArgs.Distance.
    /// </summary>
    public class ExtendPanel : Panel
    {
        public event GestureEventHandler GestureZoomBegin;
        public event GestureEventHandler GestureZoomEnd;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_GESTURE && OnGesture(m.LParam))
            {
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns true when the gesture was a zoom and its handle has been closed here; any other
        /// gesture goes on to the default handling, which closes the handle.
        /// </summary>
        private bool OnGesture(IntPtr hGestureInfo)
        {
            GestureInfo gi = new GestureInfo();
            gi.cbSize = Marshal.SizeOf(typeof(GestureInfo));
            if (!NativeMethods.GetGestureInfo(hGestureInfo, ref gi) || gi.dwID != NativeMethods.GID_ZOOM)
                return false;

            Point pt = PointToClient(new Point(gi.ptsLocation.x, gi.ptsLocation.y));
            GestureEventArgs e = new GestureEventArgs(pt.X, pt.Y, gi.ullArguments);
            if ((gi.dwFlags & NativeMethods.GF_BEGIN) != 0)
            {
                if (GestureZoomBegin != null) GestureZoomBegin(this, e);
            }
            else if ((gi.dwFlags & NativeMethods.GF_END) != 0)
            {
                if (GestureZoomEnd != null) GestureZoomEnd(this, e);
            }
            NativeMethods.CloseGestureInfoHandle(hGestureInfo);
            return true;
        }
    }
}
