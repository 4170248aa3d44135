/*
 * Hosts up to four live video players, one per registered device, in a WPF grid that can be
 * switched between full-canvas, two-by-two and one-big-three-small layouts, and turns mouse input
 * on a player into drag-and-drop swaps or pan, tilt and zoom commands. The constructor initializes
 * the HCNetSDK library. RegisterDevices must run before any layout, drag or PTZ call, because it
 * creates the shared _rpcList, _mainRpc and _rpcCur that those paths read. Mouse down selects a
 * player and then either starts a drag or, while PTZ control is open, starts a movement that the
 * matching mouse up stops. Release frees the players and then cleans up the SDK if its
 * initialization succeeded. A small ping helper sits alongside.
 */
namespace HikPlayer
{
    using Common;
    using Enumrators;
	using Helpers;
	using Entities;
	using Events;
	using Delegates;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Drawing;
    using System.Windows.Markup;
    using log4net;
    public partial class HikRealPlayer : UserControl
    {
        /// <summary>
        /// Applied only in InitControl, so setting it after RegisterDevices leaves existing players
        /// unchanged.
        /// </summary>
        System.Drawing.Image _bckImage;

        /// <summary>
        /// Raised from rpc_Resize with the resized player as sender.
        /// </summary>
        public event EventHandler DisplayModeChange;

        private ILog _log = LogManager.GetLogger(typeof(HikRealPlayer));

        public HikRealPlayer()
        {
			InitializeComponent();
            // Runs during construction, so a failure reaches Prompt only if Prompt is already set
            // by then; otherwise only the log records it.
            InitHikSdk();
        }

        #region Public properties

        /// <summary>
        /// Null until RegisterDevices has run; changed by mouse down and double-click.
        /// </summary>
        public RealPlayCtrl SelectedControl { get { return _rpcCur; } }
        public RealPlayCtrl MainControl { get { return _mainRpc; } }

        /// <summary>
        /// Get controls by camera type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IList<RealPlayCtrl> GetControlsByType(string type)
        {
            // Matches with Equals, which is exact. _rpcList is null before RegisterDevices, so the
            // query throws if called earlier.
            return (from rpc in _rpcList where rpc.Type.Equals(type) select rpc).ToList();
        }

        public IList<RealPlayCtrl> Controls { get { return _rpcList; } }

        public System.Drawing.Image DefaultBackgroundImage { set { _bckImage = value; } }

        public Delegates.PromptMessageDelegate Prompt { get; set; }

        #endregion

        #region Initialize

        /// <summary>
        /// Read by Release to decide whether NET_DVR_Cleanup should be called.
        /// </summary>
        bool m_bInitSDK = false;
        /// <summary>
        /// Initialize SDK library of HIK
        /// </summary>
        private void InitHikSdk()
        {
            m_bInitSDK = HCNetSDK.NET_DVR_Init();

            if (!m_bInitSDK)
            {
                uint errCode = HCNetSDK.NET_DVR_GetLastError();
                var errMsg = HikErrorHelper.GetSdkErrorByCode(errCode);
                _log.Error(errMsg);

                if (Prompt != null)
                    Prompt(errMsg);
            }
        }


        /// <summary>
        /// Register all devices and control them.
        /// </summary>
        /// <param name="devices"></param>
        public bool RegisterDevices(IList<DeviceEx> devices)
        {
            // Rejects a null or empty list before anything is touched, so existing players are
            // kept on this path.
            if (devices == null || devices.Count < 1)
            {
                _log.Error("Devices has never been assigned or has no device.");
                return false;
            }

            // Rewrites the Alias of the caller's own device objects in place so aliases become
            // unique; aliases are later used to tell players apart.
            if (!CheckAliasAndAddress(devices))
            {
                _log.Error("There are some devices do not have IP addresses in Devices.");
                return false;
            }

            // Previous players are released before the list is replaced, so re-registering does
            // not keep old device sessions alive.
            if (_rpcList != null) foreach (var old in _rpcList) old.Release();
            _rpcList = new List<RealPlayCtrl>();

            int i = 0;
            RealPlayCtrl rpc;
            foreach (var device in devices)
            {
                // Only the first four devices get a player, matching the four cells of the
                // layouts; any further devices are ignored.
                if (i > 3) break;

                rpc = new RealPlayCtrl();
                InitControl(rpc, device);
                _rpcList.Add(rpc);

                contentGrid.Children.Add(rpc);
                i++;
            }

            // The first device becomes both the main and the selected player. The mode is only
            // recorded here; the grid is arranged when SetDisplayMode is called.
            _mainRpc = _rpcList.First();
            _mainRpc.BorderBrush = new SolidColorBrush(Colors.Green);
            _rpcCur = _mainRpc;
            _modeCur = DisplayMode.OneBigThreeSmall;

            return true;
        }


