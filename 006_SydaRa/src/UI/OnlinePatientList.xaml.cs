/*
 * Hosts the online patient list as a local HTML page in an Awesomium WebControl and drives the
 * switch to a selected patient. InitWebControl first regenerates the page's data.js from the
 * offline patient list, then loads the page. When the document is ready, the first patient in
 * GetPatientData.entityList becomes current, the MainMenu tile is clicked and every tile's
 * PatientChange handler runs on a background thread. The control also offers logout, which returns
 * to the main window, and a shutdown that ends the process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Awesomium.Windows.Controls;
using Awesomium.Core;
using BraveTra.Engine;
using log4net;
using System.IO;
using Newtonsoft.Json;

namespace SydaRa.UI
{
    /// <summary>
    /// OnlinePatientList.xaml 的交互逻辑
    /// </summary>
    public partial class OnlinePatientList : UserControl
    {
        private WebControl _onLineWebCtrlPatientList;
        ILog _log = LogManager.GetLogger(typeof(OnlinePatientList));
        public OnlinePatientList()
        {
            InitializeComponent();
        }

        public void InitWebControl()
        {
            // The null check makes the page load only once per control; later calls do nothing, so
            // data.js is not rewritten either.
            if (_onLineWebCtrlPatientList == null)
            {
                try
                {
                    //绑定列表数据
                    DataBind();
                    // DataBind has already written data.js at this point, before Source is set, so
                    // the page reads the fresh list when it loads.
                    _onLineWebCtrlPatientList = new WebControl();
                    _onLineWebCtrlPatientList.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + @"/htmlSrc/main/upload2/index.html");
                    this.gridPatientList.Children.Clear();
                    this.gridPatientList.Children.Add(_onLineWebCtrlPatientList);
                    // This handler is what selects the patient and opens the main menu once the
                    // page is ready.
                    _onLineWebCtrlPatientList.DocumentReady += InitWebControlOnDocumentReady;
                }
                catch (Exception installWebCtrlException)
                {
                    _log.Error(installWebCtrlException.Message + ";" + installWebCtrlException.StackTrace);
                }
            }
        }

        private void InitWebControlOnDocumentReady(object sender, UrlEventArgs e)
        {
            WebControl webControl = sender as WebControl;
            if (webControl == null)
            {
                return;
            }
            using ((JSObject)webControl.CreateGlobalJavascriptObject("myGlobalObject"))
            {
                var patientList = GetPatientData.entityList;
                if (patientList.Count > 0)
                {
                    // Only the first entry becomes the current patient and is queued for download;
                    // an empty list skips both, but the menu is still opened.
                    PatientRuntimeInfo.PEntity = patientList[0];
                    //放入下载队列
                    DownloadList.PutDownloadPatient(patientList[0]);
                }
                //只进入门诊界面
                var arg = new RoutedEventArgs(Button.ClickEvent);
                GlobalVaraManager._baseTileDic["MainMenu"].TileClick(null, arg);
                PatientChangeClear(sender, null);
                //菜单入堆栈
                GlobalVaraManager.AddBackModel("MainMenu", arg);
                TopView.getInstance().btn_ChcekBack.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 登出按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_LogonOut_Click(object sender, RoutedEventArgs e)
        {
            // 心跳先停：登出后的心跳若被拒绝，程序会退出
            Doctor.getInstance().SuspendHeartbeatThread();
            Doctor.getInstance().logout();
            //返回主界面
            TopView.getInstance().CloseWindow();
            MainWindow.getInstance().Visibility = Visibility.Visible;
        }

        private void Btn_Download_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShutDown_Click(object sender, RoutedEventArgs e)
        {
            // Application shutdown is followed by killing the current process; the catch path
            // tries the same steps in reverse order and swallows any further exception.
            try
            {
                UIUtils.AlertMsg("正在退出系统中。。。。");
                TopView.getInstance().CloseWindow();
                Application.Current.Shutdown();
                var myprocess = System.Diagnostics.Process.GetCurrentProcess();
                myprocess.Kill();
            }
            catch (Exception ex)
            {
                try
                {
                    var myprocess = System.Diagnostics.Process.GetCurrentProcess();
                    myprocess.Kill();
                    Application.Current.Shutdown();
                    _log.Debug("退出系统时出现错误：" + ex.Message + "\r\n" + ex.StackTrace);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 病人变动
        /// </summary>
        public void PatientChangeClear(object obj, RoutedEventArgs e)
        {
            //清空当前的缓存数据
            AppCache.Clear();
            if (GlobalVaraManager._baseTileDic != null)
            {
                // Tile handlers run on a background thread so the caller returns at once, and
                // IsBackground keeps this thread from holding the process open; the handlers
                // therefore run off the UI thread.
                new System.Threading.Thread(delegate()
                {
                    try
                    {
                        var tileList = GlobalVaraManager._baseTileDic.Keys;
                        Action<string> actClear = item =>
                        {
                            if (GlobalVaraManager._baseTileDic[item].PatientChange != null)
                            {
                                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                                sw.Start();
                                GlobalVaraManager._baseTileDic[item].PatientChange(obj, e);
                                sw.Stop();
                                _log.Debug(item + "耗时（毫秒）：" + sw.ElapsedMilliseconds);
                            }
                        };
                        // Parallel.ForEach runs the handlers concurrently, each timed and logged
                        // in milliseconds; an exception from any handler surfaces as an
                        // AggregateException, which is caught and logged below.
                        System.Threading.Tasks.Parallel.ForEach(tileList, actClear);
                    }
                    catch (Exception exc)
                    {
                        _log.Error(exc.Message + "\r\n" + exc.StackTrace);
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Builds htmlSrc/main/upload2/js/data.js: fetches the offline patient list as JSON, adds
        /// each patient's stay length, and writes it back out as a script assigning the array to
        /// strInfo.
        /// </summary>
        private void DataBind()
        {
            string jsonStr = GetPatientData.GetOffLinePatientList("");
            var patientList = JavaScriptConvert.DeserializeObject<List<PatientEntity>>(jsonStr);

            foreach (var item in patientList)
            {
                //处理进入时间
                System.DateTime time = Convert.ToDateTime(item.Date);
                System.DateTime resultTime = Convert.ToDateTime(item.Lastime);
                // inDays is the whole-day part of Lastime minus Date, e.g. three days and five
                // hours apart gives "3天"; an unparseable date throws out of DataBind into
                // InitWebControl's catch.
                System.TimeSpan span = resultTime - time;
                item.inDays = span.Days + "天";
            }
            jsonStr = JavaScriptConvert.SerializeObject(patientList);
            patientList.Clear();
            string str = "var strInfo=" + jsonStr + ";";
            var path = AppDomain.CurrentDomain.BaseDirectory + @"/htmlSrc/main/upload2/js/data.js";
            // The file is overwritten (append false) in UTF-8 each time.
            using (StreamWriter o = new StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                o.Write(str);
                o.Close();
            }
        }
    }
}
