/*
 * Hosts the home page as HTML in an Awesomium WebControl and connects the page's script to the
 * host's tiles. InitWebControl picks the page from the MainMenuModel setting and places the one
 * static WebControl into the grid. When the control's process is created, webView_ProcessCreated
 * exposes a global script object whose Click and Alert methods the page calls. showStatus pushes
 * data into the page once its document is ready. The _loadCount field keeps Click handlers from
 * overlapping.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using log4net;
using Awesomium.Windows.Controls;
using Awesomium.Core;
using BraveTra.Engine;

namespace SydaRa.UI
{
    /// <summary>
    /// MainMenu.xaml 的交互逻辑
    /// </summary>
    public partial class MainMenu : UserControl
    {
        ILog _log = LogManager.GetLogger(typeof(MainMenu));
        string _patientFID = string.Empty;
        /// <summary>
        /// Static, so every MainMenu instance shares one browser control, which each call to
        /// InitWebControl moves into its own grid.
        /// </summary>
        static WebControl _webCtrlMain = null;

        /// <summary>
        /// Guards against overlapping tile clicks: a Click call only acts while this is 0, holds it
        /// at 1 while it works, and sets it back to 0 on every exit path.
        /// </summary>
        int _loadCount = 0;
        public MainMenu()
        {
            InitializeComponent();
        }

        public void InitWebControl()
        {
            // Skips the reload when the stored FID equals the current patient's FID.
            if(_patientFID == PatientRuntimeInfo.PEntity.FID)
                return;
            try
            {
                string filePath = string.Empty;

                // Runs synchronously on the UI thread, because WPF controls and the WebControl can
                // only be touched there.
                System.Windows.Application.Current.Dispatcher.Invoke(
                System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() =>
                {
                    // A model of "0" or an empty model loads MainMenu.html, and "1" loads
                    // MainMenu2.html; any other value leaves filePath empty.
                    if (BraveTra.Engine.Setting.CommonSetting.MainMenuModel == "0" || string.IsNullOrEmpty(BraveTra.Engine.Setting.CommonSetting.MainMenuModel))
                    {
                        filePath = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/MainMenu.html";
                    }
                    else if (BraveTra.Engine.Setting.CommonSetting.MainMenuModel == "1")
                    {
                        filePath = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/MainMenu2.html";
                    }
                    if (_webCtrlMain == null)
                        _webCtrlMain = new WebControl();
                    _webCtrlMain.IsTransparent = true;
                    _webCtrlMain.Source = new Uri(filePath);
                    this.gridMainMenu.Children.Clear();
                    this.gridMainMenu.Children.Add(_webCtrlMain);

                }));

            }
            catch 
            {
            }
            finally
            {
                // Subscribes each time the method gets past the early return, so the handler
                // detaches itself when it runs.
                _webCtrlMain.ProcessCreated += webView_ProcessCreated;
            }
        }
        /// <summary>
        /// Calls the page's loadStatus function with staData pasted in as raw script text, so
        /// staData must already be a valid script expression such as quoted text or an object
        /// literal.
        /// </summary>
        public void showStatus(string staData)
        {
            string str2 = "loadStatus(" + staData + ")";
            _log.Debug(str2);
            try
            {
                Action a = null;
                var again = true;
                // Polls about every 100 ms (10 ms before each check, 90 ms after it) until the
                // document is ready. MainMenuManager runs this on a background thread, because the
                // sleeps would otherwise block the UI thread that has to load the page.
                while (again)
                {
                    System.Threading.Thread.Sleep(10);
                    System.Windows.Application.Current.Dispatcher.Invoke(
                    System.Windows.Threading.DispatcherPriority.ContextIdle, 
                    new Action(() =>
                    {
                        if (_webCtrlMain.IsDocumentReady)
                        {
                            _webCtrlMain.ExecuteJavascript(str2);
                            again = false;
                        }
                    }));
                    System.Threading.Thread.Sleep(90);
                }
            }
            catch
            {
            }
        }

        void webView_ProcessCreated(object sender, EventArgs e)
        {
            try
            {
                WebControl pwebControl = (WebControl)sender;
                pwebControl.ProcessCreated -= webView_ProcessCreated;
                if (pwebControl == null)
                    return;
                
                // The page reaches these bindings as myGlobalObject.Click(tileName, title) and
                // myGlobalObject.Alert(text). The using block disposes the host-side wrapper once
                // binding is done.
                using (JSObject javascriptGlobalObject = (JSObject)pwebControl.CreateGlobalJavascriptObject("myGlobalObject"))
                {
                    javascriptGlobalObject.Bind("Click", false, (object send, JavascriptMethodEventArgs arg) =>
                    {
                        #region
                        if (_loadCount == 0)
                        {
                            _loadCount++;
                            //检测网络
                            if (PathInfo.OfflineDataPathType == 1)
                            {
                                #region
                                // The ping runs only when OfflineDataPathType is 1, so the center
                                // data address is reachable before a tile opens.
                                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();

                                try
                                {
                                    string address = Setting.StoreSetting.CenterDataAddress;
                                    // Takes the host name from a UNC path: for "\\host\data" the
                                    // search for the next backslash starts at index 2 and finds it
                                    // at 6, so Substring(2, 4) gives "host".
                                    address = address.Substring(2, address.IndexOf('\\', 2) - 2);
                                    System.Net.NetworkInformation.PingReply reply = pingSender.Send(address, int.Parse(BraveTra.Engine.Setting.checkNetTime));
                                    if (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
                                    {
                                        BraveTra.Engine.UIUtils.AlertMsg("网络不可用，请检查网络连接", 3000, 0, "", 0, true);
                                        // On a failed reply the guard is cleared later through
                                        // BraveTraTimer.SetTimeOut, not at once. This return
                                        // leaves the lambda, so the reset at the end of the
                                        // handler does not run.
                                        Action act2 = () => _loadCount = 0;
                                        BraveTraTimer.SetTimeOut(act2, 800, 1);
                                        return;
                                    }
                                }
                                catch
                                {
                                    BraveTra.Engine.UIUtils.AlertMsg("网络不可用，请检查网络连接", 3000, 0, "", 0, true);
                                    _loadCount = 0;
                                    return;
                                }
                                #endregion
                            }
                           

                            string tileName = (string)arg.Arguments[0];
                            string title = (string)arg.Arguments[1];
                            // Tile names that are not registered in _baseTileDic only show a
                            // notice.
                            if (!GlobalVaraManager._baseTileDic.ContainsKey(tileName))
                            {
                                BraveTra.Engine.UIUtils.AlertMsg("功能还在开发中，敬请期待！", 3000, 0, "", 0, true);
                                _loadCount = 0;
                                return;
                            }
                            // A tile that needs a confirmed patient, when no patient is bound,
                            // opens the study-confirm flow from the top view.
                            if (GlobalVaraManager._baseTileDic[tileName].IsPatientConfrim && string.IsNullOrEmpty(PatientRuntimeInfo.PEntity.FID))
                            {
                                BraveTra.Engine.UIUtils.AlertMsg("请先绑定病人", 3000, 0, "", 0, true);
                                _loadCount = 0;
                                TopView.getInstance(false).Btn_StudyConfrim_Click(null, null);
                                return;
                            }
                            if (GlobalVaraManager._baseTileDic[tileName].IsPatientConfrim && !string.IsNullOrEmpty(PatientRuntimeInfo.PEntity.FID))
                            {
                                // Opens the tile only after patient data gathering has finished;
                                // until then it shows a wait message.
                                if (RuntimeInfo._IsGathreOver)
                                {
                                    // Simulates a button click on the tile, records it in the
                                    // back-navigation history, and shows the top view's back
                                    // button.
                                    RoutedEventArgs eLoad = new RoutedEventArgs(Button.ClickEvent);
                                    GlobalVaraManager._baseTileDic[tileName].TileClick(null, eLoad);
                                    GlobalVaraManager.AddBackModel(tileName, eLoad);
                                    TopView.getInstance(false).btn_ChcekBack.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    BraveTra.Engine.UIUtils.AlertMsg("患者数据正在采集中，请稍后操作...", 3000, 0, "", 0, true);
                                }
                            }
                            else
                            {
                                RoutedEventArgs eClick = new RoutedEventArgs(Button.ClickEvent);
                                GlobalVaraManager._baseTileDic[tileName].TileClick(null, eClick);
                                GlobalVaraManager.AddBackModel(tileName, eClick);
                                TopView.getInstance(false).btn_ChcekBack.Visibility = Visibility.Visible;
                            }
                        }
                        // Clears the guard on normal completion, and also when the guard was
                        // already set and nothing ran.
                        _loadCount = 0;
                        #endregion
                    });

                    javascriptGlobalObject.Bind("Alert", false, (object send, JavascriptMethodEventArgs arg) =>
                    {
                        // Shows the first script argument as a 3000-duration alert message.
                        string text = (string)arg.Arguments[0];
                        BraveTra.Engine.UIUtils.AlertMsg(text, 3000, 0, "", 0, true);
                    });
                }
                pwebControl.ProcessCreated -= webView_ProcessCreated;
            }
            catch (Exception ex)
            {
                _log.Error("错误日志：" + ex.Message + "\r\n" + ex.StackTrace);
            }

        }
    }
}