        /// <summary>
        /// Sets identity, wires every player event, then registers with the device and starts
        /// preview with the given address, port and credentials, so the handlers are in place
        /// before preview begins.
        /// </summary>
        private void InitControl(RealPlayCtrl rpc, DeviceEx dev)
        {
            rpc.BorderThickness = new Thickness(3);
            rpc.Padding = new Thickness(1);
            rpc.DeviceId = dev.Id;
            rpc.Alias = dev.Alias;
            rpc.Type = dev.Type;
            rpc.AllowDragDrop = true;
            rpc.Prompt = Prompt;

            rpc.DoubleClick += rpc_DoubleClick;
            rpc.MouseClickDown += rpc_MouseClickDown;
            rpc.MouseClickUp += rpc_MouseClickUp;
            rpc.TouchDragEnter += rpc_TouchDragEnter;
            rpc.TouchDragDrop += rpc_TouchDragDrop;
            rpc.Resize += rpc_Resize;
            rpc.GestureZoomBegin += rpc_GestureZoomBegin;
            rpc.GestureZoomEnd += rpc_GestureZoomEnd;

            if (_bckImage != null)
                rpc.BackgroundImage = _bckImage;

            rpc.RegisterDeviceAndPreview(dev.Address, dev.Port, dev.UserName, dev.Password);
        }

        /// <summary>
        /// Check alias, and if not exist or the same, change it by address
        /// </summary>
        /// <param name="devices"></param>
        /// <returns></returns>
        private bool CheckAliasAndAddress(IList<DeviceEx> devices)
        {
            // Walks devices in order and appends "_" plus the index when an alias is still
            // duplicated at that point. Example: aliases "cam","cam" → index 0 sees two matches
            // and becomes "cam_0", index 1 now sees one and stays "cam". An empty alias first
            // takes the address. Returns false at the first device with neither alias nor address;
            // earlier devices are already renamed by then.
            for (int i = 0; i < devices.Count; i++)
            {
                if (string.IsNullOrEmpty(devices[i].Alias))
                {
                    if (string.IsNullOrEmpty(devices[i].Address))
                    {
                        _log.Error("设备IP为空");
                        return false;
                    }

                    devices[i].Alias = devices[i].Address;
                    if (GetAliasRepeats(devices, devices[i].Alias) > 1)
                        devices[i].Alias = devices[i].Address + "_" + i;
                    continue;
                }
                else
                {
                    if (GetAliasRepeats(devices, devices[i].Alias) > 1)
                        devices[i].Alias = devices[i].Alias + "_" + i;
                        continue;
                }
            }

            return true;
        }



        private int GetAliasRepeats(IList<DeviceEx> devices, string alias)
        {
            // The count includes the device itself, so a result above 1 means a duplicate.
            return (from d in devices where d.Alias == alias select d).ToList().Count;
        }

        private int GetAddressRepeats(IList<DeviceEx> devices, string alias)
        {
            return (from d in devices where d.Address == alias select d).ToList().Count;
        }


        #endregion
        #region Single control action

