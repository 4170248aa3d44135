/*
 * Shows the _rpc player in a top-most window sized by the constructor's height and width; a
 * double-click on the player stops its preview, releases it and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace HikPlayer
{
    /// <summary>
    /// TelepanelMax.xaml 的交互逻辑
    /// </summary>
    public partial class TelepanelMax : Window
    {

        public HikPlayer.Delegates.PromptMessageDelegate Prompt { get; set; }
        log4net.ILog _log = log4net.LogManager.GetLogger(typeof(Telepanel));
        public RealPlayCtrl _Rpc;
        /// <summary>
        /// Indicate if the SDK was initialized successfully.
        /// </summary>
        private bool m_bInitSDK = false;

        public TelepanelMax(double height,double width)
        {
            InitializeComponent();
            InitializeWebControl(height,width);
            _rpc.DoubleClick += new EventHandler(rpc_DoubleClick);
            // _Rpc hands the same player instance to code outside the window.
            _Rpc = _rpc;
        }
        private void InitializeWebControl(double height,double width)
        {
            this.Height = height;
            this.Width = width;
            _rpc.Width = width;
            _rpc.Height =height;
            this.Topmost = true;

        }
        void rpc_DoubleClick(object sender, EventArgs e)
        {
            // Preview is stopped before Release, and both run before Close.
            _rpc.StopPreview();
            _rpc.Release();
            this.Close();
        }
    }
}
