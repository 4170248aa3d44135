/*
 * Login window of the client, shared through a static instance. A successful login fills Doctor
 * and shows TopView, in its audit mode when the doctor is not approved. It then hooks TopView,
 * starts a TcpReceive listener whose messages appear as alerts, and hides this window; the
 * "StopLisener" page stops that listener. Registration and password reset use SMS codes through
 * SeltaLix. On first load, a background thread compares the server version with the assembly
 * version, downloads a newer package with WebClient, and asks whether to run it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using BraveTra.Engine;
using BraveTra.Engine.P2P;
using SydaRa.UI;

namespace SydaRa
{
    /// <summary>
    /// 登录窗口：验证码、登录、注册、找回密码和版本升级。登录后隐藏，注销时再显示。
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The first window constructed takes this slot, whether it was created by getInstance or
        /// by WPF as the startup window, so getInstance does not build a second one.
        /// </summary>
        private static MainWindow _mainWindow;

        /// <summary>
        /// 正在下载升级包
        /// </summary>
        public static bool ShengJi = false;
        /// <summary>
        /// 升级包总字节数和已下载字节数
        /// </summary>
        public static long allLeng = 0;
        /// <summary>
        /// Both counters are written from WebClient progress events rather than the UI thread, so
        /// readers see the last reported values.
        /// </summary>
        public static long currentLeng = 0;

        /// <summary>
        /// Static, so the version check starts once per process even if the window is loaded again.
        /// </summary>
        private static Thread _versionThread;

        /// <summary>
        /// 远程会诊消息监听（RemoteSetting.ServerPort），登录时开启，"StopLisener"停止
        /// </summary>
        private static TcpReceive _listener;

        public static MainWindow getInstance()
        {
            if (_mainWindow == null)
                _mainWindow = new MainWindow();
            return _mainWindow;
        }

        public MainWindow()
        {
            InitializeComponent();
            if (_mainWindow == null)
                _mainWindow = this;
            // 注销后再次显示时换一张验证码
            IsVisibleChanged += (s, e) =>
            {
                // IsLoaded keeps the first show from loading a captcha twice, since Window_Loaded
                // already loads one.
                if (IsVisible && IsLoaded)
                    LoadZhck();
            };
            BridgeConnect.AddGotoPage("StopLisener", (s, e) =>
            {
                if (_listener != null)
                {
                    // The run flag is cleared before Stop, and the field is nulled so the next
                    // login creates a fresh listener.
                    _listener._listenerRun = false;
                    _listener.Stop();
                    _listener = null;
                }
            });
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tb_version.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version;
            LoadZhck();
            if (_versionThread == null)
            {
                // A background thread does not keep the process alive when the application exits.
                _versionThread = new Thread(CheckVersion) { IsBackground = true };
                _versionThread.Start();
            }
        }

        /// <summary>
        /// 加载验证码图片
        /// </summary>
        private void LoadZhck()
        {
            // One image fills both the login and the password-reset captcha, so one request serves
            // both tabs.
            var bit = SeltaLix.getInstance().getZhckImage();
            img_zhck.Source = bit;
            img_findZhck.Source = bit;
        }

        private void img_zhck_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoadZhck();
        }

        /// <summary>
        /// Returns true and shows an alert naming the field when text is null or empty. Callers
        /// chain checks with ||, so only the first empty field is reported.
        /// </summary>
        private static bool IsEmpty(string text, string name)
        {
            if (!string.IsNullOrEmpty(text)) return false;
            UIUtils.AlertMsg(name + "不能为空！", 3000, 0, "", 0, true);
            return true;
        }

        private void bt_login_Click(object sender, RoutedEventArgs e)
        {
            string phone = tb_phone.Text.Trim();
            if (IsEmpty(phone, "手机号") || IsEmpty(pb_pwd.Password, "密码") || IsEmpty(tb_zhck.Text.Trim(), "验证码"))
                return;
            try
            {
                ReturnJson.Login ret = Doctor.getInstance().login(phone, pb_pwd.Password, tb_zhck.Text.Trim());
                // Only code "0" with non-null data counts as success. Otherwise the alert shows
                // message, then errorInfo, then a fixed text, and the typed captcha is cleared and
                // a new one loaded.
                if (ret == null || ret.code != "0" || ret.data == null)
                {
                    UIUtils.AlertMsg(ret == null ? "登录失败" : (ret.message ?? ret.errorInfo ?? "登录失败"), 3000, 0, "", 0, true);
                    tb_zhck.Text = "";
                    LoadZhck();
                    return;
                }
                Doctor.getInstance().SetInfo();
                // 未通过审核的医生先进入设置中的认证审核
                TopView.getInstance(Doctor.getInstance().isAuth != Common.DoctorAuth.审核通过).Show();
                Win32Api.Hook(TopView.getInstance());
                // The listener is created once and survives later hides of this window until the
                // StopLisener page nulls it.
                if (_listener == null)
                    _listener = new TcpReceive((msg, ip) => UIUtils.AlertMsg(msg, 5000, 0, "", 0, true));
                // The secrets are cleared before hiding, so the form is empty when the window is
                // shown again after logout.
                pb_pwd.Password = "";
                tb_zhck.Text = "";
                this.Hide();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(MainWindow)).Error(ex.Message + ex.StackTrace);
                UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
                LoadZhck();
            }
        }

        /// <summary>
        /// 发送短信验证码，返回是否发送成功
        /// </summary>
        private static void SendCode(string phone, int type)
        {
            if (IsEmpty(phone, "手机号")) return;
            try
            {
                // type goes to the server as its decimal text, and the third argument is always
                // empty here.
                var ret = (ReturnJson.getzhck)SeltaLix.getInstance().getzhck(phone, type.ToString(), "");
                if (ret != null && ret.code == "0")
                    UIUtils.AlertMsg(ret.flag ?? "发送成功", 3000, 0, "", 0, true);
                else
                    UIUtils.AlertMsg(ret == null ? "发送失败" : (ret.message ?? ret.errorInfo ?? ret.flag ?? "发送失败"), 3000, 0, "", 0, true);
            }
            catch (Exception ex)
            {
                UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }

        private void bt_regGetCode_Click(object sender, RoutedEventArgs e)
        {
            SendCode(tb_regPhone.Text.Trim(), Common.zhckType.register);
        }

        private void bt_findGetCode_Click(object sender, RoutedEventArgs e)
        {
            SendCode(tb_findPhone.Text.Trim(), Common.zhckType.forgetPwd);
        }

        private void bt_register_Click(object sender, RoutedEventArgs e)
        {
            string phone = tb_regPhone.Text.Trim();
            string code = tb_regCode.Text.Trim();
            if (IsEmpty(phone, "手机号") || IsEmpty(code, "短信验证码") || IsEmpty(pb_regPwd.Password, "密码"))
                return;
            try
            {
                // The SMS code is checked on its own first, and registration is attempted only
                // when that check returns code "0".
                var check = (ReturnJson.getzhck)SeltaLix.getInstance().CheckVeriCode(phone, code, Common.zhckType.register.ToString());
                if (check == null || check.code != "0")
                {
                    UIUtils.AlertMsg(check == null ? "验证码错误" : (check.message ?? check.errorInfo ?? check.flag ?? "验证码错误"), 3000, 0, "", 0, true);
                    return;
                }
                ReturnJson.register ret = SeltaLix.getInstance().Register(phone, pb_regPwd.Password, code);
                // Registration counts as successful when data is present; its code field is not
                // checked.
                if (ret == null || ret.data == null)
                {
                    UIUtils.AlertMsg(ret == null || string.IsNullOrEmpty(ret.message) ? "注册失败" : ret.message, 3000, 0, "", 0, true);
                    return;
                }
                UIUtils.AlertMsg("注册成功，请登录", 3000, 0, "", 0, true);
                tb_phone.Text = phone;
                pb_regPwd.Password = "";
                ti_login.IsSelected = true;
                LoadZhck();
            }
            catch (Exception ex)
            {
                UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }

        private void bt_findPwd_Click(object sender, RoutedEventArgs e)
        {
            string phone = tb_findPhone.Text.Trim();
            string code = tb_findCode.Text.Trim();
            if (IsEmpty(phone, "手机号") || IsEmpty(code, "短信验证码") || IsEmpty(pb_findPwd.Password, "新密码") || IsEmpty(tb_findZhck.Text.Trim(), "验证码"))
                return;
            try
            {
                // No reply is read, so success here only means that no exception was thrown. The
                // captcha reload after the try runs in both cases.
                SeltaLix.getInstance().findPwd(phone, code, pb_findPwd.Password, tb_findZhck.Text.Trim());
                UIUtils.AlertMsg("密码已重设，请登录", 3000, 0, "", 0, true);
                tb_phone.Text = phone;
                pb_findPwd.Password = "";
                ti_login.IsSelected = true;
            }
            catch (Exception ex)
            {
                UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
            LoadZhck();
        }

        /// <summary>
        /// 版本检查：有新版本时下载升级包
        /// </summary>
        private static void CheckVersion()
        {
            ReturnJson.VersionInfo v = SeltaLix.getInstance().GetVersionInfo();
            // A null reply ends the check without a download or a message.
            if (v == null) return;
            Version current = Assembly.GetExecutingAssembly().GetName().Version;
            Version newest;
            if (Version.TryParse(v.versionName, out newest) && current < newest && !string.IsNullOrEmpty(v.downUrl))
                DownLoadUpdate(v.downUrl);
        }

        private static void DownLoadUpdate(string url)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory + "update\\";
            Directory.CreateDirectory(dir);
            // The file name comes from the URL path, so a URL ending in setup.exe is saved as
            // update\setup.exe under the program folder.
            string file = dir + Path.GetFileName(new Uri(url).LocalPath);
            WebClient wc = new WebClient();
            wc.DownloadProgressChanged += (s, e) =>
            {
                allLeng = e.TotalBytesToReceive;
                currentLeng = e.BytesReceived;
            };
            wc.DownloadFileCompleted += (s, e) =>
            {
                ShengJi = false;
                // currentLeng is set to the total whether or not the download failed, so a
                // progress display reads complete.
                currentLeng = allLeng;
                wc.Dispose();
                if (e.Error != null)
                {
                    log4net.LogManager.GetLogger(typeof(MainWindow)).Error(e.Error.Message);
                    UIUtils.AlertMsg("升级包下载失败：" + e.Error.Message, 3000, 0, "", 0, true);
                    return;
                }
                // The completion event need not arrive on the UI thread, so the install prompt is
                // posted to the application's dispatcher.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    Messbox mb = new Messbox("新版本已下载，是否现在安装？", "安装", "稍后");
                    mb.alert();
                    // isOk is read right after alert returns and decides whether the downloaded
                    // file is started.
                    if (mb.isOk)
                        Process.Start(file);
                }));
            };
            // Set just before the download starts; the completion handler clears it on both
            // success and failure.
            ShengJi = true;
            wc.DownloadFileAsync(new Uri(url), file);
        }
    }
}