        /// <summary>
        /// Unselected players are found by Alias, which is why RegisterDevices makes aliases
        /// unique; a player sharing the selected alias would keep its previous border.
        /// </summary>
        private void ChangeBorder(RealPlayCtrl rpc)
        {
            _rpcCur = rpc;
            _rpcCur.BorderBrush = new SolidColorBrush(Colors.Green);
            foreach (var item in _rpcList)
            {
                if (item.Alias.Equals(_rpcCur.Alias))
                    continue;
                item.BorderBrush = new SolidColorBrush(Colors.Transparent);
            }
        }
        /// <summary>
        /// When double click the control.
        /// </summary>
        /// <param name="sender">RealPlayCtrl</param>
        /// <param name="e"></param>
        private void rpc_DoubleClick(object sender, EventArgs e)
        {
            // Toggles: if a player is already filling the canvas, the remembered layout is
            // restored; otherwise the clicked player fills it.
            _rpcCur = sender as RealPlayCtrl;
            if (_isZoomIned)
                SetDisplayMode(_modeCur);
            else
                SetDisplayMode(DisplayMode.FillCanvas);
        }

        private void rpc_Resize(object sender, EventArgs e)
        {
            if (DisplayModeChange != null)
                DisplayModeChange(sender, e);
        }

        #endregion
        #region Multi control action

        RealPlayCtrl _rpcCur;
        RealPlayCtrl _mainRpc;
        List<RealPlayCtrl> _rpcList;
        DisplayMode _modeCur;
        bool _isZoomIned = false;

        /// <summary>
        /// FillCanvas is never stored in _modeCur, so a double-click or a drop can return to the
        /// previous layout. Any value not handled by the switch still updates _modeCur and clears
        /// the zoom flag.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            switch (mode)
            {
                case DisplayMode.FillCanvas:
                    SetFillCanvasMode();
                    break;
                case DisplayMode.FourSameSize:
                    SetFourSameSizeMode();
                    break;
                case DisplayMode.OneBigThreeSmall:
                    SetOneBigThreeSmallMode();
                    break;
            }

            if (mode != DisplayMode.FillCanvas)
            {
                _modeCur = mode;
                _isZoomIned = false;
            }
        }

        private void SetFillCanvasMode()
        {
            //get display size: reduce task bar height and four player card height 80x2
            double height = SystemParameters.PrimaryScreenHeight - 80 - 80;
            // Keeps a 1.6 width-to-height ratio. Example: 1080 screen height gives 1080-160 = 920
            // high and 1472 wide.
            double width = height * 1.6; //get relative width

            //rearrange grid
            contentGrid.ColumnDefinitions.Clear();
            ColumnDefinition col = new ColumnDefinition();
            col.Width = new GridLength(width);
            contentGrid.ColumnDefinitions.Add(col);
            contentGrid.RowDefinitions.Clear();
            RowDefinition row = new RowDefinition();
            row.Height = new GridLength(height);
            contentGrid.RowDefinitions.Add(row);

            // Every player gets the full height, but all except the selected one (matched by
            // Alias) are collapsed, leaving one cell for it.
            foreach (var item in _rpcList)
            {
                item.Height = height;
                if (item.Alias.Equals(_rpcCur.Alias))
                    continue;
                item.Visibility = System.Windows.Visibility.Collapsed;
            }
            // Resets spans to 1 as well, clearing the three-row span it may have had as the main
            // player.
            SetGridChildrenPosition(_rpcCur, 0, 0);
            _isZoomIned = true;
        }

