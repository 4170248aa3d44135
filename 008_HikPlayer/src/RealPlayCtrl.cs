/*
 * Wraps one WinForms RealPlayBox in a WPF UserControl through WindowsFormsHost. Device calls, PTZ
 * commands and property values pass straight through to the box, and each box event is raised
 * again with this control as sender, so WPF-side handlers know which feed fired. Device and stream
 * state live in the box; this class keeps only its own descriptive properties and the drag flag.
 */
using HikPlayer.Common;
using HikPlayer.Components;
using HikPlayer.Delegates;
using HikPlayer.Enumrators;
using HikPlayer.Events;
using System;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace HikPlayer
{
    /// <summary>
    /// WPF element for one camera feed: it hosts a RealPlayBox (the WinForms panel the SDK draws
    /// into) and passes the box's mouse, drag and gesture events on with itself as sender.
    /// </summary>
    public class RealPlayCtrl : UserControl
    {
        /// <summary>
        /// Created at field initialization so the constructor can wire its events before hosting
        /// it; it is the only WinForms control this wrapper owns.
        /// </summary>
        private RealPlayBox _box = new RealPlayBox();
        /// <summary>
        /// Mirrors _box.AllowDrop, and stays accurate only while that value is changed through
        /// AllowDragDrop.
        /// </summary>
        private bool _allowDragDrop = false;

        public event EventHandler DoubleClick;
        public event EventHandler Resize;
        public event EventHandler MouseClick;
        public event System.Windows.Forms.MouseEventHandler MouseClickDown;
        public event System.Windows.Forms.MouseEventHandler MouseClickUp;
        public event System.Windows.Forms.DragEventHandler TouchDragEnter;
        public event System.Windows.Forms.DragEventHandler TouchDragDrop;
        public event GestureEventHandler GestureZoomBegin;
        public event GestureEventHandler GestureZoomEnd;

        public RealPlayCtrl()
        {
            // Stretch scales BackgroundImage to the panel's current size instead of tiling it.
            _box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Each lambda reads the event when the box fires, so handlers added after construction
            // are still reached, and the null check skips raising when nobody listens.
            _box.DoubleClick += (s, e) => { if (DoubleClick != null) DoubleClick(this, e); };
            _box.Resize += (s, e) => { if (Resize != null) Resize(this, e); };
            _box.MouseClick += (s, e) => { if (MouseClick != null) MouseClick(this, e); };
            _box.MouseDown += (s, e) => { if (MouseClickDown != null) MouseClickDown(this, e); };
            _box.MouseUp += (s, e) => { if (MouseClickUp != null) MouseClickUp(this, e); };
            _box.DragEnter += (s, e) => { if (TouchDragEnter != null) TouchDragEnter(this, e); };
            _box.DragDrop += (s, e) => { if (TouchDragDrop != null) TouchDragDrop(this, e); };
            _box.GestureZoomBegin += (s, e) => { if (GestureZoomBegin != null) GestureZoomBegin(this, e); };
            _box.GestureZoomEnd += (s, e) => { if (GestureZoomEnd != null) GestureZoomEnd(this, e); };
            // The box becomes the host's child and the host this control's content, so WPF layout
            // sizes and shows the panel.
            Content = new WindowsFormsHost { Child = _box };
        }

        #region 属性

        public string DeviceId { get; set; }

        public string Alias { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Lets the feed be dragged onto another feed and accept drops.
        /// </summary>
        public bool AllowDragDrop
        {
            get { return _allowDragDrop; }
            // Setting the box's AllowDrop is what lets it receive DragEnter and DragDrop, which
            // surface here as TouchDragEnter and TouchDragDrop.
            set { _allowDragDrop = value; _box.AllowDrop = value; }
        }

        /// <summary>
        /// Picture shown in the panel until the stream draws over it.
        /// </summary>
        public System.Drawing.Image BackgroundImage
        {
            get { return _box.BackgroundImage; }
            set { _box.BackgroundImage = value; }
        }

        public PromptMessageDelegate Prompt
        {
            get { return _box.Prompt; }
            set { _box.Prompt = value; }
        }

        /// <summary>
        /// The PTZ method started on press, so the release can stop the same movement.
        /// </summary>
        public PtzActionDelegate PtzActionHandler { get; set; }

        #endregion

        #region 设备

        public bool RegisterDevice(string addr, short port, string userName, string password)
        {
            return _box.RegisterDevice(addr, port, userName, password);
        }

        /// <summary>
        /// Logs in and, only when the login succeeds, starts the preview.
        /// </summary>
        public bool RegisterDeviceAndPreview(string addr, short port, string userName, string password)
        {
            // A failed login returns false before Preview, so no preview starts without a device;
            // on success true is returned whatever Preview does, since it reports no result.
            if (!_box.RegisterDevice(addr, port, userName, password))
                return false;
            _box.Preview(true);
            return true;
        }

        public void Preview(bool useByCallback = true)
        {
            _box.Preview(useByCallback);
        }

        public void StopPreview()
        {
            _box.StopPreview();
        }

        public void StartVoiceCom(uint voiceChan = 1, bool needCBNoEncData = false)
        {
            _box.StartVoiceCom(voiceChan, needCBNoEncData);
        }

        public void Release()
        {
            _box.Release();
        }

        public void DoDragDrop(System.Windows.Forms.DragDropEffects effects)
        {
            // The control itself is the drag data, so a drop handler on another feed can take the
            // dragged RealPlayCtrl from the event's data.
            _box.DoDragDrop(this, effects);
        }

        #endregion

        #region 云台

        /// <summary>
        /// Each PTZ method only picks the command constant, e.g. PtzLeft sends PAN_LEFT (23) with
        /// the given action and a speed that defaults to 1.
        /// </summary>
        public void PtzLeft(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.PAN_LEFT, action, speed); }

        public void PtzRight(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.PAN_RIGHT, action, speed); }

        public void PtzUp(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.TILT_UP, action, speed); }

        public void PtzDown(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.TILT_DOWN, action, speed); }

        public void PtzUpLeft(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.UP_LEFT, action, speed); }

        public void PtzUpRight(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.UP_RIGHT, action, speed); }

        public void PtzDownLeft(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.DOWN_LEFT, action, speed); }

        public void PtzDownRight(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.DOWN_RIGHT, action, speed); }

        public void PtzZoomIn(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.ZOOM_IN, action, speed); }

        public void PtzZoomOut(PtzAction action, uint speed = 1) { _box.PtzControl(HCNetSDK.ZOOM_OUT, action, speed); }

        #endregion
    }
}
