/*
 * Registers a remote consultation tile with the host and, on click, shows a cached View in the
 * tile's content tab. Before showing it, the click handler checks that the current user ID is in
 * the department dictionary and that its department name equals the configured meeting name. Only
 * the first click that passes this check also runs the view's meeting-list handler. A window
 * extension moves a window onto the first non-primary monitor's working area and maximizes it when
 * it is already loaded.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Awesomium.Windows.Controls;
using Awesomium.Core;

using log4net;

using BraveTra.Engine;
using static BraveTra.Engine.Setting;
using ESBasic;


namespace Plugin.BraveTra.Remote
{
    /// <summary>
    /// The export makes this class available to any import asking for a BaseTile under the contract
    /// name "Remote".
    /// </summary>
    [PartMetadata("Remote", "Remote")]
    [Export("Remote", typeof(BaseTile))]
    public class Remote : BaseTile
    {
        public override void Init()
        {
            this.IsAppearRightPanel = false;
            this.IsPatientConfrim = false;

            this.IsDynamicUpdateTile = true;
            this.IsGotoPage = true;

            this.TileName = "Remote";
            this.Title = "远程会诊";
            this.ClickEvent += new RoutedEventHandler(Remote_ClickedEvent);
            // These three handlers are assigned with = rather than added, so they replace any
            // earlier handler with one that does nothing.
            this.PatientChange = new RoutedEventHandler(delegate(object s, RoutedEventArgs arg)
            {
            });
            this.BeforeBack = new RoutedEventHandler(delegate(object s, RoutedEventArgs arg)
            {
            });
            this.BeforeReflush = new RoutedEventHandler(delegate(object s, RoutedEventArgs arg)
            {
            });

            // Created here so the first click reuses it; the null check in the click handler
            // rebuilds it only if it is cleared later.
            _view = new View();
        }
        View _view;
        /// <summary>
        /// Stays true after a failed user check, so the meeting list still loads on the first click
        /// that passes.
        /// </summary>
        bool bFirstClieckFlag = true;
        void Remote_ClickedEvent(object sender, RoutedEventArgs e)
        {
            // A failed check returns before the view is created, loaded or shown.
            if (!CheckUser())
            {
                return;
            }
            if (_view == null)
            {
                _view = new View();

            }
            if (bFirstClieckFlag)
            {
                _view.Btn_MeetingsList_Click(sender, e);
                bFirstClieckFlag = false;
            }
            this.ContentTabItem.Content = _view;
            this.ContentTabItem.IsSelected = true;
        }
        private bool CheckUser()
        {
            if (!RemoteCommonFun.DeptDic.ContainsKey(RemoteSetting.UserID))
            {
                UIUtils.AlertMsg("没有查询到用户信息，"
                    + RemoteSetting.UserID, 3000, default(System.Windows.Point),
                    "", Setting_TooltipIconType.Error, true);
                return false;
            }
            else if (RemoteCommonFun.DeptDic[RemoteSetting.UserID].DeptName != RemoteSetting.MeetingName)
            {
                // Reached when the ID is known but its DeptName differs from MeetingName.
                UIUtils.AlertMsg("用户名与用户ID不匹配",
                     3000, default(System.Windows.Point),
                     "", Setting_TooltipIconType.Error, true);
                return false;
            }
            return true;
        }

        public override ILog SetLogClass()
        {
            return LogManager.GetLogger(typeof(Remote));
        }
    }

    /// <summary> 
    /// 函数扩展类
    /// </summary> 
    public static class WindowExt
    {
        /// <summary>将指定窗口设置到第二块监视器上，同时最大化显示</summary> 
        public static void MaximizeToSecondaryMonitor(this Window window)
        {
            // 获取第二块扩展监视器 
            var screen = System.Windows.Forms.Screen.AllScreens.Where(s => !s.Primary).FirstOrDefault();
            // With a single monitor there is no non-primary screen, so the window is left
            // unchanged.
            if (screen != null)
            {
                // 设置启动位置为手动，这样才可以将窗口定位到其他监视器上 
                if (!window.IsLoaded) window.WindowStartupLocation = WindowStartupLocation.Manual;
                // 将窗口放置到对应监视器的桌面坐标系里（screen.WorkingArea是该监视器工作区域相对于整个桌面合并后的坐标系的位置信息） 
                var area = screen.WorkingArea;
                // WorkingArea uses combined desktop coordinates, so a secondary monitor to the
                // right of a 1920-wide primary gives Left 1920.
                window.Left = area.Left;
                window.Top = area.Top;
                window.Width = area.Width;
                window.Height = area.Height;
                // 设置窗口最大化（注意必须是已经显示的窗口，还没有显示的窗口可以通过设置WindowState=WindowState.Maximixed和WindowStartupLocation = WindowStartupLocation.CenterScreen让启动后窗口自动最大化到第一块监视器上） 
                if (window.IsLoaded) window.WindowState = WindowState.Maximized;
            }
        }
    }
}