        private void SetFourSameSizeMode()
        {
            //get display size
            double height = SystemParameters.PrimaryScreenHeight - 80 - 80;
            // Example: 920 available height gives two rows of 460 and two columns of 736.
            double height2 = height / 2;
            double width = height2 * 1.6;

            //rearrange grid
            contentGrid.ColumnDefinitions.Clear();
            ColumnDefinition col = new ColumnDefinition();
            col.Width = new GridLength(width);
            ColumnDefinition col2 = new ColumnDefinition();
            col2.Width = new GridLength(width);
            contentGrid.ColumnDefinitions.Add(col);
            contentGrid.ColumnDefinitions.Add(col2);
            contentGrid.RowDefinitions.Clear();
            RowDefinition row = new RowDefinition();
            row.Height = new GridLength(height2);
            RowDefinition row2 = new RowDefinition();
            row2.Height = new GridLength(height2);
            contentGrid.RowDefinitions.Add(row);
            contentGrid.RowDefinitions.Add(row2);

            // Undoes the collapsing done by the full-canvas layout.
            ShowAllControls();
            for (int i = 0; i < _rpcList.Count; i++)
            {
                _rpcList[i].Height = height2;

                // Index 0 is placed through _mainRpc; drag-drop keeps _mainRpc equal to
                // _rpcList[0], so this is the same player.
                if (i == 0)
                    SetGridChildrenPosition(_mainRpc, 0, 0, 1, 1);
                else
                {
                    if (i > 2)
                    {
                        SetGridChildrenPosition(_rpcList[i], 1, 1, 1, 1);
                        break;
                    }
                    // Index 1 maps to column 1, row 0 and index 2 to column 0, row 1; index 3
                    // takes the last cell (1,1) in the branch above and ends the loop.
                    SetGridChildrenPosition(_rpcList[i], i % 2, (i - 1) % 2, 1, 1);
                }
            }
        }


        private void SetOneBigThreeSmallMode()
        {
            //get display size: reduce task bar height and four player card height 90 as one util height
            double height = SystemParameters.PrimaryScreenHeight - 90 - 90;
            double height2 = height / 3;
            double width = height2 * 1.6; //get relative width

            //rearrange grid
            contentGrid.ColumnDefinitions.Clear();
            ColumnDefinition main = new ColumnDefinition();
            main.Width = new GridLength(width);
            ColumnDefinition col = new ColumnDefinition();
            // The main column is three small widths wide (1440 in the example), so the big player
            // keeps the same 1.6 ratio across all three rows.
            col.Width = new GridLength(3 * width);
            contentGrid.ColumnDefinitions.Add(main);
            contentGrid.ColumnDefinitions.Add(col);
            contentGrid.RowDefinitions.Clear();
            RowDefinition row = new RowDefinition();
            row.Height = new GridLength(height2);
            RowDefinition row2 = new RowDefinition();
            row2.Height = new GridLength(height2);
            RowDefinition row3 = new RowDefinition();
            row3.Height = new GridLength(height2);
            contentGrid.RowDefinitions.Add(row);
            contentGrid.RowDefinitions.Add(row2);
            contentGrid.RowDefinitions.Add(row3);

            // Only the main player gets the full height; the loop below sets small ones to a
            // single row height.
            _mainRpc.Height = height;

            //set ordinary players
            ShowAllControls();
            for (int j = 0; j < _rpcList.Count; j++)
            {
                if (j > 3)
                    return;

                // The main player goes to column 1 spanning all three rows; players 1 to 3 fill
                // column 0, rows 0 to 2.
                if (j == 0)
                    SetGridChildrenPosition(_mainRpc, 1, 0, 1, 3);
                else
                {
                    _rpcList[j].Height = height2;
                    SetGridChildrenPosition(_rpcList[j], 0, j - 1, 1, 1);
                }
            }
        }

        /// <summary>
        /// All four attached properties are set each time so a span from a previous layout never
        /// lingers.
        /// </summary>
        private void SetGridChildrenPosition(UIElement element, int col, int row, int colSpan = 1, int rowSpan = 1)
        {
            Grid.SetColumn(element, col);
            Grid.SetRow(element, row);
            Grid.SetColumnSpan(element, colSpan);
            Grid.SetRowSpan(element, rowSpan);
        }

        private void ShowAllControls()
        {
            foreach (var item in _rpcList)
            {
                item.Visibility = System.Windows.Visibility.Visible;
            }
        }

        #endregion
        #region Deal with mouse and touch action

