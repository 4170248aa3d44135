/*
 * Shows a grid of live-preview controls, one per device, laid out four per row. RegisterDevices
 * clears the grid and checks the device list. It then releases any earlier controls and builds one
 * RealPlayCtrlEx per device through InitControl, which registers the device and starts its preview
 * at once. SetGrid then sizes columns and rows from the primary screen width. The SDK is
 * initialised in the constructor, and Release releases every control before cleaning the SDK up.
 * Prompt and DefaultBackgroundImage are copied into each control when it is created, so they must
 * be set before RegisterDevices to take effect.
 */
using HikPlayer.Common;
using HikPlayer.Delegates;
using HikPlayer.Entities;
using HikPlayer.Helpers;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace HikPlayer
{
    /// <summary>
    /// RealPlayGrid.xaml 的交互逻辑
    /// </summary>
    public partial class RealPlayGrid : UserControl
    {
        private ILog _log = LogManager.GetLogger(typeof(RealPlayGrid));

        private List<RealPlayCtrlEx> _rpcList; //control list
        private bool m_bInitSDK = false;

        public RealPlayGrid()
        {
            InitializeComponent();             
            InitializeHikSdk();
        }

        //when app start , call once;
        public void InitializeHikSdk()
        {
            // The result is kept so that Release calls NET_DVR_Cleanup only after a successful
            // init.
            m_bInitSDK = HCNetSDK.NET_DVR_Init();
            if (m_bInitSDK == false) {
                uint code = HCNetSDK.NET_DVR_GetLastError();
                string msg = HikErrorHelper.GetSdkErrorByCode(code);
                _log.Error(msg);
                // When this runs from the constructor, no caller has set Prompt yet, so a failure
                // there reaches only the log.
                if (Prompt != null) Prompt(msg);
            }
        }

        public void Release()
        {
            //release controls
            if (_rpcList != null)
            {
                // Controls are released before NET_DVR_Cleanup, so they are torn down while the
                // SDK is still initialised.
                foreach (var rpc in _rpcList) rpc.InnerControl.Release();
            }

            if (m_bInitSDK)
            { 
                HCNetSDK.NET_DVR_Cleanup();
            }
        }

        /// <summary>
        /// Read only by InitControl, so changing it later does not affect controls that already
        /// exist.
        /// </summary>
        System.Drawing.Image _bckImage = null;
        public System.Drawing.Image DefaultBackgroundImage
        {
            set { _bckImage = value; }
        }

        public PromptMessageDelegate Prompt { get; set; }

        /// <summary>
        /// set value through Devices
        /// </summary>
        public bool RegisterDevices(IList<DeviceEx> devices)
        {
            // The grid is emptied before validation, so a rejected list still leaves a blank grid.
            // _rpcList keeps the old controls unreleased until the next successful call or
            // Release.
            ResetGrid();

            if (devices == null || devices.Count < 1)
            {
                _log.Error("Devices has never been assigned or has no device.");
                return false;
            }

            if (CheckAddress(devices) == false)
            {
                _log.Error("There are some devices do not have IP addresses in Devices.");
                return false;
            }

            // Earlier controls are released before the list is replaced, so repeated registration
            // does not leave old previews running.
            if (_rpcList != null) foreach (var rpc in _rpcList) rpc.InnerControl.Release();
            _rpcList = new List<RealPlayCtrlEx>();
            RealPlayCtrlEx rpcEx;

            foreach (var device in devices)
            { 
                rpcEx = new RealPlayCtrlEx();
                InitControl(rpcEx, device);

                _rpcList.Add(rpcEx);
                mainGrid.Children.Add(rpcEx);
            }

            SetGrid();

            return true;
        }

        public void AddClickEventToControls(EventHandler click)
        {
            if (_rpcList == null) return;
            foreach (var rpc in _rpcList) rpc.InnerControl.MouseClick += click;
        }

        private void SetGrid()
        {
            // Example: on a 1920-pixel screen the width is 1700, each column is 425, and each row
            // is 1700 / 6.4 + 30 = 295.625 pixels.
            double witdh = (SystemParameters.PrimaryScreenWidth - (220.0));
            double height = witdh / 6.4 + 30;

            mainGrid.ColumnDefinitions.Add(GetColumnDefinition(witdh / 4));
            mainGrid.ColumnDefinitions.Add(GetColumnDefinition(witdh / 4));
            mainGrid.ColumnDefinitions.Add(GetColumnDefinition(witdh / 4));
            mainGrid.ColumnDefinitions.Add(GetColumnDefinition(witdh / 4));

            int col = 0;
            int row = 0;
            for (int i=0; i<_rpcList.Count ;i++)
            {
                // A row is added only when a new group of four starts. For 5 devices: i = 4 gives
                // col 0 and row 1, i = 5 gives col 1 and reuses row 1, so there are 2 rows.
                col = i % 4;
                if (col==0)
                {                    
                    mainGrid.RowDefinitions.Add(GetRowDefinition(height));
                    row = i / 4;
                }
                SetGridChildrenPosition(_rpcList[i], col, row);
            }
        }

        private void ResetGrid()
        {
            // SetGrid only adds definitions, so without this clear the columns and rows would pile
            // up on each registration.
            mainGrid.Children.Clear();
            mainGrid.ColumnDefinitions.Clear();
            mainGrid.RowDefinitions.Clear();
        }

        private void InitControl(RealPlayCtrlEx rpcEx, DeviceEx dev)
        {
            rpcEx.BorderThickness = new Thickness(2.0);
            rpcEx.OrName.Content = "手术室：" + dev.OperatingRoomName + " - 全景";

            RealPlayCtrl rpc = rpcEx.InnerControl;
            rpc.Alias = dev.Alias;
            rpc.Type  = dev.Type;
            rpc.Prompt = Prompt;
            if (_bckImage != null) rpc.BackgroundImage = _bckImage;
           
            // Registration and preview start here for each device, while RegisterDevices is still
            // building the list.
            rpc.RegisterDeviceAndPreview(dev.Address, dev.Port, dev.UserName, dev.Password);
        }

        private bool CheckAddress(IList<DeviceEx> devices)
        {
            for (int i = 0; i < devices.Count; i++)
            {
                // Stops at the first null or empty address, so one bad device rejects the whole
                // list.
                if (string.IsNullOrEmpty(devices[i].Address))
                {
                    _log.Error("设备IP为空。");
                    return false;
                }
            }
            return true;
        }

        private int GetAliasRepeats(IList<DeviceEx> devices, string alias)
        {
            return devices.Where(d => d.Alias == alias).ToList().Count;
        }

        private int GetAddressRepeats(IList<Device> devices, string alias)
        {
            return devices.Where(d => d.Address == alias).ToList().Count;
        }

        private void SetGridChildrenPosition(UIElement element, int col, int row, int colSpan = 1, int rowSpan = 1)
        {
            Grid.SetColumn(element, col);
            Grid.SetRow(element, row);
            // Spans default to 1, so a span left over on a reused element is reset.
            Grid.SetColumnSpan(element, colSpan);
            Grid.SetRowSpan(element, rowSpan);
        }

        private ColumnDefinition GetColumnDefinition(double pixels)
        {
            return new ColumnDefinition
            {
                Width = new GridLength(pixels, GridUnitType.Pixel)
            };
        }

        private RowDefinition GetRowDefinition(double pixels)
        {
            return new RowDefinition
            {
                Height = new GridLength(pixels, GridUnitType.Pixel)
            };
        }
    }
}
