/*
 * Builds the remote-consultation screens out of Awesomium web pages hosted in WPF tabs. Before
 * each local HTML page is loaded, the matching JS data file is overwritten with variable
 * assignments built from server queries or local files. When the page is ready, callbacks are
 * bound on a global "myGlobalObject" so the page can call back into C#. The meeting-list page
 * opens the address-list and case-list pages through addDept and addCase. Those pages push their
 * selections back into it through ExecuteJavascript, or create a meeting by posting a MeetingModel
 * to CreateMeeting and reloading the list when the reply is "1". Patient tabs build their preview
 * page the first time they are shown and notify registered tiles of the patient change on a
 * background thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Awesomium.Core;
using Awesomium.Windows.Controls;
using Newtonsoft.Json;
using log4net;
using Microsoft.Win32;
using BraveTra.Engine;
using BraveTra.Engine.Models;
using ESBasic;
using System.Threading;

using BraveTra.Engine.P2P;

using static BraveTra.Engine.Setting;

namespace Plugin.BraveTra.Remote
{
    /// <summary>
    /// View.xaml 的交互逻辑
    /// </summary>
    public partial class View : UserControl
    {
        /// <summary>
        /// JSON text the address-list page last passed to requestList. It starts as an empty JSON
        /// array and is spliced unquoted into CaseListData.js as chosenDept, so it must stay a
        /// valid JavaScript expression.
        /// </summary>
        private string selectedDept = "[]";
        /// <summary>
        /// Last selection string received through addCaseOK on the case-list page.
        /// </summary>
        private string selectedCase = "[]";
        /// <summary>
        /// Patients shown as tabs in tbc_Disease. Tab position N maps to entityList[N], because
        /// initTableCtr adds one tab per entry in list order.
        /// </summary>
        private List<PatientEntity> entityList = new List<PatientEntity>();

        /// <summary>
        /// When true, goBackRoom_Click reports status 2 for _meeting's VcrID to the server before
        /// returning to the meeting list.
        /// </summary>
        private bool bHoster = false;

        private MeetingModel _meeting;

        private ILog _log = LogManager.GetLogger(typeof(View));

        private List<string> _ipList = new List<string>();

        /// <summary>
        /// Read once per instance from the application settings. ConfigurationManager returns null
        /// when the key is absent.
        /// </summary>
        private string _MeetingName = System.Configuration.ConfigurationManager.AppSettings["MeetingName"];

        /// <summary>
        /// Fills the primary screen's width and its height minus 80 px, the same offset
        /// InitMeeetingListWebControl applies to gridMeetingRoom.
        /// </summary>
        public View()
        {
            InitializeComponent();
            this.Width = System.Windows.SystemParameters.PrimaryScreenWidth;
            this.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 80;
        }

        /// <summary>
        /// BeginInvoke queues the alert on the thread that owns this control and returns without
        /// waiting, whichever thread raised the event.
        /// </summary>
        private void multimediaManager_ConnectionRebuildSucceed(System.Net.IPEndPoint ipEndPoint)
        {
            this.Dispatcher.BeginInvoke(new CbGeneric<IPEndPoint>(multimediaManager_ConnectionRebuildSucceed2), ipEndPoint);
        }

        private void multimediaManager_ConnectionRebuildSucceed2(IPEndPoint ipEndPoint)
        {
            UIUtils.AlertMsg("连接状态：正常（重连成功）", 3000, 0, "", 0, true);
        }

        /// <summary>
        /// Same dispatcher hand-off as the reconnect handler, here for a dropped connection.
        /// </summary>
        private void multimediaManager_ConnectionInterrupted(System.Net.IPEndPoint ipEndPoint)
        {
            this.Dispatcher.BeginInvoke(new CbGeneric<IPEndPoint>(multimediaManager_ConnectionInterrupted2), ipEndPoint);
        }

        private void multimediaManager_ConnectionInterrupted2(IPEndPoint ipEndPoint)
        {
            UIUtils.AlertMsg("连接状态：断开", 3000, 0, "", 0, true);
        }

        #region page view and data logic

        /// <summary>
        /// These are static, so every View instance shares the same three controls; disposing or
        /// reparenting one affects all instances.
        /// </summary>
        private static WebControl _webAddressListRecord;
        private static WebControl _webCaseList;
        private static WebControl _webMeetingList;

        #region 创建会议界面

        /// <summary>
        /// Also called with null arguments after a meeting is created, to rebuild the list page
        /// from fresh server data.
        /// </summary>
        public void Btn_MeetingsList_Click(object sender, RoutedEventArgs e)
        {
            InitMeeetingListWebControl();
            this.ti_MeetingRoom.IsSelected = true;
        }

        public void Btn_AddressList_Click(object sender, RoutedEventArgs e)
        {
            InitAddressList();
            this.ti_AddressList.IsSelected = true;
        }

        /// <summary>
        /// initCaseSingleDesease only uses patientList when isHoster is true; otherwise only the
        /// title is set before the tab is selected.
        /// </summary>
        public void Btn_DeseaseCase_Click(bool isHoster, string hosterID, List<PatientEntity> patientList = null, string vcrID = "")
        {
            initCaseSingleDesease(isHoster, hosterID, patientList, vcrID);
            this.ti_SingleDisease.IsSelected = true;
        }

        #endregion 创建会议界面

        #region 通讯录处理

        /// <summary>
        /// Writes DeptListData.js and loads the address-list page into a fresh control. For
        /// example, "[{\"DeptID\":\"7\"}]" gives "var deptListJson =&lt;GetUsers reply&gt;;var
        /// chosenDeptJson=[{"DeptID":"7"}];".
        /// </summary>
        public void InitAddressList(string chosenDeptJson = "[]")
        {
            // Disposing and nulling the old control makes the null check below true on every call,
            // so each call creates a new WebControl.
            if (_webAddressListRecord != null)
            {
                _webAddressListRecord.Dispose();
                _webAddressListRecord = null;
            }
            // The argument is inserted raw, not quoted, so callers must pass a JavaScript literal
            // such as the default "[]".
            chosenDeptJson = "var chosenDeptJson=" + chosenDeptJson + ";";
            string addressData = "var deptListJson =" + LoadAddressData() + ";" + chosenDeptJson;
            string addressDataPath = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/data/DeptListData.js";//目标文件夹路径
            // Passing false overwrites the whole file rather than appending, so only the latest
            // data is seen by the page.
            using (StreamWriter sw = new StreamWriter(addressDataPath, false, System.Text.Encoding.UTF8))
            {
                sw.Write(addressData);
                sw.Close();
            }
            if (_webAddressListRecord == null)
                _webAddressListRecord = new WebControl();

            _webAddressListRecord.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/addressList.html");
            // Removes the previous (disposed) control before the new one is added.
            gridAddressList.Children.Clear();
            gridAddressList.Children.Add(_webAddressListRecord);
            // Once the page finishes loading, InitContacts installs the callback the page uses to
            // hand back its selection.
            _webAddressListRecord.DocumentReady += new UrlEventHandler(InitContacts);
            this.ti_AddressList.IsSelected = true;
        }

        /// <summary>
        /// Posts an empty body to GetUsers and returns the reply unchanged. It becomes a JavaScript
        /// expression in DeptListData.js, so the reply must be valid JSON.
        /// </summary>
        private string LoadAddressData()
        {

            string res = RemoteCommonFun.QueryData(RemoteCommonFun.ServerUrl + "GetUsers", "");

            return res;
        }

        /// <summary>
        /// Creates the page-global "myGlobalObject" and binds requestList. The false argument
        /// declares that the callback returns nothing to the page.
        /// </summary>
        private void InitContacts(object sender, UrlEventArgs e)
        {
            var webView = sender as WebControl;
            if (webView == null)
                return;
            var javascriptObj = (JSObject)webView.CreateGlobalJavascriptObject("myGlobalObject");
            using (javascriptObj)
            {
                //获取选中的科室集合
                javascriptObj.Bind("requestList", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    string sSelectedDept = (string)arg.Arguments[0];
                    // Stored before validation, so a rejected value still replaces the previous
                    // selection used by InitCaseWebControl.
                    this.selectedDept = sSelectedDept;
                    // Null, empty, "[]" and the text "{undefined}" all count as nothing selected.
                    if (string.IsNullOrEmpty(sSelectedDept) || sSelectedDept.Equals("[]") || sSelectedDept.Equals("{undefined}"))
                    {
                        UIUtils.AlertMsg("请选择科室！", 3000, 0, "", 0, true);
                    }
                    else
                    {
                        this.ti_MeetingRoom.IsSelected = true;
                        if (_webMeetingList != null)
                            _webMeetingList.ExecuteJavascript("refreshDeptList(" + JavaScriptConvert.SerializeObject(sSelectedDept) + ");");
                    }
                });
            }
        }
        #endregion

        #region 初始化完成病例搜集的界面

        /// <summary>
        /// Overlays the case-list page on the meeting-list grid without clearing it, then hides the
        /// meeting list. The addCaseOK and requestList callbacks make the meeting list visible
        /// again.
        /// </summary>
        public void InitCaseWebControl(string chosenCaseListjson = "[]")
        {

            if (_webCaseList != null)
            {
                _webCaseList.Dispose();
                _webCaseList = null;
            }
            // The departments chosen in the address list so far go along for 直接创建会诊.
            chosenCaseListjson = "var chosenCase=" + chosenCaseListjson + ";var chosenDept=" + this.selectedDept + ";";
            // The local data.js text comes first and the two var assignments are appended after
            // it, all written to CaseListData.js.
            string caseData = this.LoadCaseData() + chosenCaseListjson;
            string dataPath = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/data/CaseListData.js";//目标文件夹路径
            using (StreamWriter sw = new StreamWriter(dataPath, false, System.Text.Encoding.UTF8))
            {
                sw.Write(caseData);
                sw.Close();
            }
            if (_webCaseList == null)
                _webCaseList = new WebControl();
            _webCaseList.Name = "Case";
            _webCaseList.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/caseList.html");
            // The grid is not cleared here, so both controls stay in it and visibility decides
            // which one shows. The next InitMeeetingListWebControl call clears them.
            this.gridMeetingRoom.Children.Add(_webCaseList);
            _webCaseList.DocumentReady += new UrlEventHandler(InitCaseWebControlOnDocumentReady);
            _webMeetingList.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// Chooses upLoad/js/data.js or upload2/js/data.js by RuntimeInfo.onLineStyle and reads the
        /// whole file. The StreamReader constructor throws if the file is missing.
        /// </summary>
        private string LoadCaseData()
        {
            string res = string.Empty;

            string path = string.Empty;

            if (!RuntimeInfo.onLineStyle)
            {
                path = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/upLoad/js/data.js";

            }
            else
            {
                path = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/upload2/js/data.js";

            }

            using (StreamReader sr = new StreamReader(path, System.Text.Encoding.UTF8))
            {
                res = sr.ReadToEnd();
                sr.Close();
            }

            return res;
        }

        /// <summary>
        /// Binds addCaseOK, which returns a selection to the meeting list, and requestList, which
        /// creates a meeting directly from the selected participants.
        /// </summary>
        private void InitCaseWebControlOnDocumentReady(object sender, UrlEventArgs e)
        {
            var webView = sender as WebControl;
            if (webView == null)
                return;
            var javascriptObj = (JSObject)webView.CreateGlobalJavascriptObject("myGlobalObject");
            using (javascriptObj)
            {
                //添加病例
                javascriptObj.Bind("addCaseOK", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    string sSelectedCase = (string)arg.Arguments[0];
                    this.selectedCase = sSelectedCase;
                    // Swaps visibility back to the meeting list, then hands it the selection as a
                    // JSON string literal through refreshCaseList.
                    _webCaseList.Visibility = Visibility.Hidden;
                    _webMeetingList.Visibility = Visibility.Visible;
                    _webMeetingList.ExecuteJavascript("refreshCaseList(" + JavaScriptConvert.SerializeObject(sSelectedCase) + ");");
                });
                //获取病例和科室集合
                javascriptObj.Bind("requestList", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    string sSelectedCase = (string)arg.Arguments[0];
                    // Uses the same empty-selection rule as the address list's requestList.
                    if (string.IsNullOrEmpty(sSelectedCase) || sSelectedCase.Equals("[]") || sSelectedCase.Equals("{undefined}"))
                    {
                        UIUtils.AlertMsg("请选择会议参与人员！", 3000, 0, "", 0, true);
                    }
                    else
                    {
                        string sSelectedDept = (string)arg.Arguments[0];
                        List<DeptModel> deptLists = JavaScriptConvert.DeserializeObject<List<DeptModel>>(sSelectedDept);

                        // The meeting name is the configured MeetingName with the 会议室 suffix
                        // appended.
                        string meetingName = RemoteCommonFun.MeetingName + "会议室";


                        var m = new MeetingModel();
                        m.RequstDeptID = RemoteSetting.UserID;
                        m.RequstIP = RuntimeInfo.LocalIP;
                        m.RequstDeptName = meetingName;
                        // Participants come from the selection JSON the page passed in.
                        m.DeptList = JavaScriptConvert.DeserializeObject<List<DeptModel>>(sSelectedCase);

                        // A reply of "1" means the server created the meeting. Any other reply is
                        // shown as a duplicate-name failure.
                        string result = RemoteCommonFun.QueryData(RemoteCommonFun.ServerUrl + "CreateMeeting/", JavaScriptConvert.SerializeObject(m));
                        if (result.Equals("1"))
                        {

                            (new Thread(() =>
                            {
                            //主持人通知参会人员创建成功
                            TcpSend ti;
                            foreach (var item in m.DeptList)
                            {
                                   // Departments without an IP are skipped.
                                   if (!string.IsNullOrEmpty(item.DeptIP))
                                   {
                                        
                                        try
                                        {
                                        ti= new TcpSend();
                                        ti.TcpSendData("3", "3", item.DeptIP);

                                         }
                                         catch
                                         {
                                         }
                                    }
                              }
                             }
                             )).Start();

                            // Rewrites the meeting-list data and reloads the page with it, and
                            // shows it again as addCaseOK does (InitCaseWebControl hid it).
                            Btn_MeetingsList_Click(null, null);
                            _webMeetingList.Visibility = Visibility.Visible;

                            // Called with no argument after the page has been reloaded.
                            _webMeetingList.ExecuteJavascript("refreshDeptList();");
                            UIUtils.AlertMsg("会议室创建成功！", 5000, 0, "", 0, true);
                        }
                        else
                        {
                            UIUtils.AlertMsg("会议室创建失败，已存在相同名称会议室！", 8000, 0, "", 0, true);
                        }

                    }
                });
            }
        }
        #endregion

        /// <summary>
        /// 他文件夹运行我的exe
        /// </summary>
        /// <param name="ExeName">你的Exe的名字带.exe</param>
        /// <param name="arg">各种参数：这样写就OK:@”/Parameter1 /Parameter2</param>

        private Process runMyExe(string ExeName, string arg)
        {
            // The static myVideo is set before Start, so it refers to the process even if Start
            // throws. The program runs from the client folder under the application base
            // directory.
            Process myprocess = new Process();
            myVideo = myprocess;
            myprocess.StartInfo.FileName = ExeName;                                        //调用的程序名字     
            myprocess.StartInfo.Arguments = arg;                                           //传递参数
            myprocess.StartInfo.CreateNoWindow = true;                                     //值为true表示窗口为空
            myprocess.StartInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory + "client/";
            myprocess.Start();                                                             //启动程序
            return myprocess;
        }

        #endregion 通讯录列表界面

        #region 初始化会诊单病例界面

        /// <summary>
        /// Holds the process most recently launched through runMyExe.
        /// </summary>
        public static Process myVideo = null;

        /// <summary>
        /// Reassigned each time a patient tab is built for the first time, so it refers only to the
        /// latest preview control.
        /// </summary>
        private static WebControl _webDisease = null;

        /// <summary>
        /// For the host, rebuilds the patient tabs and subscribes the selection handler. Setting
        /// the first tab as selected raises SelectionChanged, which builds that patient's preview.
        /// </summary>
        public void initCaseSingleDesease(bool isHoster, string hosterID, List<PatientEntity> caseList = null, string vcrID = "")
        {
            this.meetingTitle.Content = CommonSetting.OR_Title + RemoteSetting.MeetingName + "会诊";
            if (isHoster)
            {
                this.entityList = caseList;
                initTableCtr();
                tbc_Disease.SelectionChanged += new SelectionChangedEventHandler(tbc_Disease_SelectionChanged);
                if (tbc_Disease.Items.Count > 0)
                {
                    tbc_Disease.SelectedItem = tbc_Disease.Items[0];
                }
            }
        }

        /// <summary>
        /// 根据病人列表初始化病人tbItem
        /// </summary>

        public void initTableCtr()
        {
            // Creates one styled TabItem per patient, headed by its Name. A Tag of "0" means the
            // tab content has not been built yet. FindResource throws if TabItemStyle1 cannot be
            // found.
            tbc_Disease.Items.Clear();
            if (this.entityList != null)
            {
                foreach (PatientEntity item in this.entityList)
                {
                    TabItem tbI = new TabItem();
                    tbI.Header = item.Name;
                    tbI.Height = 45;
                    tbI.Width = 100;
                    Style tabitem_Style_2 = (Style)this.FindResource("TabItemStyle1");
                    tbI.Style = tabitem_Style_2;
                    // Caches each tab's rendered visuals as a bitmap.
                    tbI.CacheMode = new BitmapCache();
                    tbI.Margin = new Thickness(0, 0, 0, 0);
                    tbI.Tag = "0";
                    tbc_Disease.Items.Add(tbI);
                }
            }
        }

        /// <summary>
        /// 病人tab改变事件处理
        /// </summary>

        private void tbc_Disease_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reacts only to a newly selected tab; a pure deselection adds no items.
            if (e.AddedItems.Count > 0)
            {
                TabItem tb = e.AddedItems[0] as TabItem;
                // Relies on the tab order matching entityList, as initTableCtr builds it.
                PatientRuntimeInfo.PEntity = entityList[tbc_Disease.SelectedIndex];
                // Builds the preview only on the first visit, then sets the Tag to "1" so later
                // visits reuse the tab's existing content.
                if (tb.Tag as string == "0")
                {
                    _webDisease = new WebControl();
                    string html = getHtml();

                    string dataPath = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/Scripts/htmldata.js";//目标文件夹路径
                    // Serializing turns the text into an escaped JavaScript string. For example,
                    // a"b becomes "a\"b", giving var dochtml ="a\"b";. An empty result gives var
                    // dochtml ="";.
                    html = JavaScriptConvert.SerializeObject(html);
                    string homehtmltext = "var dochtml =" + html + ";";
                    using (StreamWriter sw = new StreamWriter(dataPath, false, System.Text.Encoding.UTF8))
                    {
                        sw.Write(homehtmltext);
                        sw.Close();
                    }
                    _webDisease.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/preview.html");
                    Grid diseaseGrid = new Grid();
                    diseaseGrid.Children.Add(_webDisease);
                    tb.Content = diseaseGrid;
                    tb.Tag = "1";
                }

                // Runs on every selection, whether or not the preview was just built.
                PatientChangeClear(sender, null);
            }
        }

        /// <summary>
        /// 病人tab改变时的委托调用
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>

        private void PatientChangeClear(object obj, RoutedEventArgs e)
        {
            AppCache.Clear();
            if (GlobalVaraManager._baseTileDic != null)
            {
                (new Thread(() =>
                {
                    try
                    {
                        IEnumerable<string> _lstKeys = GlobalVaraManager._baseTileDic.Keys;
                        Parallel.ForEach(_lstKeys, item =>
                        {
                            if (GlobalVaraManager._baseTileDic[item].PatientChange != null)
                            {
                                GlobalVaraManager._baseTileDic[item].PatientChange(obj, e);
                            }

                        });
                    }
                    catch (Exception ex)
                    {
                        _log.Error(ex.Message + "\r\n" + ex.StackTrace);
                    }

                })).Start();
            }
        }

        /// <summary>
        /// Returns the contents of Lecture.txt from the offline single-disease folder. If the
        /// folder is missing it is created and an empty string is returned.
        /// </summary>
        public string getHtml()
        {
            string reShow = PathInfo.offlineSingleDiseasePath;

            if (!Directory.Exists(reShow))
            {
                Directory.CreateDirectory(reShow);
                return string.Empty;
            }

            string path = reShow + "\\Lecture.txt";

            // A missing Lecture.txt also gives an empty string.
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            string result = string.Empty;

            using (StreamReader sr = new StreamReader(path, System.Text.Encoding.UTF8))
            {
                result = sr.ReadToEnd();
                sr.Close();
            }
            return result;

        }
        #endregion 初始化会诊单病例界面

        #region 会议列表界面

        /// <summary>
        /// 返回会议列表界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void goBackRoom_Click(object sender, RoutedEventArgs e)
        {
            UIUtils.ShowLoading(2000, 0, 0);
            if (bHoster)
            {
                RemoteCommonFun.QueryData(RemoteCommonFun.ServerUrl + "ChangeStatus/" + _meeting.VcrID + "/2", "");
            }
            InitMeeetingListWebControl();
            this.ti_MeetingRoom.IsSelected = true;
        }

        /// <summary>
        /// 返回会议列表界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void BackClick(object sender, RoutedEventArgs e)
        {
            // Forwards with null event arguments, which goBackRoom_Click does not read.
            goBackRoom_Click(sender, null);
        }

        /// <summary>
        /// 初始化会议列表界面
        /// </summary>

        public void InitMeeetingListWebControl()
        {
            _log.Debug("开始进入会诊主页面");

            string res = LoadData(false);

            _log.Debug("会诊列表数据" + res);

            string dataPath = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/data/MeetingListData.js";//目标文件夹路径
            using (StreamWriter sw = new StreamWriter(dataPath, false, System.Text.Encoding.UTF8))
            {
                sw.Write("var meetingListJson =" + res);
                sw.Close();
            }

            if (_webMeetingList == null)
            {
                _webMeetingList = new WebControl();
            }

            _webMeetingList.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/meetingList.html");
            // This also removes the case-list control that InitCaseWebControl added to the same
            // grid.
            this.gridMeetingRoom.Children.Clear();

            // 页面控件是共用的，先从上一个窗口中取下
            if (_webMeetingList.Parent is Panel) ((Panel)_webMeetingList.Parent).Children.Remove(_webMeetingList);
            this.gridMeetingRoom.Children.Add(_webMeetingList);
            this.gridMeetingRoom.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 80;
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times the list is rebuilt.
            _webMeetingList.DocumentReady -= new UrlEventHandler(InitWebControlOnDocumentReady);
            _webMeetingList.DocumentReady += new UrlEventHandler(InitWebControlOnDocumentReady);
        }

        //加载会诊列表数据

        private string LoadData(bool isReflush = false)
        {
            try
            {
                List<MeetingModel> result = JavaScriptConvert.DeserializeObject<List<MeetingModel>>(RemoteCommonFun.QueryData(RemoteCommonFun.ServerUrl + "GetAllMeetingsInfo/" + RemoteSetting.UserID + "/" + RemoteSetting.LocalIP.Replace(".", "_"), ""));
                foreach (MeetingModel item in result)
                {
                    if (item.RequstDeptID == RemoteSetting.UserID)
                    {
                        item.IsHoster = "1";
                        continue;
                    }
                }
                return JavaScriptConvert.SerializeObject(result);
            }
            catch
            {
                UIUtils.AlertMsg("无法连接服务器。", 3000, 0, "", 0, true);
            }
            return string.Empty;
        }

        /// <summary>
        /// 会议页面文档加载完成后的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitWebControlOnDocumentReady(object sender, UrlEventArgs e)
        {
            var webView = sender as WebControl;
            if (webView == null)
                return;
            var javascriptObj = (JSObject)webView.CreateGlobalJavascriptObject("myGlobalObject");
            using (javascriptObj)
            {
                javascriptObj.Bind("EnterRoom", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    _log.Debug("Start enter meeting room...");
                });


                #region 通讯录处理

                javascriptObj.Bind("addDept", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    string json = (string)arg.Arguments[0];
                    InitAddressList(json);
                });
                #endregion

                #region 病例处理

                javascriptObj.Bind("addCase", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    string json = (string)arg.Arguments[0];
                    InitCaseWebControl(json);
                });

                #endregion

                javascriptObj.Bind("MeetingOK", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    // JSON of a MeetingModelPatient, carrying the applied number, consultation
                    // time, cases and departments.
                    string param = (string)arg.Arguments[0];


                    MeetingModelPatient model = JavaScriptConvert.DeserializeObject<MeetingModelPatient>(param);

                    MeetingModel m = new MeetingModel();
                    m.AppliedNumber = model.AppliedNumber;
                    m.AttendedNumber = 0;
                    m.AttendingNumber = 0;
                    m.IsHoster = "0";
                    m.RequstDeptID = RemoteSetting.UserID;
                    m.RequstDeptName = CommonSetting.OR_Title + " " + RemoteSetting.MeetingName;
                    //会诊预约时间
                    m.ConsultTime = model.ConsultTime;

                    // New meetings start with zero attendance counts, IsHoster "0" and status "2".
                    m.Status = "2";

                    List<CaseModel> cM = new List<CaseModel>();
                    foreach (var item in model.CaseList)
                    {
                        CaseModel c = new CaseModel();

                        // Each case keeps only its hospital number, stored as EHR_ID, and its
                        // name.
                        c.EHR_ID = item.HospitalNumber;
                        c.Name = item.Name;
                        cM.Add(c);
                    }
                    m.CaseList = cM;
                    m.DeptList = model.DeptList;
                    DeptModel dm = new DeptModel();
                    dm.DeptID = RemoteSetting.UserID;
                    dm.DeptName = RemoteSetting.MeetingName;
                    // The local department is appended so the requester is among the participants
                    // sent to the server.
                    m.DeptList.Add(dm);

                    try
                    {
                        // A reply of "1" reloads the list and confirms. Any other reply reports a
                        // duplicate name. If the request throws, nothing is shown and the list is
                        // not reloaded.
                        string result = RemoteCommonFun.QueryData(RemoteCommonFun.ServerUrl + "CreateMeeting/", JavaScriptConvert.SerializeObject(m));
                        if (result.Equals("1"))
                        {
                            Btn_MeetingsList_Click(null, null);

                            UIUtils.AlertMsg("会议室创建成功！", 5000, 0, "", 0, true);
                        }
                        else
                        {
                            UIUtils.AlertMsg("会议室创建失败，已存在相同名称会议室！", 8000, 0, "", 0, true);
                        }
                    }
                    catch (Exception)
                    {

                    }

                });

                // Shows messages sent by the page as a 3-second native alert.
                javascriptObj.Bind("alert", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    string param = (string)arg.Arguments[0];
                    UIUtils.AlertMsg(param, 3000, 0, "", 0, true);
                });

                javascriptObj.Bind("DeleteRoom", false, delegate(object s, JavascriptMethodEventArgs arg)
                {
                    string param = (string)arg.Arguments[0];
                    MeetingModel model = JavaScriptConvert.DeserializeObject<MeetingModel>(param);

                    // Only the department that requested the meeting may delete it; any other user
                    // gets a refusal alert.
                    if (!model.RequstDeptID.Equals(RemoteSetting.UserID))
                    {
                        UIUtils.AlertMsg("该用户无权删除该会诊！", 3000, 0, "", 0, true);
                        return;
                    }
                    else
                    {
                        // The reply is not checked; the list is rebuilt from the server afterwards
                        // either way.
                        string result = RemoteCommonFun.QueryData(RemoteCommonFun.ServerUrl + "DeleteMeeting/" + model.VcrID, "");
                        this.InitMeeetingListWebControl();
                    }

                });
            }
        }

        #endregion 会议列表界面
    }
}