        /// <summary>
        /// Set on mouse down of the drag source and read when the drop lands on another player.
        /// </summary>
        int _idx = 0;//record the index of start drag element in order to change position after dropping
        /// <summary>
        /// Pinch distance captured when a zoom gesture begins.
        /// </summary>
        long _distance = 0;
        /// <summary>
        /// Do drag action when drag gesture begin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rpc_TouchDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Declaring a Move effect lets the player accept the drop, so rpc_TouchDragDrop is
            // raised.
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        /// <summary>
        /// Change position when drag gesture ends
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rpc_TouchDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Swaps the dragged and target players in _rpcList; dropping a player on itself does
            // nothing.
            RealPlayCtrl rpc = sender as RealPlayCtrl;
            int toIdx = _rpcList.IndexOf(rpc);
            if (_idx.Equals(toIdx))
                return;

            RealPlayCtrl temp = _rpcList[_idx];
            _rpcList[_idx] = _rpcList[toIdx];
            _rpcList[toIdx] = temp;
            // If either swapped slot is index 0, _mainRpc follows the player now at index 0.
            // Example: dragging index 2 onto index 0 makes the former third player main, and the
            // layout below gives it the big cell.
            if (toIdx.Equals(0))
                _mainRpc = _rpcList[toIdx];

            if (_idx.Equals(0))
                _mainRpc = _rpcList[_idx];
            // Reapplies the remembered layout, never full canvas, so positions reflect the new
            // order.
            SetDisplayMode(_modeCur);
        }

        /// <summary>
        /// Turns drag off on every player so mouse down drives PTZ movement instead of starting a
        /// drag.
        /// </summary>
        public void OpenPtzControl()
        {
            _isOpenPtzControl = true;
            foreach (var item in _rpcList)
                item.AllowDragDrop = false;
        }

        /// <summary>
        /// Also called from Release, which re-enables dragging on players being released.
        /// </summary>
        public void ClosePtzControl()
        {
            _isOpenPtzControl = false;
            foreach (var item in _rpcList)
                item.AllowDragDrop = true;
        }

        /// <summary>
        /// Get relative position of cursor to RealPlayCtrl
        /// </summary>
        /// <param name="element"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private RelativePosition GetRelativePosition(FrameworkElement element, System.Drawing.Point position)
        {
            // Splits the control into a three-by-three grid. Example: on a 300x300 control, point
            // (50,250) has X below 100 and Y above 200, giving LeftBottom. A value exactly on a
            // third boundary falls into the middle band.
            var w = element.ActualWidth / 3;
            var h = element.ActualHeight / 3;
            if (position.X < w)
            {
                if (position.Y < h)
                {
                    return RelativePosition.LeftTop;
                }
                else if (position.Y > 2 * h)
                {
                    return RelativePosition.LeftBottom;
                }
                else
                {
                    return RelativePosition.Left;
                }
            }
            else if (position.X > 2 * w)
            {
                if (position.Y < h)
                {
                    return RelativePosition.RightTop;
                }
                else if (position.Y > 2 * h)
                {
                    return RelativePosition.RightBottom;
                }
                else
                {
                    return RelativePosition.Right;
                }
            }
            else
            {
                if (position.Y < h)
                {
                    return RelativePosition.Top;
                }
                else if (position.Y > 2 * h)
                {
                    return RelativePosition.Bottom;
                }
                else
                {
                    return RelativePosition.Center;
                }
            }
        }

        bool _isOpenPtzControl = false;

        /// <summary>
        /// change control border color and do drag action.
        /// </summary>
        /// <param name="sender">RealPlayCtrl</param>
        /// <param name="e"></param>
        private void rpc_MouseClickDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RealPlayCtrl rpc = sender as RealPlayCtrl;
            // Selection happens on every press, even those ignored by the timing check below.
            ChangeBorder(rpc);

            // A press within 400 ms of the last accepted one is ignored for drag and PTZ, so the
            // second click of a double-click starts neither. The timestamp only moves when a press
            // is accepted.
            if ((DateTime.Now - _fstClick).TotalMilliseconds < 400)
                return;
            _fstClick = DateTime.Now;

            // Records the source index for the later drop before starting the drag.
            if (rpc.AllowDragDrop)
            {
                _idx = _rpcList.IndexOf(rpc);
                rpc.DoDragDrop(System.Windows.Forms.DragDropEffects.Move);
            }

            if (!_isOpenPtzControl)
                return;
            DoGeneralAction(rpc, e.Location);
        }

        /// <summary>
        /// Starts at construction time, so a press within the first 400 ms is also ignored.
        /// </summary>
        DateTime _fstClick = DateTime.Now;

        private void rpc_MouseClickUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!_isOpenPtzControl)
                return;
            RealPlayCtrl rpc = sender as RealPlayCtrl;
            // Stops whatever movement DoGeneralAction stored on this player; if none was ever
            // stored, nothing is sent.
            if (rpc.PtzActionHandler != null)
                rpc.PtzActionHandler(PtzAction.Stop, 1);
        }

        /// <summary>
        /// Kept so rpc_GestureZoomEnd can compare it with the ending distance.
        /// </summary>
        private void rpc_GestureZoomBegin(object sender, GestureEventArgs e)
        {
            _distance = e.Distance;
        }

        private void rpc_GestureZoomEnd(object sender, GestureEventArgs e)
        {
            RealPlayCtrl rpc = sender as RealPlayCtrl;
            if (_distance < e.Distance)
            {

            }
            else
            {

            }
        }

        /// <summary>
        /// Each branch starts a movement with speed argument 1 and stores the same method as
        /// PtzActionHandler, so mouse up can call it with Stop; the center region is handed on to
        /// DoZoomAction.
        /// </summary>
        private void DoGeneralAction(RealPlayCtrl rpc, System.Drawing.Point point)
        {
            var pos = GetRelativePosition(rpc, point);
            switch (pos)
            {
                case RelativePosition.Left:
                    rpc.PtzLeft(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzLeft);
                    break;
                case RelativePosition.Right:
                    rpc.PtzRight(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzRight);
                    break;
                case RelativePosition.Top:
                    rpc.PtzUp(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzUp);
                    break;
                case RelativePosition.Bottom:
                    rpc.PtzDown(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzDown);
                    break;
                case RelativePosition.LeftTop:
                    rpc.PtzUpLeft(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzUpLeft);
                    break;
                case RelativePosition.RightTop:
                    rpc.PtzUpRight(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzUpRight);
                    break;
                case RelativePosition.LeftBottom:
                    rpc.PtzDownLeft(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzDownLeft);
                    break;
                case RelativePosition.RightBottom:
                    rpc.PtzDownRight(PtzAction.Start, 1);
                    rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzDownRight);
                    break;
                case RelativePosition.Center:
                    DoZoomAction(rpc, point);
                    break;
            }
        }

        private void DoZoomAction(RealPlayCtrl rpc, System.Drawing.Point point)
        {
            // The split is at half the full width, so within the middle third the left part zooms
            // in and the right part zooms out.
            var w2 = rpc.ActualWidth / 2;
            if (point.X < w2)
            {
                rpc.PtzZoomIn(PtzAction.Start, 1);
                rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzZoomIn);
            }
            else
            {
                rpc.PtzZoomOut(PtzAction.Start, 1);
                rpc.PtzActionHandler = new PtzActionDelegate(rpc.PtzZoomOut);
            }
        }

        #endregion
        #region Other methods

        /// <summary>
        /// Do some release jobs
        /// </summary>
        public void Release()
        {
            // Players are released before the SDK cleanup. Without registered players only the
            // cleanup step can run.
            if (_rpcList != null)
            {
                foreach (var rpc in _rpcList)
                    rpc.Release();
                ClosePtzControl();
            }
            if (m_bInitSDK)
            {
                HCNetSDK.NET_DVR_Cleanup();
            }
        }

		#endregion
    }

    public class NetworkHelper
    {
        /// <summary>
        /// Returns true only for a Success reply within 1000 ms; null or empty addresses and any
        /// exception thrown by Send give false.
        /// </summary>
        public static bool PingNetwork(string addr)
        {
            bool state = false;
            System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping();
            try
            {
                if (string.IsNullOrEmpty(addr))
                {
                    return false;
                }
                else
                {
                    System.Net.NetworkInformation.PingReply reply = myPing.Send(addr, 1000);
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        state = true;
                    }
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }
    }
}
