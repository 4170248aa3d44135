/*
 * A panel that pairs an embedded HTML page with a single live-preview control. The constructor
 * loads videoPanel.html, initialises the SDK and hides the video area. When the page is ready, the
 * script methods bound in OnVideoPanelDocumentReady toggle the preview and forward "docname,cuid"
 * to handlers looked up through BridgeConnect. RegisterDevice stores the login values, which a
 * double-click later reuses to open a full-screen TelepanelMax with its own registration. Release
 * releases the control and cleans up the SDK only if init succeeded.
 */
using Awesomium.Core;
using Awesomium.Windows.Controls;
using HikPlayer.Common;
using HikPlayer.Delegates;
using HikPlayer.Entities;
using HikPlayer.Enumrators;
using HikPlayer.Helpers;
using HikPlayer.Win;
using log4net;
using BraveTra.Engine;
using BraveTra.Engine.P2P;
using System;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace HikPlayer
{
    /// <summary>
    /// Telepanel.xaml 的交互逻辑
    /// </summary>
    public partial class Telepanel : UserControl
    {
        /// <summary>
        /// Kept from RegisterDevice so SetFillCanvasMode can register the same device again in the
        /// full-screen window.
        /// </summary>
        private string _address;
        private short _port;
        private string _user;
        private string _pwd;
        /// <summary>
        /// When false, double-clicking the preview does nothing.
        /// </summary>
        private bool _hasVedio;
        private log4net.ILog _log = LogManager.GetLogger(typeof(Telepanel));

        #region 数据成员
        private bool m_bInitSDK = false;
        private WebControl _webCtrl;
        private TcpSend _tcpSend = new TcpSend();
        #endregion    

        public PromptMessageDelegate Prompt { get; set; }

        private void InitHikSdk()
        {            
            m_bInitSDK = HCNetSDK.NET_DVR_Init();
            if (m_bInitSDK == false)
            {
                uint code = HCNetSDK.NET_DVR_GetLastError();
                string msg = HikErrorHelper.GetSdkErrorByCode(code);
                _log.Error(msg);
                // Alert goes through Prompt, which is still unset during construction, so a
                // failure here is only logged.
                Alert(msg);
            }
        }


        public Telepanel(string docname, string cuid, bool hasVedio,string userid)
        {
            InitializeComponent();
            _hasVedio = hasVedio;          
            
            InitializeWebControl(docname, cuid);
            InitHikSdk();

            // The video area stays hidden until the page calls Preview.
            vp.Visibility = Visibility.Hidden;
            _rpc.DoubleClick += new EventHandler(rpc_DoubleClick);
        }  
      
        public void Release()
        {
            _rpc.Release();

            if (m_bInitSDK)
            {
                HCNetSDK.NET_DVR_Cleanup();
            }
        }
        

        #region UI
        private void InitializeWebControl(string docname, string cuid)
        {
            //load web
            _webCtrl = new WebControl();
            _webCtrl.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "htmlSrc/main/videoMeeting/videoPanel.html");
            // "1" when the session user's name equals docname, otherwise "0"; it is passed to
            // showVideoControl as its first argument.
            string param = SessionUser.Name.Equals(docname) ? "1" : "0";
            
            webGrid.Children.Add(_webCtrl);
            // Handlers run in the order they were added, so the script methods are bound before
            // showVideoControl runs on the first load. The second handler stays subscribed and
            // runs on every DocumentReady.
            _webCtrl.DocumentReady += OnVideoPanelDocumentReady;
            _webCtrl.DocumentReady += (s, args) =>
            {
                // Backslashes are escaped before quotes, so the backslashes added for quotes are
                // not doubled. Example: a'b becomes a\'b inside the single-quoted literal. cuid is
                // inserted without quotes, so it is written into the script as it stands.
                string safeDocname = (docname ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                _webCtrl.ExecuteJavascript("showVideoControl(" + param + ",'" + safeDocname + "'," + cuid + ")");
            };

            //load images
            var str = System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/images/";
            doc_log.ImageSource = new BitmapImage(new Uri(str + "/doc_log.png", UriKind.Absolute));
            doc_name.Text = docname;
        }
        #endregion

        #region 设备控制
        /// <summary>
        /// Routed to FillCanvas only; the other modes are not reached from here.
        /// </summary>
        private void rpc_DoubleClick(object sender, EventArgs e)
        {
            if (_hasVedio) SetDisplayMode(DisplayMode.FillCanvas);
        }

        /// <summary>
        /// Record the last non-fill mode. FillCanvas opens a separate window and leaves them
        /// unchanged.
        /// </summary>
        DisplayMode _modeCur;
        bool _isZoomIned = false;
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
           double screenHeight = SystemParameters.PrimaryScreenHeight;
           double screenWidth = SystemParameters.PrimaryScreenWidth;

           // Height is passed before width.
           TelepanelMax max = new TelepanelMax(screenHeight, screenWidth);
           // Uses the values stored by RegisterDevice; the window is shown only if this second
           // registration succeeds.
           bool isRegistered = max._rpc.RegisterDevice(_address, _port, _user, _pwd);
           if (isRegistered)
           {
               max._rpc.Preview(true);
               max.Show();
           }
        }

        private void SetFourSameSizeMode()
        { 
           
        }

        private void SetOneBigThreeSmallMode()
        { 
        }
        
        private void Alert(string msg)
        {
            if (Prompt != null) Prompt(msg);
        }

        private void StopPreview()
        {
            vp.Visibility = Visibility.Hidden;
            _rpc.StopPreview();
        }

        private void StartPreview()
        {
            vp.Visibility = Visibility.Visible;
            _rpc.Preview(true);  
        }
        #endregion

        private void OnVideoPanelDocumentReady(object sender, UrlEventArgs e)
        {
            JavascriptMethodEventHandler alertHandler = null;
            JavascriptMethodEventHandler startHandler = null;
            JavascriptMethodEventHandler stopHandler = null;

            var control = sender as WebControl;
            if (control == null) return;
            // Unsubscribing makes the binding happen only on the first DocumentReady.
            control.DocumentReady -= OnVideoPanelDocumentReady;

            // The page calls these methods on myGlobalObject, passing cuid first and docname
            // second.
            var window = (JSObject)control.CreateGlobalJavascriptObject("myGlobalObject");
            try
            {
                //alert handler
                window.Bind("alert", false, alertHandler ?? (alertHandler = (s, arg) =>
                {
                    var msg = (string)arg.Arguments[0];
                    Alert(msg);
                }));

                //start handler
                window.Bind("Preview", false, startHandler ?? (startHandler = (s, arg) =>
                {
                    // The forwarded string reverses the argument order. Example: cuid "7" and
                    // docname "a" give "a,7".
                    string cuid = (string)arg.Arguments[0];
                    string docname = (string)arg.Arguments[1];

                    vp.Visibility = Visibility.Visible;
                    _rpc.Preview(true);

                    // If no handler is registered under the name, the notice is skipped, but the
                    // local preview has already started.
                    RoutedEventHandler startVedio = BridgeConnect.GetGotoPage("startPreview");
                    if (startVedio != null) startVedio.Invoke(docname + "," + cuid, null);
                }));

                window.Bind("StopPreview", false, stopHandler ?? (stopHandler = (s, arg) =>
                {
                    string cuid = (string)arg.Arguments[0];
                    string docname = (string)arg.Arguments[1];

                    vp.Visibility = Visibility.Hidden;
                    _rpc.StopPreview();

                    RoutedEventHandler stopVedio = BridgeConnect.GetGotoPage("stopPreview");
                    if (stopVedio != null) stopVedio.Invoke(docname + "," + cuid, null);
                }));


                // The voice methods only forward the notice and do not touch the local preview.
                window.Bind("StartVoiceCom", false, (s, arg) =>
                {
                    string cuid = (string)arg.Arguments[0];
                    string docname = (string)arg.Arguments[1];

                    RoutedEventHandler startVoice = BridgeConnect.GetGotoPage("startVoiceCom");
                    if (startVoice != null) startVoice.Invoke(docname + "," + cuid, null);
                }
                );

                window.Bind("StopVoiceCom", false, (s, arg) =>
                {
                    string cuid = (string)arg.Arguments[0];
                    string docname = (string)arg.Arguments[1];
                    RoutedEventHandler stopVoice = BridgeConnect.GetGotoPage("stopVoiceCom");
                    if (stopVoice != null) stopVoice.Invoke(docname + "," + cuid, null);
                }
                );              

            }
            finally
            {
                if (window != null) window.Dispose();
            }
        }

        /// <summary>
        /// The fields are stored even when registration fails, so a later double-click retries with
        /// these values.
        /// </summary>
        public bool RegisterDevice(string addr, short port, string name, string pwd)
        {
            _address = addr;
            _port    = port;
            _user    = name;
            _pwd     = pwd;
            return _rpc.RegisterDevice(addr, port, name, pwd);
        }
    }
}
