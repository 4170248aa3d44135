/*
 * Writes the locally stored patient cases into a JavaScript data file and then shows a local HTML
 * page in an Awesomium web control that reads that file. DataBind calls GetOffLinePatientList,
 * which uses GetLocalData to collect the subfolders of the Data directory that hold a
 * PatientEntity.xml. It then deserializes each one, adds its stay length in days and serializes
 * the list to JSON. Once the page is ready, a global script object exposes FunPatientCheck, which
 * makes the chosen patient current, notifies every tile on a background thread and opens the main
 * menu. The other handlers log out, queue a download or end the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Diagnostics;
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine;
using System.Windows.Controls.Primitives;
using System.Threading.Tasks;
using Awesomium.Core;
using Awesomium.Windows.Controls;

namespace SydaRa.UI
{
    /// <summary>
    /// PatientList.xaml 的交互逻辑
    /// </summary>
    public partial class PatientList : UserControl
    {
        private ILog _log = LogManager.GetLogger(typeof(PatientList));

       //数据文件路径变更
        private string importDataPath = AppDomain.CurrentDomain.BaseDirectory + @"Data";

        /// <summary>
        /// Static, so every PatientList instance shares one web control, created lazily by
        /// InitWebControl.
        /// </summary>
        private static Awesomium.Windows.Controls.WebControl _webCtrlPatientList;
        private bool _isReflush = false;
        /// <summary>
        /// Folder names listed here are skipped by GetLocalData.
        /// </summary>
        private List<string> paitentIds = new List<string>();
        //
        /// <summary>
        /// 病人检索界面初始化
        /// </summary>
        public PatientList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化web页面
        /// </summary>
        public void InitWebControl()
        {

            if (_webCtrlPatientList == null)
            {
                _webCtrlPatientList = new Awesomium.Windows.Controls.WebControl();
            }

            try
            {
                // DataBind runs before Source is set so that data.js already holds the current
                // list when the page loads it.
                DataBind();

                _webCtrlPatientList.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + @"/htmlSrc/main/upload/index.html");
                // Clearing first leaves the shared web control as the grid's only child.
                gridPatientList.Children.Clear();
                gridPatientList.Children.Add(_webCtrlPatientList);
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ";" + ex.StackTrace);
            }
            _webCtrlPatientList.DocumentReady += InitWebControlOnDocumentReady;
        }

        //web页面加载完毕后，注入js【病例列表加载】
        private void InitWebControlOnDocumentReady(object sender, UrlEventArgs e)
        {
            var webControl = sender as Awesomium.Windows.Controls.WebControl;
            if (webControl == null) return;

            // The page script reaches the bound callback through the global object named
            // myGlobalObject.
            using (var myObject = (JSObject)webControl.CreateGlobalJavascriptObject("myGlobalObject"))
            {
                myObject.Bind("FunPatientCheck", false, (s, arg) =>
                {
                    // The page passes a JSON array of patients as its first argument, and only the
                    // first entry is used. With an empty array the previous PEntity stays current,
                    // but the clearing and navigation below still run.
                    var result = JavaScriptConvert.DeserializeObject<List<PatientEntity>>((string)arg.Arguments[0]);
                    if (result.Count > 0)
                    {
                        PatientRuntimeInfo.PEntity = result[0];
                    }
                    // Caches are cleared and tiles are notified of the patient change before the
                    // view switches.
                    PatientChangeClear(sender, null);
                    // Detaches TopView.consultImgUrl from the PACS view's getImgUrl event.
                    Plugin.BraveTra.PACS.View.getImgUrl -= TopView.consultImgUrl;
                    RoutedEventArgs clickEvt = new RoutedEventArgs(ButtonBase.ClickEvent);
                    // Raises a synthetic Click on the MainMenu tile with a null sender, then
                    // passes the same event arguments to AddBackModel under the MainMenu key.
                    GlobalVaraManager._baseTileDic["MainMenu"].TileClick(null, clickEvt);
                    GlobalVaraManager.AddBackModel("MainMenu", clickEvt);

                    TopView.getInstance(false).btn_ChcekBack.Visibility = Visibility.Visible;
                });
            }
        }



        //登陆
        private void Button_LogonOut_Click(object sender, RoutedEventArgs e)
        {
            // 心跳先停：登出后的心跳若被拒绝，程序会退出
            Doctor.getInstance().SuspendHeartbeatThread();
            Doctor.getInstance().logout();
            TopView.getInstance(false).CloseWindow();
            MainWindow.getInstance().Visibility = Visibility.Visible;
        }

        //下载数据
        private void Btn_Download_Click(object sender, RoutedEventArgs e)
        {
            // Passes the current patient to DownloadList.PutDownloadPatient.
            DownloadList.PutDownloadPatient(PatientRuntimeInfo.PEntity);
        }

        //关闭程序
        private void ShutDown_Click(object sender, RoutedEventArgs e)
        {

            Process process;
            try
            {

                // Kill follows Shutdown so the process ends even if Shutdown returns. In the catch
                // block the same two steps run in reverse order, and any further error is ignored.
                UIUtils.AlertMsg("正在退出系统中。。。。", 3000, 0, "", 0, true);
                TopView.getInstance(false).CloseWindow();
                Application.Current.Shutdown();
                process = Process.GetCurrentProcess();
                process.Kill();
            }
            catch (Exception ex)
            {

                try
                {
                    process = Process.GetCurrentProcess();
                    process.Kill();
                    Application.Current.Shutdown();
                    _log.Debug("退出系统时出现错误：" + ex.Message + "\r\n" + ex.StackTrace);
                }
                catch
                { }

            }

        }
        //病例改变时，清理数据
        private void PatientChangeClear(object obj, RoutedEventArgs e)
        {
            // The cache is cleared synchronously. Tile notifications then run off the UI thread.
            AppCache.Clear();
            if (GlobalVaraManager._baseTileDic != null)
            {
                ThreadStart threadStart = delegate
                {
                    try
                    {
                        var dicKeys = GlobalVaraManager._baseTileDic.Keys;
                        // Each tile that has a PatientChange handler is timed, and its elapsed
                        // milliseconds are logged under its key.
                        Action<string> action = (item) =>
                        {
                            if (GlobalVaraManager._baseTileDic[item].PatientChange != null)
                            {
                                Stopwatch stopTime = new Stopwatch();
                                stopTime.Start();

                                GlobalVaraManager._baseTileDic[item].PatientChange(obj, e);
                                stopTime.Stop();
                                _log.Debug(item + "耗时（毫秒）：" + stopTime.ElapsedMilliseconds);
                            }
                        };
                        // Tiles are notified concurrently. An exception from any tile reaches the
                        // catch below as an aggregate and is logged.
                        Parallel.ForEach(dicKeys, action);
                    }
                    catch (Exception ex)
                    {
                        _log.Error(ex.Message + "\r\n" + ex.StackTrace);
                    }
                };
                // A background thread so the notification work does not keep the process alive at
                // exit.
                new Thread(threadStart) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="isReflush">是否刷新</param>
        private void DataBind(bool isReflush = false)
        {
            // Stores the flag in _isReflush.
            _isReflush = isReflush;
            String patientListJsonStr = String.Empty;
            patientListJsonStr = GetOffLinePatientList();

            // Two patients give "var strInfo=[{...},{...}];", and no patients give "var
            // strInfo=[];".
            var str = "var strInfo=" + patientListJsonStr + ";";
            var path = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/upLoad/js/data.js";
            // false overwrites the file instead of appending to it. The text is written as UTF-8.
            using (var writer = new StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                writer.Write(str);
                writer.Close();
            }
        }

        /// <summary>
        /// 获取(本地：如果文件存在且不为空,则读取文件，否则返回空对象)list
        /// </summary>
        /// <returns></returns>
        private string GetOffLinePatientList()
        {

            #region new
            List<PatientEntity> patientList = new List<PatientEntity>();
            string jsonString = string.Empty;
            List<string> strList = new List<string>();
            List<string> existdir = new List<string>();
            List<string> readydir = new List<string>();
            List<string> nulldir = new List<string>();
            ////2.数据文件路径变更
            GetLocalData(strList, existdir, nulldir);
            // Folders from existdir come first in the list, followed by those from nulldir.
            readydir.AddRange(existdir);
            readydir.AddRange(nulldir);
            if (readydir.Count > 0)
            {
                foreach (var item in readydir)
                {
                    // Reads folder\PatientEntity.xml. Folders whose file yields null are skipped.
                    var p = new XmlSerialize().DeserializeToModel<PatientEntity>(item + @"\" + "PatientEntity.xml", true);
                    if (p == null) continue;
                    // A missing Lastime is set to the current time, so the stay is counted up to
                    // now.
                    if (string.IsNullOrEmpty(p.Lastime)) p.Lastime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    DateTime startTime = Convert.ToDateTime(p.Date);
                    DateTime lastTime = Convert.ToDateTime(p.Lastime);
                    TimeSpan span = lastTime - startTime;
                    // TimeSpan.Days keeps only whole days. A Date 10 days and 6 hours before
                    // Lastime gives "10天".
                    p.inDays = span.Days + "天";
                    patientList.Add(p);
                }
            }

            if (patientList.Count > 0)
            {
                jsonString = JavaScriptConvert.SerializeObject(patientList);
            }
            else
            {
                // An empty list is written as "[]" so the page script still gets an array.
                jsonString = "[]";
            }

            #endregion

            return jsonString;
        }

        //数据文件路径变更
        private void GetLocalData(List<string> strList, List<string> existdir, List<string> nulldir)
        {
            if (!Directory.Exists(importDataPath))
            {
                Directory.CreateDirectory(importDataPath);
            }
            // Only the direct subdirectories are scanned.
            string[] dirsArray = Directory.GetDirectories(importDataPath);

            string str_error = "";
            foreach (var item in dirsArray)
            {
                //将病例ID取为病例的实际ID 去掉文件目录后缀
                var patientId = item.Substring(item.LastIndexOf(@"\")).Trim(new char[] { '\\' });
                if (paitentIds.Contains(patientId))
                {
                    continue;
                }
                else if (!File.Exists(item + @"\" + "PatientEntity.xml"))//子目录还要包含PatientEntity.xml文件  
                {
                    // str_error grows with each missing folder, so every alert lists all the
                    // incomplete folders found so far.
                    str_error += item + " ";
                    UIUtils.AlertMsg(str_error + "缺乏必要的数据!", 3000, 0, "", 0, true);
                    continue;
                }
                else
                {
                    // Folders whose ID is in strList go to existdir, and all other folders go to
                    // nulldir.
                    if (strList.Contains(patientId))
                    {
                        existdir.Add(item);
                    }
                    else
                    {
                        nulldir.Add(item);
                    }
                }
            }
        }
    }
}
