/*
 * Runs the main window shown after login: a single TopView, built lazily by getInstance, that
 * hosts the tile tabs, the meeting-room list, the chat, the lecture preview and the
 * diagnosis-record pages of a remote consultation. The private constructor wires focus and size
 * tracking, then calls Init, InitRoom, InitChat, InitDealWithRecord, InitCreateDealWith and
 * InitHistory in that order; Init adds the two built-in tiles and starts a thread that loads
 * Plugin.*.dll tiles through MEF. Each embedded web page gets C# callbacks through a
 * myGlobalObject bound on DocumentReady, and C# pushes data back by running the page's script
 * functions. Entering a room sets crrentVcrid, RuntimeInfo.ConsuID, nMpi and nehrid, which the
 * later downloads, uploads, chat polling and saves all read. Tile navigation goes through
 * GlobalVaraManager._baseTileDic and the _BackMethodList back stack, and CloseWindow removes the
 * static subscriptions so the next getInstance builds a fresh view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Windows.Input;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using System.ComponentModel.Composition.Primitives;
using System.Linq.Expressions;
using BraveTra.Engine;
using Awesomium;
using Awesomium.Core;
using Newtonsoft.Json;
using System.Windows.Interop;
using SydaRa.UI.Set;
using System.Windows.Media.Imaging;
using MahApps.Metro.Controls;
using System.Windows.Forms;
using SydaRa.ReturnJson;
using Awesomium.Windows.Controls;
using log4net;
using Plugin.BraveTra.SingleDisease.EditDoc;
using Plugin.BraveTra.PACS;
using Plugin.BraveTra.Remote;
using SydaRa.UI.Set;
using BraveTra.Engine.Models;
using static BraveTra.Engine.Setting;
using SydaRa.ReturnJson;
namespace SydaRa.UI
{
    /// <summary>
    /// TopView.xaml 的交互逻辑
    /// </summary>

    public partial class TopView : MetroWindow
    {
        /// <summary>
        /// Catalog of the Plugin.*.dll files in the folder of the executing assembly. InitPlugin
        /// creates it, and LoadPlugin filters it by metadata.
        /// </summary>
        private DirectoryCatalog _catalog;

        /// <summary>
        /// Container over _catalog. It stays null until InitPlugin has run on its worker thread, so
        /// LoadPluginGroup and LoadPlugin need InitPlugin to run first.
        /// </summary>
        private CompositionContainer _container;

        /// <summary>
        /// Meeting-list page created by InitRoom. refreshMeetingRoom pushes new lists into it
        /// through its refreshList script function.
        /// </summary>
        private static WebControl _webMeetingList;

        /// <summary>
        /// Lecture preview page in gv_jiangGong. It loads preview.html when patient data was
        /// downloaded, and the generated previewPage.html placeholder when there is none.
        /// </summary>
        private static WebControl _webHistory;

        /// <summary>
        /// Chat page (history.html) in gv_IM. Its poll thread and the SendMsg binding push replies
        /// into it through UpdateChatRecord.
        /// </summary>
        private static WebControl _webChat;

        /// <summary>
        /// Read-only page for a past diagnosis record. rpHistory.html is loaded into it, then
        /// SetDetail is called once the document is ready.
        /// </summary>
        private static WebControl _webDealWith;

        /// <summary>
        /// Page for writing the new diagnosis. bt_AddDealWith_Click_1 loads rpEdit.html into it,
        /// and its DocumentReady handler fills the form through SetInfo.
        /// </summary>
        private static WebControl _webCreateDealWith;

        /// <summary>
        /// Diagnosis id of the room the doctor entered. The EnterRoom binding sets it before
        /// calling EnterRoom, so it keeps the new id even when EnterRoom throws; chat, video,
        /// uploads, image lookups and saves all use it.
        /// </summary>
        private static string crrentVcrid;

        // 病历首页's image handler for the PACS View; opening a patient from the patient list
        // takes it off, so that patient's images are read from its downloaded files.
        public static Plugin.BraveTra.PACS.View.getImageUrl consultImgUrl;

        /// <summary>
        /// qyWay of the current diagnosis detail. GetDrug uses the B2C lookup when this is "1" and
        /// the O2O lookup for any other value, including null.
        /// </summary>
        private static string crrentQyWay;

        /// <summary>
        /// Drugstore id passed to the O2O drug lookup. A null value from the detail is stored as
        /// "".
        /// </summary>
        private static string crrentQyDrugstoreid;

        /// <summary>
        /// Online medical records of the entered room, read in EnterRoom. They give the rows of
        /// gv_MSch and the first record that lb_dealWith_MouseLeftButtonDown_1 opens.
        /// </summary>
        private static ReturnJson.medicalRecord record;

        /// <summary>
        /// Chat poll thread. It is created on the first DocumentReady of the chat page only; later
        /// reloads find it set and reuse it.
        /// </summary>
        private Thread updateChatRecordThread;

        /// <summary>
        /// Meeting-list poll thread. It is created once, on the first DocumentReady for a
        /// cloud-hospital doctor, and runs while refreshErrorCount stays below 5.
        /// </summary>
        private Thread updateUserOnlineThread;

        /// <summary>
        /// This window's Doctor.onReceiveMsg handler; CloseWindow takes it off again.
        /// </summary>
        private Doctor.ReceiveMsg receiveMsg;

        /// <summary>
        /// MEF contract names that InitPlugin loads, in this order; tabs for plugin tiles are
        /// appended to TabControl_main in the same order.
        /// </summary>
        private List<string> _GroupList = new List<string>();

        /// <summary>
        /// Runs from the constructor before the web pages are built. The two built-in tiles must be
        /// in _baseTileDic before any plugin tile, and the plugin thread is started last.
        /// </summary>
        public void Init()
        {
            // The share-folder connection is tried only in online style; it runs on its own
            // thread, so Init does not wait for it.
            if (RuntimeInfo.onLineStyle)
            {
                ConnetShareFolder();
            }
            IniteMainPage();

            // Stored in RuntimeInfo so that code outside this window can reach the history tab and
            // the lecture grid.
            RuntimeInfo.historyTabItem = ti_History;
            RuntimeInfo.gv_jiangGong = gv_jiangGong;

            // Window messages that carry an image url open the popup through LookImage;
            // CloseWindow removes this handler.
            Win32Api.onReciveMsg += LookImage;

            // The exam-image hook reads the patient context when it is called, not when it is
            // registered, so it always uses the room and patient selected at that time.
            EditDocView.PASInfo += (examID) =>
            {
                return ObvoTec.getPASInfo(Doctor.getInstance().doctorID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, crrentVcrid, examID);
            };

            // Each lecture save starts a background thread that uploads the saved folder file by
            // file and shows progress in tb_DownLoadProcess.
            EditDocView.OnSaveLecture += (path) =>
            {
                new Thread(() =>
                {
                    string fileData = "";
                    // Upload names are taken relative to the parent of the saved folder, so they
                    // keep the folder name: saving C:\a\Lec with file C:\a\Lec\img\1.jpg uploads
                    // it as "Lec\img\1.jpg".
                    string tempPath = Path.GetDirectoryName(path);
                    // Only an existing directory is uploaded; any other path is just logged as not
                    // found.
                    if (Directory.Exists(path))
                    {
                        string[] strArray = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
                        List<string> strList = new List<string>();
                        string strImgXml = "";
                        // Files are reordered: .txt files go to the front (each new one before the
                        // earlier ones), other files stay in the middle, and only the last .xml
                        // file found is kept, at the end. The text files must come first because
                        // images are checked against the Lecture.txt text read in this same loop.
                        foreach (string filename in strArray)
                        {
                            if (filename.EndsWith("txt"))
                                strList.Insert(0, filename);
                            else if (filename.EndsWith("xml"))
                                strImgXml = filename;
                            else
                                strList.Add(filename);
                        }
                        // With no .xml file nothing is appended; with several, the earlier ones
                        // are not uploaded at all.
                        if (strImgXml != "")
                            strList.Add(strImgXml);
                        strArray = strList.ToArray();

                        foreach (string filename in strArray)
                        {
                            Action failAct = null;
                            Action successAct = null;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    tb_DownLoadProcess.Text = "  上传讲稿。。。";
                                }));
                            string strBase64ImgString = "";

                            // Suffix checks are case-sensitive, so ".JPG" or ".PNG" files fall
                            // through and are not uploaded.
                            if (filename.EndsWith("jpg") || filename.EndsWith("png"))
                            {
                                // An image is uploaded only when its file name appears in the
                                // Lecture.txt text; when there is no Lecture.txt, fileData stays
                                // empty and every image is skipped.
                                if (fileData.IndexOf(Path.GetFileName(filename)) == -1)
                                {
                                    continue;
                                }
                                // Images are sent as base64 text, while .txt and .xml files are
                                // sent as their plain text.
                                strBase64ImgString = Convert.ToBase64String(File.ReadAllBytes(filename));
                            }
                            if (filename.EndsWith("txt") || filename.EndsWith("xml"))
                            {
                                strBase64ImgString = File.ReadAllText(filename);
                                if (filename.EndsWith("Lecture.txt"))
                                    fileData = strBase64ImgString;
                            }
                            // Files that are neither images nor .txt or .xml leave the content
                            // empty and are not sent.
                            if (strBase64ImgString != "")
                            {
                                string ret = ObvoTec.uploadHistoryFile(
                                strBase64ImgString,
                                RuntimeInfo.nMpi,
                                RuntimeInfo.nehrid,
                                Doctor.getInstance().doctorID,
                                RuntimeInfo.ConsuID,
                                filename.Substring(tempPath.Length + 1));

                                // A reply of "0" counts as a failed upload; any other reply,
                                // including null, counts as success.
                                if (ret == "0")
                                {
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(failAct = new Action(() =>
                                    {
                                        tb_DownLoadProcess.Text = "  上传失败：" + Path.GetFileName(filename);
                                    }));
                                    _log.Error("上传失败：" + filename);
                                }
                                else
                                {
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(successAct = new Action(() =>
                                    {
                                        tb_DownLoadProcess.Text = "  上传成功：" + Path.GetFileName(filename);
                                    }));
                                    _log.Debug(filename + "已上传");
                                }
                            }
                        }
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                tb_DownLoadProcess.Text = "  讲稿上传完毕";
                            }));
                        _log.Debug(path + "已全部上传");
                        // The "upload finished" message stays for 30 seconds before it is cleared.
                        // EnterRoom's lecture click also clears it early when no upgrade is
                        // running.
                        Thread.Sleep(30000);
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            tb_DownLoadProcess.Text = "";
                        }));
                    }
                    else
                    {
                        _log.Debug(path + "找不到");
                    }
                })
                { IsBackground = true }.Start();
            };

            // Called directly rather than from Loaded, so the image DLL starts while the window is
            // still being built.
            InitImageBox(this, null);

            // Plugin loading runs on a separate thread and hands every UI step back to the
            // dispatcher, so the constructor can go on building the web pages meanwhile.
            new Thread(() => { InitPlugin(); }).Start();
        }

        /// <summary>
        /// Connects the central data share on a new thread so the UI is not held up. Credentials
        /// come from StoreSetting, and it is skipped when ConnectInfo already reports a connection.
        /// </summary>
        private void ConnetShareFolder() 
        {
            new Thread(delegate()
            {
                try
                {
                    if (ConnectInfo.ConnectStat)
                        return;
                    string CenterDataAddress = StoreSetting.CenterDataAddress;

                    string userName = StoreSetting.CenterUserName;

                    string pwd = StoreSetting.CenterPassword;

                    try
                    {
                        ConnectInfo.ConnectRemote(CenterDataAddress, userName, pwd);
                    }
                    catch (Exception e)
                    {
                        // An exception whose message contains "1219" is taken as an existing
                        // connection and sets ConnectStat; any other exception is rethrown to the
                        // outer catch, which only logs it.
                        if (e.Message.Contains("1219"))
                        {
                            ConnectInfo.ConnectStat = true;
                        }
                        else
                            throw e;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error(ex.Message + "\r\n" + ex.StackTrace);

                }

            }).Start();
        }

        /// <summary>
        /// Starts the PACS image box. The window handle is made on the UI thread with EnsureHandle,
        /// which works before the window is shown, and the DLL init runs on a worker.
        /// </summary>
        private void InitImageBox(object sender, RoutedEventArgs e)
        {
            IntPtr handle = new WindowInteropHelper(this).EnsureHandle();
            new Thread(delegate()
            {
                try
                {
                    ImageBoxControl.InitImageBoxExtDLL(handle);
                }
                catch (Exception ee)
                {
                    // On failure the message box and the shutdown run on the UI thread and block
                    // the worker until they finish; the error is logged after that.
                    System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                            {
                                System.Windows.MessageBox.Show("PACS模块缺少DLL文件支持，请下载PACS模块进行更新。"); 
                                
                                // CloseWindow acts only while _pTopView is set; after it, the
                                // login window is made visible again.
                                CloseWindow();
                                // 视图已关闭，回到登录窗口（与注销相同）
                                MainWindow.getInstance().Visibility = Visibility.Visible;
                            }));
                    

                    _log.Error(ee.Message + ";" + ee.StackTrace);
                }
            }).Start();
        }


        /// <summary>
        /// Adds the built-in patient-list and main-menu tiles. Each gets a TabItem named "tabItem_"
        /// plus its TileName, with an 80-pixel top margin and a bitmap cache, and is registered in
        /// _baseTileDic under its TileName.
        /// </summary>
        private void IniteMainPage()
        {
            // Invoke from the UI thread runs the action at once, so the tiles are registered
            // before Init goes on.
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                        {
                            PatientListManager mainTile = PatientListManager.getInstance();
                            TabItem itemTab = new System.Windows.Controls.TabItem();
                            itemTab.Name = "tabItem_" + mainTile.TileName;
                            itemTab.CacheMode = new BitmapCache();
                            itemTab.Margin = new Thickness(0, 80, 0,0);
                            this.TabControl_main.Items.Add(itemTab);
                            mainTile.ContentTabItem = itemTab;
                            // Dictionary.Add throws on a duplicate TileName, so this only works on
                            // a _baseTileDic emptied by CloseWindow or never filled.
                            GlobalVaraManager._baseTileDic.Add(mainTile.TileName, mainTile);

                            MainMenuManager mainMenu = MainMenuManager.getInstance();
                            TabItem itemMM = new System.Windows.Controls.TabItem();
                            itemMM.Name = "tabItem_" + mainMenu.TileName;
                            itemMM.CacheMode = new BitmapCache();
                            itemMM.Margin = new Thickness(0, 80, 0, 0);
                            this.TabControl_main.Items.Add(itemMM);
                            mainMenu.ContentTabItem = itemMM;
                            GlobalVaraManager._baseTileDic.Add(mainMenu.TileName, mainMenu);
                        }));

            
        }


        /// <summary>
        /// Runs on the thread started by Init. The MEF container is built off the UI thread, but
        /// each group is loaded and each tile is set up through blocking Dispatcher.Invoke calls,
        /// so tiles appear one at a time in _GroupList order.
        /// </summary>
        private void InitPlugin()
        {
            string pluginpath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Only assemblies whose file names match Plugin.*.dll in the application folder are
            // looked at.
            _catalog = new DirectoryCatalog(pluginpath, "Plugin.*.dll");
            _container = new CompositionContainer(_catalog);
            _GroupList.Add("EMR");
            _GroupList.Add("PACS");
            _GroupList.Add("LIS");
            _GroupList.Add("HIS");
            _GroupList.Add("SingleDisease");
            _GroupList.Add("Remote");

            foreach (string group in _GroupList)
            {
                IEnumerable<BaseTile> items = null;
                // The group's exports are fetched on the UI thread, as is the tile setup that
                // follows.
                System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => { items = LoadPluginGroup(group); }));
                foreach (BaseTile item in items)
                {
                    Action act = null;

                    System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, act = new Action(() =>
                        {
                            // The tile's own Init runs before it is registered; Add throws if
                            // another tile already used the same TileName.
                            item.Init();

                            GlobalVaraManager._baseTileDic.Add(item.TileName, item);
                            TabItem itemE = new System.Windows.Controls.TabItem();
                            itemE.Name = "tabItem_" + item.TileName;
                            itemE.CacheMode = new BitmapCache();
                            itemE.Margin = new Thickness(0, 80, 0, 0);
                            TabControl_main.Items.Add(itemE);
                            item.ContentTabItem = itemE;
                        }));

                    // Tiles that ask for it get a goto-page entry under their TileName; it opens
                    // the tile as a main-menu click does. BridgeConnect keeps the first window's
                    // entry, so the tile and back button are looked up in the window open now.
                    if (item.IsGotoPage)
                        BridgeConnect.AddGotoPage(item.TileName, delegate { var eGoto = new RoutedEventArgs(); GlobalVaraManager._baseTileDic[item.TileName].TileClick(null, eGoto); GlobalVaraManager.AddBackModel(item.TileName, eGoto); getInstance().btn_ChcekBack.Visibility = Visibility.Visible; });

                }
            }
        }

        /// <summary>
        /// Returns the single BaseTile export whose metadata has a key equal to groupName with a
        /// text value equal to tileName. A child container over the filtered catalog, with
        /// _container as its parent, is used for this; MEF's GetExportedValue throws when no export
        /// or more than one export matches.
        /// </summary>
        public BaseTile LoadPlugin(string groupName, string tileName)
        {
            var filterCatalog = new BraveTra.Engine.FilteredCatalog(
                  _catalog, def => def.Metadata.ContainsKey(groupName) && def.Metadata[groupName].ToString().Equals(tileName));
            var plugInternamLocal = new CompositionContainer(filterCatalog, _container);
            BaseTile tile = plugInternamLocal.GetExportedValue<BaseTile>();
            return tile;
        }

        /// <summary>
        /// Returns every BaseTile exported under the contract name groupName, or an empty sequence
        /// when the group has none.
        /// </summary>
        public IEnumerable<BaseTile> LoadPluginGroup(string groupName)
        {
            return _container.GetExportedValues<BaseTile>(groupName);
        }



        /// <summary>
        /// True when the current patient has at least one lecture; lb_history uses it to enable the
        /// go-to-detail button.
        /// </summary>
        private bool HavedJiangGao
        {
            get
            {
                return jg != null && jg.Count != 0;
            }
        }
        /// <summary>
        /// Maps a server diagnosisStatus code to a room state. "-1" means the entry is not shown;
        /// for example "0" and "9" give 待诊, "3" gives 退诊, "8" gives 已诊, "2", "4", "5", "6" and "10"
        /// give "1", and "1", "7", null or any unknown code give "-1".
        /// </summary>
        private string tranState(string state)
        {
            switch (state)
            {
                case "0":
                    return Common.RoomState.待诊;
                case "1":
                    return "-1";
                case "2":
                    return "1";
                case "3":
                    return Common.RoomState.退诊;
                case "4":
                    return "1";
                case "5":
                    return "1";
                case "6":
                    return "1";
                case "7":
                    return "-1";
                case "8":
                    return Common.RoomState.已诊;
                case "9":
                    return Common.RoomState.待诊;
                case "10":
                    return "1";
                default:
                    return "-1";
            }
        }

        /// <summary>
        /// Turns the subscription entries into comma-joined MeetingModel JSON objects, with no
        /// brackets. A single MeetingModel is reused: each kept entry overwrites its fields and
        /// gets a fresh one-case CaseList before it is serialized. Two kept entries give
        /// "{...},{...}", and none gives "".
        /// </summary>
        private string subscribeToMeettingJson(List<subscribeDetail> dl)
        {
            StringBuilder sb = new StringBuilder();
            MeetingModel dbModel = new MeetingModel()
            {
                AppliedNumber = 0,
                AttendedNumber = 0,
                AttendingNumber = 0,
                ConsultTime = "",
                index = "0",
                IsHoster = "",
                RequstDeptID = "",
                RequstDeptName = "",
                RequstIP = "",
                Status = "",
                VcrID = "",
                Type = 0
            };
            // DeptList is set once and stays empty for every serialized entry.
            dbModel.DeptList = new List<DeptModel>();
            foreach (subscribeDetail s in dl)
            {
                dbModel.CaseList = new List<CaseModel>();
                // 诊断ID
                dbModel.VcrID = s.diagnosisId;
                dbModel.consultId = s.consultId;
                // Consult time is the schedule day and the start hour joined by a space.
                dbModel.ConsultTime = s.scheduleDay + " " + s.startHour;
                dbModel.RequstIP = s.scheduleId;
                dbModel.Status = tranState(s.diagnosisStatus);
                // Entries whose status maps to "-1" are skipped before anything is appended, so
                // the fields they overwrote never reach the output.
                if (dbModel.Status == "-1")
                {
                    continue;
                }

                dbModel.index = s.index;
                dbModel.CaseList.Add(new CaseModel()
                {
                    // 病人ID
                    CaseID = s.patientId,
                    //病人年龄
                    CaseAge = s.patientAge,
                    //病人的姓名
                    CaseName = s.patientName,
                    //病人的性别
                    CaseSex = s.patientSex,
                    EHR_ID = "",
                    Name = "",
                    OnLineStatus = s.userOnline == "2" ? "0" : "1",
                    OrderNo = s.index
                });


                sb.Append(Newtonsoft.Json.JavaScriptConvert.SerializeObject(dbModel)).Append(",");
            }
            // Drops the trailing comma; when nothing was appended the empty string is returned as
            // it is.
            if (sb.Length > 1)
                return sb.Remove(sb.Length - 1, 1).ToString();
            else
                return sb.ToString();
        }
        /// <summary>
        /// Builds the script text "var meetingListJson =[...]" for the subscriptions between start
        /// and endTime, and also stores the parsed list in meettingList. When the service returns
        /// nothing, it returns an empty list statement and leaves meettingList as it was.
        /// </summary>
        private string GetMeettings(DateTime start, DateTime endTime)
        {
            SubscribeList list;
            StringBuilder sb = new StringBuilder();
            sb.Append("var meetingListJson =[");

            // Every caller passes the same value for both bounds, so one day's list is asked for.
            list = SeltaLix.getInstance().getSubscribeList(start, endTime);
            if (list == null || list.data == null)
                return "var meetingListJson =[]";
            string json = subscribeToMeettingJson(list.data);
            if (json != null)
                sb.Append(json).Append("]");
            // The prefix is cut off so that only the JSON array is parsed; EnterRoom and
            // getNameFromMeettingList search this list.
            meettingList = Newtonsoft.Json.JavaScriptConvert.DeserializeObject(sb.ToString().Substring("var meetingListJson =".Length), typeof(List<MeetingModel>)) as List<MeetingModel>;
            return sb.ToString();
        }


        /// <summary>
        /// Instance logger, also used as the lock object for the StartVideo debounce.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(TopView));
        /// <summary>
        /// 上一条回复的序号
        /// </summary>
        private int lastReplyId = 0;

        /// <summary>
        /// 当前病人的讲稿
        /// </summary>
        private List<JiangGao> jg = null;

        /// <summary>
        /// 最后一次搜索留下的缓存
        /// </summary>
        private object LastSearCache = null;

        /// <summary>
        /// 刷新报错的次数，达到5次后停止自动刷新
        /// </summary>
        private int refreshErrorCount = 0;


        /// <summary>
        /// Drug usage texts from earlier successful saves, at most 12, oldest first. The create
        /// page reads them through GetHistoryUsage, and each successful save writes them to
        /// HistoryUsage.dat, which a new view reads back.
        /// </summary>
        private List<his> HistoryUsage = File.Exists("HistoryUsage.dat") ? (List<his>)Newtonsoft.Json.JavaScriptConvert.DeserializeObject(File.ReadAllText("HistoryUsage.dat"), typeof(List<his>)) : new List<his>();
        /// <summary>
        /// Holds one usage text. Equals compares Usage only, so List.Contains in SaveDiagnosis
        /// finds an entry by its text.
        /// </summary>
        private class his
        {
            public string Usage;

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                if (this.GetType() != obj.GetType()) return false;
                return ((obj as his).Usage == this.Usage);
            }

        }

        /// <summary>
        /// 是否是显示病历图片的窗口
        /// </summary>
        private bool isJiangGaoImageWindow = false;

        /// <summary>
        /// Tab of the SingleDisease tile, looked up by getTabItem in gotoEdit and Btn_GoEdit_Click;
        /// it stays null when no tab name matches.
        /// </summary>
        private System.Windows.Controls.TabItem SingleDiseaseTabItem = null;

        /// <summary>
        /// Highlighted entry in the deal-with lists. gv_MSch and gv_NewMSch share it, so selecting
        /// an entry in one list clears the highlight in the other.
        /// </summary>
        private System.Windows.Controls.TextBlock lastDealWithClick;

        /// <summary>
        /// Highlighted lecture entry in gv_MedicalSch; a new selection resets the old one to the
        /// default TextBlock background.
        /// </summary>
        private System.Windows.Controls.TextBlock lastMedicalSchClick;

        /// <summary>
        /// Meetings of the last GetMeettings call. It is static, so it outlives a closed view until
        /// the next fetch replaces it.
        /// </summary>
        private static List<MeetingModel> meettingList = new List<MeetingModel>();

        /// <summary>
        /// Writes the current day's meeting list to MeetingListData.js before pointing the page at
        /// meetingList.html, then binds the page callbacks on DocumentReady. The row that holds the
        /// patient bar starts collapsed, and the EnterRoom binding opens it to 40 pixels.
        /// </summary>
        private void InitRoom()
        {
            // The day comes from the server clock, not the local one.
            DateTime time = SeltaLix.serverTime;
            string d = GetMeettings(time, time);
            string dataFile = System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/data/MeetingListData.js";
            System.IO.File.WriteAllText(dataFile, d);
            _webMeetingList = new WebControl();
            _webMeetingList.Source = new Uri(@"file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/meetingList.html");
            gridMeetingRoom.Children.Clear();
            gridMeetingRoom.Children.Add(_webMeetingList);

            _webMeetingList.DocumentReady += new Awesomium.Core.UrlEventHandler((sender, ee) =>
            {
                // For doctors who are not cloud-hospital doctors, the page gets no poll thread and
                // no callbacks at all.
                if (sender == null || !Doctor.getInstance().isCloudHospital)
                {
                    return;
                }
                // DocumentReady fires on every load, but the null check keeps this to one poll
                // thread per view.
                if (updateUserOnlineThread == null)
                {
                    updateUserOnlineThread = new Thread(() =>
                        {
                            // Every 30 seconds the list is refreshed, but only while the
                            // meeting-room tab is selected. A refresh that throws raises
                            // refreshErrorCount, and at 5 the loop ends.
                            while (refreshErrorCount < 5)
                            {
                                bool ti_MeetingRoomSeleced = false;
                                // IsSelected is read on the UI thread with a blocking Invoke,
                                // because the loop runs on a worker.
                                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    ti_MeetingRoomSeleced = ti_MeetingRoom.IsSelected;
                                }));

                                if (ti_MeetingRoomSeleced)
                                {                                  
                                        refreshMeetingRoom();                                    
                                }


                                Thread.Sleep(30000);
                            }
                        });

                    updateUserOnlineThread.IsBackground = true;
                    updateUserOnlineThread.Start();
                }
                // The callbacks are bound to a global object that is disposed in the finally, even
                // when a Bind throws.
                JSObject myGlobalObject = _webMeetingList.CreateGlobalJavascriptObject("myGlobalObject");
                try
                {
                    #region javascript to c#
                    myGlobalObject.Bind("EnterRoom", false, (s, arg) =>
                    {
                        // While this doctor hosts an open video, only the room of that video can
                        // be entered; another room id is refused with a message.
                        if (lorvoTec.existVideo && lorvoTec.isHost)
                        {
                            if (arg.Arguments[0].ToString() != crrentVcrid)
                            {
                                UIUtils.AlertMsg("进入新的诊室之前，应该先关闭视频", 3000);
                                return;
                            }
                        }
                        UIUtils.AlertMsg("正在进入诊室。。。");
                        string vcrid = (string)arg.Arguments[0];                     
                        // The id is stored before EnterRoom runs, so chat and saves already use
                        // the new room even if loading its data fails.
                        crrentVcrid = vcrid; 
                        try
                        {
                            EnterRoom(vcrid);
                        }
                        catch (Exception ex)
                        {                        
                            _log.Error("进入大厅失败" + ex.Message + ex.StackTrace);
                            UIUtils.AlertMsg("进入大厅失败,请返回大厅主页，重新进入");
                            return;
                        }
                        (sp_top.Parent as Grid).RowDefinitions[1].Height = new GridLength(40);
                    });
                    myGlobalObject.Bind("getSysH", false, (s, arg) =>
                    {
                        // Lets the page size itself from the window's current height and width,
                        // rounded to whole pixels.
                        arg.Result = Convert.ToInt32(this.Height);
                    });
                    myGlobalObject.Bind("getSysW", false, (s, arg) =>
                    {
                        arg.Result = Convert.ToInt32(this.Width);
                    });
                    #endregion
                    // This lock object is made per DocumentReady and shared by refresh and
                    // GetMeetingListByTime. Under it, AppCache keys serve as busy flags, so a
                    // second request while one runs is refused with a message.
                    object refreshLock = new object();
                    myGlobalObject.Bind("refresh", false, (s, arg) =>
                    {
                        // Doctors who are not cloud-hospital doctors get the certification popup
                        // instead of a refresh.
                        if (!Doctor.getInstance().isCloudHospital)
                        {
                            new CertifyPopup().ShowDialog();
                            return;
                        }
                        lock (refreshLock)
                        {
                            if (AppCache.GetCache("refreshing") == null)
                            {
                                AppCache.SetCache("refreshing", "ref");
                            }
                            else
                            {
                                UIUtils.AlertMsg("正在刷新，请等待。。。", 3000);
                                return;
                            }
                        }
                        // The refresh runs on a worker, and the busy flag is removed only after it
                        // ends. refreshMeetingRoom catches its own exceptions, so the flag is
                        // always cleared.
                        new Thread(() =>
                        {
                            refreshMeetingRoom();
                            UIUtils.AlertMsg("刷新完成", 1000);
                            lock (refreshLock)
                            {
                                AppCache.RemoveCache("refreshing");
                            }
                        }).Start();
                    });

                    myGlobalObject.Bind("GetMeetingListByTime", false, (s, arg) =>
                    {
                        if (!Doctor.getInstance().isCloudHospital)
                        {
                            new CertifyPopup().ShowDialog();
                            return;
                        }
                        // An empty date keeps the last searched day; a text that DateTime.TryParse
                        // rejects is refused; any other text replaces LastSearCache before the
                        // fetch.
                        string searchDate = (string)arg.Arguments[0];
                        DateTime searchTime;
                        if (searchDate != "" && !DateTime.TryParse(searchDate, out searchTime))
                        {
                            UIUtils.AlertMsg("日期不合法", 3000);
                            return;
                        }
                        if (searchDate != "")
                            LastSearCache = searchDate;
                        lock (refreshLock)
                        {
                            if (AppCache.GetCache("GetMeetingListByTimeing") == null)
                            {
                                AppCache.SetCache("GetMeetingListByTimeing", "get");
                            }
                            else
                            {
                                UIUtils.AlertMsg("正在获取数据，请等待。。。", 3000);
                                return;
                            }
                        }
                        // Same pattern as refresh, but with its own busy key, so a refresh and a
                        // date search can run at the same time.
                        new Thread(() =>
                        {
                            try
                            {
                                refreshMeetingRoom();
                            }
                            catch (Exception ex)
                            {
                                log4net.LogManager.GetLogger(this.ToString()).Error(ex.Message + ex.StackTrace);
                                UIUtils.AlertMsg(ex.Message, 2000);
                            }
                            UIUtils.AlertMsg("数据获取完成", 1000);
                            lock (refreshLock)
                            {
                                AppCache.RemoveCache("GetMeetingListByTimeing");
                            }
                        }).Start();
                    });
                    // No-op callback the page can call.
                    myGlobalObject.Bind("showTouch", false, (s, arg) =>
                    {
                    });
                    // Search by name only shows a message.
                    myGlobalObject.Bind("GetMeetingListByName", false, (s, arg) =>
                    {
                        UIUtils.AlertMsg("此功能未开放", 3000);
                    });
                    myGlobalObject.Bind("alert", false, (s, arg) =>
                    {
                        // Lets the page show its messages through the app's own alert.
                        string msg = (string)arg.Arguments[0];
                        UIUtils.AlertMsg(msg, 3000);
                    });

                }
                finally
                {
                    if (myGlobalObject != null) myGlobalObject.Dispose();
                }

            });


            (sp_top.Parent as Grid).RowDefinitions[1].Height = new GridLength(0);
        }
        private static Form imgForm = null;
        /// <summary>
        /// Shows the image at url in a borderless, topmost WinForms popup centred on the screen,
        /// replacing any popup that is already open. An empty or null url does nothing, and any
        /// exception is only logged.
        /// </summary>
        private void LookImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            try
            {
                // Only one popup is kept at a time: an open one is closed and disposed first.
                if (imgForm != null)
                {
                    imgForm.Close();
                    imgForm.Dispose();
                    imgForm = null;
                }
                if (ms != null)
                {
                    ms.Dispose();
                    ms.Close();
                }
                if (imgForm == null)
                {
                    imgForm = new Form();
                    imgForm.TopMost = true;
                    imgForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                }
                // Each popup closes and disposes itself when it loses focus, and focus goes back
                // to the status button.
                imgForm.LostFocus += (sss, eee) =>
                    {
                        imgForm.Close();
                        imgForm.Dispose();
                        imgForm = null;
                        BT_doctorState.Focus();
                    };
                imgForm.StartPosition = FormStartPosition.CenterScreen;
                ms = new System.IO.MemoryStream();
                // The download runs on the calling thread, so the caller waits until the bytes
                // arrive.
                byte[] imgArr = ObvoTec.web.DownloadData(url);
                // The popup may take up the primary screen's working area less 30 pixels on each
                // axis.
                int maxH = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 30;
                int maxW = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 30;
                ms.Write(imgArr, 0, imgArr.Length);
                System.Drawing.Image i;
                // The image is copied into a new Bitmap, so it no longer needs the stream, which
                // is closed below.
                using (var source = System.Drawing.Image.FromStream(ms))
                    i = new System.Drawing.Bitmap(source);
                // Fits the image into the maximum box and keeps its aspect ratio, using integer
                // division. For a 1920x1080 working area (maximum 1890x1050) and a 3000x2000
                // image: width 1890 gives height 1260, which is too tall, so height becomes 1050
                // and width 1050*3000/2000 = 1575.
                int b_w = (maxW > i.Width ? i.Width : maxW);
                int b_h = b_w * i.Height / i.Width;
                if (maxH < b_h)
                {
                    b_h = maxH;
                    b_w = b_h * i.Width / i.Height;
                }

                imgForm.BackgroundImage = i;
                imgForm.BackgroundImageLayout = ImageLayout.Stretch;
                imgForm.Width = b_w;
                imgForm.Height = b_h;
                ms.Seek(0, SeekOrigin.Begin);
                ms.Dispose();
                ms.Close();
                ms = null;
                imgForm.Show();

                imgForm.Focus();
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Stream shared between LookImage calls; it is released at the start of the next call and
        /// after each decode.
        /// </summary>
        private static MemoryStream ms = null;
        /// <summary>
        /// Loads the chat page into gv_IM. On DocumentReady it starts the poll thread once, resets
        /// lastReplyId so the page gets the whole conversation, and binds video, image, alert and
        /// send callbacks.
        /// </summary>
        private void InitChat()
        {
            _webChat = new WebControl();
            _webChat.Source = new Uri(@"file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/history.html");
            gv_IM.Children.Clear();
            gv_IM.Children.Add(_webChat);

            _webChat.DocumentReady += new Awesomium.Core.UrlEventHandler((ss, ee) =>
            {
                if (ss == null)
                {
                    return;
                }
                if (updateChatRecordThread == null)
                {
                    lock (_webChat)
                    {
                        updateChatRecordThread = new Thread(() =>
                        {
                            // Loops for the life of the process, every 2 seconds. While the
                            // history tab is selected it fetches up to 1000 replies after
                            // lastReplyId for the current room and sends them to the page.
                            while (true)
                            {

                                bool ti_ChatRecordSeleced = false;
                                try
                                {
                                    // A failed read of the tab state is logged and counts as not
                                    // selected, so one failure does not end the loop.
                                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                 {
                                     ti_ChatRecordSeleced = ti_History.IsSelected;
                                 }));
                                }
                                catch (Exception e1)
                                {
                                    _log.Error(e1);
                                }
                                if (ti_ChatRecordSeleced)
                                {
                                    // Authentication is set on the shared service object before
                                    // every request.
                                    ReturnJson.consultReply replyList = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).consultReplyList(crrentVcrid, lastReplyId, 1000, 0);
                                    if (replyList != null)
                                    {
                                        if (replyList.replyList != null)
                                        {
                                            // Only a reply with a non-null list moves lastReplyId
                                            // forward, so the next poll asks only for newer
                                            // replies.
                                            lastReplyId = int.Parse(replyList.latestReplyId);
                                            string chatJson = Newtonsoft.Json.JavaScriptConvert.SerializeObject(replyList);
                                            // The replace works on the whole JSON text, so every
                                            // "userId", including any inside message text, becomes
                                            // "username" before UpdateChatRecord receives it.
                                            chatJson = chatJson.Replace("userId", "username");
                                            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { _webChat.ExecuteJavascript("UpdateChatRecord(" + chatJson + ")"); }));
                                        }
                                    }
                                }
                                System.Threading.Thread.Sleep(2000);
                            }
                        });
                    }
                    updateChatRecordThread.IsBackground = true;
                    updateChatRecordThread.Start();
                }
                lastReplyId = 0;
                JSObject myGlobalObject = (ss as WebControl).CreateGlobalJavascriptObject("myGlobalObject");

                try
                {
                    #region javascript to c#
                    myGlobalObject.Bind("StartVideo", false, (s, arg) =>
                    {
                        lock (_log)
                        {
                            // Debounce: a call within 5 seconds of the last accepted call does
                            // nothing. With one call at time t, a call at t+3s returns and a call
                            // at t+6s goes through; the lock keeps two calls from both passing the
                            // check.
                            if (AppCache.GetCache("StartVideo") != null && ((DateTime)AppCache.GetCache("StartVideo")).AddSeconds(5).CompareTo(DateTime.Now) > 0)
                                return;
                            AppCache.SetCache("StartVideo", DateTime.Now);
                        }

                        if (!lorvoTec.existVideo)
                        {
                            // A new video for the current room turns on the invite and share
                            // buttons only when StartVideo reports success; when a video is
                            // already open, its window is brought forward.
                            if (lorvoTec.StartVideo(crrentVcrid, Convert.ToInt32(AppConfig.ServerType)))
                            {
                                ChangeInviteBtn(true);
                                ChangeShareBtn(true);
                            }
                        }
                        else
                            lorvoTec.SwitchToVideoWindow();
                        // The doctor-invite dialog gets the current room id in every case, whether
                        // a video was started or switched to.
                        DoctorList.diagnosisId = crrentVcrid;
                    });

                    myGlobalObject.Bind("showTouch", false, (s, arg) =>
                    {
                    });
                    myGlobalObject.Bind("LookImg", false, (s, arg) =>
                    {
                        try
                        {
                            string url = (string)arg.Arguments[0];
                            // The "LookImage" cache key keeps a second click from opening another
                            // popup while one is being loaded; LookImage catches its own errors,
                            // so the key is always removed.
                            if (AppCache.GetCache("LookImage") == null)
                            {
                                AppCache.SetCache("LookImage", "");
                                LookImage(url);
                                AppCache.RemoveCache("LookImage");
                            }
                        }
                        catch (Exception ex)
                        {
                            UIUtils.AlertMsg(ex.Message);
                        }
                    });

                    myGlobalObject.Bind("alert", false, (s, arg) =>
                    {
                        UIUtils.AlertMsg((string)arg.Arguments[0], 3000);
                    });
                    myGlobalObject.Bind("SendMsg", false, (s, arg) =>
                    {
                        try
                        {
                            // The message text is the second argument. A message that is empty
                            // after trimming is refused before anything is sent.
                            string r = (string)arg.Arguments[1];
                            if (r.Trim().Length == 0)
                            {
                                UIUtils.AlertMsg("不能发送空消息");
                                return;
                            }
                            string ret = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).SendMsg(crrentVcrid, null, r);
                            // A null send result means the message was not sent, and nothing is
                            // refreshed.
                            if (ret != null)
                            {
                                ReturnJson.consultReply replyList = SeltaLix.getInstance().consultReplyList(crrentVcrid, lastReplyId, 1000, 0);
                                if (replyList != null)
                                {
                                    // The page is updated only when the server's latest reply id
                                    // differs from the one already shown.
                                    if (lastReplyId.ToString() != replyList.latestReplyId)
                                    {
                                        lastReplyId = int.Parse(replyList.latestReplyId);
                                        string chatJson = Newtonsoft.Json.JavaScriptConvert.SerializeObject(replyList);
                                        chatJson = chatJson.Replace("userId", "username");
                                        _webChat.ExecuteJavascript("UpdateChatRecord(" + chatJson + ")");
                                    }
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            UIUtils.AlertMsg(ex.Message);
                        }


                    });
                    #endregion



                }
                finally
                {
                    if (myGlobalObject != null) myGlobalObject.Dispose();
                }
                BT_doctorState.Focus();
            });
        }

        /// <summary>
        /// DocumentReady handler of the lecture preview page. It binds gotoEdit, alert, ImageHide
        /// and ImageShow; a null sender is ignored, and a failure while binding is logged and
        /// shown.
        /// </summary>
        private void HistoryDocumentReady(object sender, Awesomium.Core.UrlEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            try
            {
                JSObject myGlobalObject = (sender as WebControl).CreateGlobalJavascriptObject("myGlobalObject");
                try
                {
                    #region javascript to c#
                    myGlobalObject.Bind("showTouch", false, (s, arg) =>
                    {
                    });
                    myGlobalObject.Bind("gotoEdit", false, (s, arg) =>
                    {
                        try
                        {
                            // The tab is matched by a case-insensitive substring of its Name; with
                            // no match nothing happens.
                            SingleDiseaseTabItem = getTabItem("SingleDisease");
                            if (SingleDiseaseTabItem != null)
                            {
                                // The tab switch is posted from a new thread, so it runs later on
                                // the UI thread rather than inside the script callback.
                                ThreadStart th = () =>
                                    {
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            SingleDiseaseTabItem.IsSelected = true;
                                        }));
                                    };
                                new Thread(th).Start();
                            }
                        }
                        catch (Exception ee)
                        {
                            UIUtils.AlertMsg("转到编辑失败" + ee.Message);
                            _log.Error(ee.Message + ee.StackTrace);
                        }

                    });
                    myGlobalObject.Bind("alert", false, (s, arg) =>
                    {
                        string msg = (string)arg.Arguments[0];
                        UIUtils.AlertMsg(msg, 3000);
                    });
                    // Clears the image box, resets its buttons and hides any open study report.
                    myGlobalObject.Bind("ImageHide", false, (s, arg) =>
                    {
                        ImageBoxControl.HideImageWindow();
                        ImageBoxControl.RemoveImages(0);
                        ImageBoxControl.ResetAllBtn();
                        BT_doctorState.Focus();
                        //如果图像报告窗口是显示的就把它隐藏
                        if (Plugin.BraveTra.PACS.View._sr != null)
                        {
                            Plugin.BraveTra.PACS.View._sr.HideStudyReport();
                        }
                    });
                    myGlobalObject.Bind("ImageShow", false, (s, arg) =>
                    {
                        // The image window box is computed from the view size. With TopViewW 1100
                        // and TopViewH 1080 the four values are 200, 130, 900 and 1075.
                        ImageBoxControl.ShowImageWindow(RuntimeInfo.TopViewW * 2 / 11,
                                       RuntimeInfo.TopViewH * 13 / 108,
                                       RuntimeInfo.TopViewW * 9 / 11,
                                       RuntimeInfo.TopViewH - 5);
                        // A new GUID per call groups this exam's images. AddBegin runs once now
                        // with an empty exam id and again on the worker with the real one.
                        string examGuid = System.Guid.NewGuid().ToString();
                        ImageBoxControl.AddBegin(examGuid, "");
                        string url = (string)arg.Arguments[0];
                        string examID = "";
                        // The argument is either a bare exam id or text with an "examid:" marker,
                        // and everything after the marker's 7 characters is the id, so "x
                        // examid:A12" gives "A12".
                        if (url.IndexOf("examid:") == -1)
                            examID = url;
                        else
                        {
                            examID = url.Substring(url.IndexOf("examid:") + 7);
                        }


                        try
                        {
                            //关闭上一个图像报告窗口
                            if (Plugin.BraveTra.PACS.View._sr != null)
                                Plugin.BraveTra.PACS.View._sr.CloseStudyReport();
                            // Lists every check of the current patient. The report is built only
                            // when one of them has the same ExamID; otherwise no new report is
                            // made.
                            string json = new Plugin.BraveTra.PACS.View().LoadCheckData("", "", false);
                            List<CheckModel> cms = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<List<CheckModel>>(json);
                            if (cms != null && cms.Find(ss => ss.ExamID == examID) != null)
                            {
                                // The report sits at the view's left edge, below the same top
                                // offset as the image box, with 9/11 of the view's width and
                                // 95/108 of its height.
                                Plugin.BraveTra.PACS.View._sr = new StudyReport(cms.Find(ss => ss.ExamID == examID))
                                {
                                    Left = RuntimeInfo.TopViewL,
                                    Top = RuntimeInfo.TopViewH * 13 / 108,
                                    Width = RuntimeInfo.TopViewW * 9 / 11,
                                    Height = RuntimeInfo.TopViewH * 95 / 108
                                };
                                //设置在切换图像时候，也切换图像报告
                                ImageBoxControl.showReport = () =>
                                {
                                    Plugin.BraveTra.PACS.View._sr.ShowStudyReport();
                                };
                                ImageBoxControl.SetReportShowFun(ImageBoxControl.showReport);
                            }
                        }
                        catch (Exception e1)
                        {
                            _log.Error(e1.Message + e1.StackTrace);
                        }


                        // Image paths are fetched and added on a lowest-priority worker, so the
                        // window appears at once and fills in later. Exceptions in it are caught
                        // and dropped, so a failed fetch leaves only what was already added.
                        Thread th = new Thread(() =>
                            {
                                try
                                {
                                    string str1 = ObvoTec.getPASInfo(Doctor.getInstance().doctorID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, crrentVcrid, examID);
                                    List<string> strList = Newtonsoft.Json.JavaScriptConvert.DeserializeObject(str1, typeof(List<string>)) as List<string>;
                                    _log.Debug("imageShow:" + str1);
                                    _log.Debug("imageShow examID" + examID + "Count=" + strList.Count);
                                    ImageBoxControl.AddBegin(examGuid, examID);
                                    foreach (string item in strList)
                                    {
                                        ImageBoxControl.AddFiles(examGuid, examID, item, "", true);
                                    }
                                    _log.Debug("imageShow end");
                                    ImageBoxControl.AddEnd(examGuid, examID);
                                }
                                catch (Exception)
                                {

                                }
                            });
                        th.Priority = ThreadPriority.Lowest;
                        th.Start();
                    });
                    #endregion
                }
                finally
                {
                    if (myGlobalObject != null) myGlobalObject.Dispose();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ex.StackTrace);
                UIUtils.AlertMsg("编辑失败" + ex.Message, 3000);
            }
        }

        /// <summary>
        /// 初始化编辑界面
        /// </summary>
        private void InitHistory()
        {
            _webHistory = new WebControl();
            _webHistory.Source = new Uri(@"file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/preview.html");
            gv_jiangGong.Children.Clear();
            gv_jiangGong.Children.Add(_webHistory);
            _webHistory.DocumentReady -= new Awesomium.Core.UrlEventHandler(HistoryDocumentReady);
            _webHistory.DocumentReady += new Awesomium.Core.UrlEventHandler(HistoryDocumentReady);


        }



        /// <summary>
        /// Creates the past-record page with no source. lb_dealWith_MouseLeftButtonDown_1 and the
        /// gv_MSch entry clicks load rpHistory.html into it later, and each load rebinds alert and
        /// LookImg.
        /// </summary>
        private void InitDealWithRecord()
        {
            _webDealWith = new WebControl();

            gv_dealWith.Children.Clear();
            gv_dealWith.Children.Add(_webDealWith);

            _webDealWith.DocumentReady += new Awesomium.Core.UrlEventHandler((sender, ee) =>
            {
                JSObject myGlobalObject = (sender as WebControl).CreateGlobalJavascriptObject("myGlobalObject");
                try
                {
                    #region javascript to c#
                    myGlobalObject.Bind("showTouch", false, (s, arg) =>
                    {
                    });
                    myGlobalObject.Bind("alert", false, (s, arg) =>
                    {
                        string msg = (string)arg.Arguments[0];
                        UIUtils.AlertMsg(msg, 3000);
                    });
                    myGlobalObject.Bind("LookImg", false, (s, arg) =>
                    {
                        try
                        {
                            string url = (string)arg.Arguments[0];
                            if (AppCache.GetCache("LookImage") == null)
                            {
                                AppCache.SetCache("LookImage", "");
                                LookImage(url);
                                AppCache.RemoveCache("LookImage");
                            }
                        }
                        catch (Exception ex)
                        {
                            UIUtils.AlertMsg(ex.Message);
                        }
                    });
                    #endregion
                }
                finally
                {
                    if (myGlobalObject != null) myGlobalObject.Dispose();
                }

            });
        }

        /// <summary>
        /// Creates the new-diagnosis page with no source; bt_AddDealWith_Click_1 loads rpEdit.html.
        /// On each load, while the deal-with tab is selected, the form is filled with the current
        /// room's details, and the drug, usage, save and decline callbacks are bound.
        /// </summary>
        private void InitCreateDealWith()
        {
            _webCreateDealWith = new WebControl();

            gv_CreatedealWith.Children.Clear();
            gv_CreatedealWith.Children.Add(_webCreateDealWith);
            _webCreateDealWith.DocumentReady += new Awesomium.Core.UrlEventHandler((ss, ee) =>
            {
                if (ss == null)
                {
                    return;
                }
                // The details are fetched only when the deal-with tab is selected; the callbacks
                // are bound either way.
                if (ti_dealWith.IsSelected)
                {
                    try
                    {
                        diagnosisDetail d = SeltaLix.getInstance().getdiagnosisDetail(crrentVcrid, "1");
                        // The fee comes in hundredths: "1250" becomes "12.5". A fee that is not an
                        // integer throws here, and the catch below shows the load failure.
                        d.diagnosisFee = (int.Parse(d.diagnosisFee) / 100.0).ToString();
                        if (d != null)
                        {
                            string str_detail;
                            // The numeric sex code is shown by its Common.sex enum name.
                            d.patientSex = ((Common.sex)int.Parse(d.patientSex)).ToString();
                            crrentQyWay = d.qyWay;
                            crrentQyDrugstoreid = d.qyDrugstoreid;
                            if(crrentQyDrugstoreid==null)
                                crrentQyDrugstoreid="";

                            str_detail = Newtonsoft.Json.JavaScriptConvert.SerializeObject(d);
                            // Drops the closing brace of the serialized object and appends
                            // DoctorName, diagnosisDepart and FeeWay fields, so {"a":1} becomes
                            // {"a":1,"DoctorName":...,"FeeWay":"自费"}.
                            str_detail = str_detail.Remove(str_detail.Length - 1);
                            str_detail = str_detail + ",\"DoctorName\":\"" + Doctor.getInstance().doctorName + "\",\"diagnosisDepart\":\"" + Doctor.getInstance().departmentName + "\",\"FeeWay\":\"自费\"}";
                            _log.Debug("开始执行SetInfo");
                            new Thread(() =>
                            {
                                // SetInfo is sent 300 ms later through the dispatcher, after this
                                // handler has finished binding.
                                Thread.Sleep(300);
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    _webCreateDealWith.ExecuteJavascript("SetInfo(" + str_detail + ")");
                                }));
                            }) { IsBackground = true }.Start();
                            _log.Debug("执行SetInfo完成");
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error(e.Message+e.StackTrace);
                        UIUtils.AlertMsg("获取患者自述信息失败");
                    }
                }

                JSObject myGlobalObject = (ss as WebControl).CreateGlobalJavascriptObject("myGlobalObject");
                try
                {

                    #region javascript to c#
                    myGlobalObject.Bind("showTouch", false, (s, arg) =>
                    {
                    });
                    // Bound as a call that returns a value, so the page receives the saved usage
                    // list as JSON at once.
                    myGlobalObject.Bind("GetHistoryUsage", true, (s, arg) =>
                    {
                        string usages = Newtonsoft.Json.JavaScriptConvert.SerializeObject(HistoryUsage);
                        arg.Result = usages;
                    });
                    myGlobalObject.Bind("LookImg", false, (s, arg) =>
                    {
                        try
                        {
                            string url = (string)arg.Arguments[0];
                            if (AppCache.GetCache("LookImage") == null)
                            {
                                AppCache.SetCache("LookImage", "");
                                LookImage(url);
                                AppCache.RemoveCache("LookImage");
                            }
                        }
                        catch (Exception ex)
                        {
                            UIUtils.AlertMsg(ex.Message);
                        }
                    });
                    // Returns drug data for a trimmed code as JSON. B2C and O2O results are cached
                    // under "b_2_c" or "o_2_o" plus the code, so each lookup is asked once until
                    // PatientChangeClear empties AppCache.
                    myGlobalObject.Bind("GetDrug", true, (s, arg) =>
                    {

                        string code = (string)arg.Arguments[0];
                        code = code.Trim();
                        string json;
                        if ("1" == crrentQyWay)
                        {
                            json = AppCache.GetCache("b_2_c" + code) as string;
                            if (json != null)
                            {
                                arg.Result = json;
                                return;
                            }
                            json = SeltaLix.getInstance().getDrugB2c(code);
                        }
                        else
                        {
                            json = AppCache.GetCache("o_2_o" + code) as string;
                            if (json != null)
                            {
                                arg.Result = json;
                                return;
                            }
                            json = SeltaLix.getInstance().getDrugO2O(code, crrentQyDrugstoreid);
                        }
                        if (json != null)
                        {
                            // Renames the service fields to the names the page expects, by text
                            // replacement over the whole JSON; for example "goodsCode" becomes
                            // "code" and "sellingPriceYuan" becomes "Price".
                            json = json.Replace("goodsId", "GoodsId").Replace("goodsCode", "code")
                            .Replace("goodsName", "GoodsName").Replace("specifications", "Specifications")
                            .Replace("sellingPriceYuan", "Price").Replace("manufactorName", "manufacturer")
                            .Replace("approvalNumber", "batchNo");
                            // Only non-null results are cached; a null result is returned to the
                            // page as it is.
                            if ("1" == crrentQyWay)
                            {
                                AppCache.SetCache("b_2_c" + code, json);
                            }
                            else
                            {
                                AppCache.SetCache("o_2_o" + code, json);
                            }
                        }
                        arg.Result = json;
                    });
                    myGlobalObject.Bind("SaveDiagnosis", false, (s, arg) =>
                    {
                        try
                        {
                            // The page passes one JSON object. Initial diagnosis and advice are
                            // required: blank fields stop the save with a message.
                            JSValue j1 = arg.Arguments[0];
                            string jsonData = j1.ToString();
                            string dotcorDiagnosis = JsonHelper.readKey(jsonData, "dotcorDiagnosis");//初步诊断
                            if (dotcorDiagnosis.Trim().Length < 1)
                            {
                                UIUtils.AlertMsg("初步诊断未填写!");
                                return;
                            }
                            string dotcorAdvice = JsonHelper.readKey(jsonData, "dotcorAdvice"); //诊疗意见
                            if (dotcorAdvice.Trim().Length < 1)
                            {
                                UIUtils.AlertMsg("诊疗意见未填写!");
                                return;
                            }

                            // The confirmation doubles as the save: answering no leaves everything
                            // unsaved.
                            Messbox mb = new Messbox("是否返回接诊列表？", "是", "否");
                            mb.alert();
                            if (mb.isOk)
                            {
                                string drugs = JsonHelper.readKey(jsonData, "drugList");
                                // The drug list is read strictly: a field unknown to drug makes
                                // the deserializer throw, and the catch shows its message.
                                List<SydaRa.ReturnJson.drug> usages = Newtonsoft.Json.JavaScriptConvert.DeserializeObject(drugs, typeof(List<SydaRa.ReturnJson.drug>),
                                    new Newtonsoft.Json.JsonSerializerSettings() { MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Error }) as List<SydaRa.ReturnJson.drug>;
                                // Literal backslash-n pairs from the page become real newlines
                                // before the diagnosis is sent.
                                ReturnJson.codeMsg type = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).SaveDiagnosis(crrentVcrid, "", dotcorDiagnosis.Replace("\\n", "\n"), dotcorAdvice.Replace("\\n", "\n"), usages);
                                if (type == null)
                                {
                                    UIUtils.AlertMsg("操作失败");
                                }
                                else
                                {
                                    UIUtils.AlertMsg(type.message);
                                    // Code "0" is success: the view returns to the meeting room,
                                    // the list is refreshed, and the drug usages are merged into
                                    // the history.
                                    if (type.code == "0")
                                    {
                                        Btn_BacHome_Click(null, null);
                                        refreshMeetingRoom();
                                        foreach (SydaRa.ReturnJson.drug d in usages)
                                        {
                                            // Usages already in the list, by text, are not added a
                                            // second time.
                                            if (!HistoryUsage.Contains(new his() { Usage = d.usage }))
                                                HistoryUsage.Add(new his() { Usage = d.usage });
                                        }

                                        // Keeps the 12 most recent entries: with 15, the entries
                                        // at indexes 3 to 14 remain.
                                        if (HistoryUsage.Count > 12)
                                        {
                                            var tempList = new List<his>();
                                            for (int i = HistoryUsage.Count - 12; i < HistoryUsage.Count; i++)
                                                tempList.Add(HistoryUsage[i]);

                                            HistoryUsage = tempList;
                                        }

                                        // Written relative to the current directory, the same path
                                        // the field initializer reads.
                                        File.WriteAllText("HistoryUsage.dat", Newtonsoft.Json.JavaScriptConvert.SerializeObject(HistoryUsage));
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            UIUtils.AlertMsg(ex.Message);
                        }
                    });
                    // Declines the diagnosis. Both texts must be filled in, and the doctor must
                    // confirm; on code "0" the view returns home and refreshes the list, as after
                    // a save.
                    myGlobalObject.Bind("diagnosisFail", false, (s, arg) =>
                    {
                        string initialDiagnosis = (string)arg.Arguments[0];//初步诊断
                        string diagnosisAdvice = (string)arg.Arguments[1];//诊疗意见
                        if (initialDiagnosis.Trim().Length < 1)
                        {
                            UIUtils.AlertMsg("初步诊断未填写!");
                        }
                        else if (diagnosisAdvice.Trim().Length < 1)
                        {
                            UIUtils.AlertMsg("诊疗意见未填写!");
                        }
                        else
                        {
                            Messbox mb = new Messbox("确定退诊吗？", "是", "否");
                            mb.alert();
                            if (mb.isOk)
                            {
                                // Only the initial diagnosis gets the backslash-n conversion; the
                                // advice is sent as the page gave it.
                                ReturnJson.codeMsg reason = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).diagnosisFail(crrentVcrid, initialDiagnosis.Replace("\\n", "\n"), diagnosisAdvice, "");
                                if (reason == null)
                                {
                                    UIUtils.AlertMsg("操作失败");
                                }
                                else
                                {
                                    UIUtils.AlertMsg(reason.message);
                                    if (reason.code == "0")
                                    {
                                        Btn_BacHome_Click(null, null);
                                        refreshMeetingRoom();
                                    }
                                }
                            }
                        }

                    });
                    myGlobalObject.Bind("alert", false, (s, arg) =>
                    {
                        string msg = (string)arg.Arguments[0];
                        UIUtils.AlertMsg(msg, 3000);
                    });
                    #endregion
                }
                finally
                {
                    if (myGlobalObject != null) myGlobalObject.Dispose();
                }
            });
        }
        /// <summary>
        /// Returns the name of the first case of the first meeting whose first case has this id, or
        /// "异常" when no meeting matches.
        /// </summary>
        private string getNameFromMeettingList(string userId)
        {
            foreach (MeetingModel m in meettingList)
            {
                if (m.CaseList.Count > 0 && m.CaseList[0].CaseID == userId)
                    return m.CaseList[0].CaseName;
            }
            return "异常";
        }

        /// <summary>
        /// A click anywhere on the window hides the image box when it was opened for lecture
        /// images, and hides any study report.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (isJiangGaoImageWindow)
            {
                isJiangGaoImageWindow = false;
                ImageBoxControl.HideImageWindow();
            }
            if (Plugin.BraveTra.PACS.View._sr != null)
            {
                Plugin.BraveTra.PACS.View._sr.HideStudyReport();
            }
            BT_doctorState.Focus();
            base.OnMouseLeftButtonDown(e);
        }

        /// <summary>
        /// 进入诊室，加载讲稿和诊疗记录
        /// </summary>
        /// <param name="vcrid"></param>
        private void EnterRoom(string vcrid)
        {
            // The first meeting with this id fills the patient bar, ConsuID, the room state and
            // the patient name. When none matches, these keep the values of the previous room.
            foreach (MeetingModel meeting in meettingList)
            {
                if (meeting.VcrID == vcrid)
                {
                    lb_patientName.Text = "姓名：" + meeting.CaseList[0].CaseName + "     性别：" + meeting.CaseList[0].CaseSex + "     年龄：" + meeting.CaseList[0].CaseAge;
                    RuntimeInfo.ConsuID = meeting.VcrID;
                    RuntimeInfo.MeettingRoomState = meeting.Status;
                    if (PatientRuntimeInfo.PEntity != null)
                        PatientRuntimeInfo.PEntity.Name = meeting.CaseList[0].CaseName;
                    else
                        PatientRuntimeInfo.PEntity = new PatientEntity() { Name = meeting.CaseList[0].CaseName };
                    break;
                }
            }
            // Switches to the history tab before the data for the room is loaded.
            lb_history_MouseLeftButtonDown_1(null, null);
            try
            {
                // Reloading the chat page fires its DocumentReady, which resets lastReplyId, so
                // the new room's chat starts from the beginning. One failed load is logged and
                // retried once.
                _webChat.LoadURL(new Uri("file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/history.html"));
            }
            catch (Exception ex)
            {
                _log.Error(ex.StackTrace + ex.Message);
                try
                {
                    _webChat.LoadURL(new Uri("file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/history.html"));
                }
                catch { }
            }
            // Both fetches below run on the calling UI thread and use the ConsuID set just above.
            record = Doctor.getInstance().getPatientMedicalHistory(vcrid, Common.medicalRecord.线上);
            string jiangGaoJson = ObvoTec.getJiangGao(RuntimeInfo.ConsuID, Doctor.getInstance().doctorID);
            // All three lists are emptied, so nothing from the previous room stays even when a
            // fetch returns null.
            gv_MSch.Children.Clear();
            gv_MSch.RowDefinitions.Clear();
            gv_MedicalSch.Children.Clear();
            gv_MedicalSch.RowDefinitions.Clear();
            gv_NewMSch.Children.Clear();
            gv_NewMSch.RowDefinitions.Clear();
            if (jiangGaoJson != null)
            {
                // Lecture data is read strictly; an unknown field throws, and the EnterRoom
                // binding reports it as a failed entry.
                jg = Newtonsoft.Json.JavaScriptConvert.DeserializeObject(jiangGaoJson, typeof(List<JiangGao>),
                    new Newtonsoft.Json.JsonSerializerSettings() { MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Error }) as List<JiangGao>;
                List<mpiData> mpiList = new List<mpiData>();
                // Each lecture gets a 6-pixel separator row and an 80-pixel entry row, so lecture
                // k uses rows 2k and 2k+1.
                if (jg != null && jg.Count != 0)
                {
                    Btn_GoEdit.Visibility = System.Windows.Visibility.Visible;
                    minDealWith();
                    int row = 0;
                    foreach (JiangGao item in jg)
                    {
                        JiangGao jiangGao = item;
                        // The mpi list is replaced only when the service returns data; after a
                        // null reply, the list from the previous lecture is still searched.
                        string mpiJson = ObvoTec.getMpiData(jiangGao.nmpi);
                        if (mpiJson != null)
                        {
                            mpiList = Newtonsoft.Json.JavaScriptConvert.DeserializeObject(mpiJson, typeof(List<mpiData>),
                                new Newtonsoft.Json.JsonSerializerSettings() { MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Error }) as List<mpiData>;
                        }
                        ViewLine line = new ViewLine();
                        gv_MedicalSch.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(6) });
                        line.SetValue(Grid.RowProperty, row);
                        gv_MedicalSch.Children.Add(line);
                        row++;
                        gv_MedicalSch.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(80) });
                        TextBlock t_date = new TextBlock();
                        t_date.Tag = jiangGao.slocation;
                        t_date.Margin = new Thickness(2);
                        t_date.Foreground = System.Windows.Media.Brushes.White;
                        t_date.Height = 75;
                        t_date.FontSize = 28;
                        t_date.TextAlignment = System.Windows.TextAlignment.Center;
                        t_date.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        // Clicking an entry loads that lecture: it sets nMpi and nehrid, runs the
                        // single-disease download on the UI thread, then 800 ms later selects the
                        // history tab and reloads the preview.
                        t_date.MouseLeftButtonDown += new MouseButtonEventHandler((ss, ee) =>
                        {
                            // The status text is shared with the upgrade progress, so the upload
                            // message is cleared only when no upgrade is running.
                            if (!MainWindow.ShengJi)
                            {
                                if (tb_DownLoadProcess.Text == "  讲稿上传完毕")
                                    tb_DownLoadProcess.Text = "";
                            }
                            UIUtils.AlertMsg("讲稿数据下载中。。。", 3000);
                            // The "JGXiaZai" key refuses a second click while one is still
                            // loading; the finally always removes it.
                            if (AppCache.GetCache("JGXiaZai") == null)
                                AppCache.SetCache("JGXiaZai", "downLoad");
                            else
                            {
                                UIUtils.AlertMsg("讲稿正在下载中，请稍后", 3000);
                                return;
                            }
                            try
                            {
                                ChangeGoToDetail(true);
                                ChangeBack(false);
                                if (lastMedicalSchClick != null)
                                    lastMedicalSchClick.Background = new TextBlock().Background;
                                lastMedicalSchClick = ss as TextBlock;
                                (ss as TextBlock).Background = new System.Windows.Media.SolidColorBrush(Color.FromRgb((byte)153, (byte)141, (byte)168));
                                RuntimeInfo.nMpi = jiangGao.nmpi;
                                RuntimeInfo.nehrid = jiangGao.nehrid;
                                Btn_SingleDisease_Click(null, new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                                new Thread(() =>
                                {
                                    Thread.Sleep(800);
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        ti_History.IsSelected = true;
                                        UIUtils.AlertMsg("讲稿下载完成", 3000);
                                        _webHistory.Reload(true);
                                        BT_doctorState.Focus();
                                    }));
                                }).Start();
                            }
                            catch (Exception loadEx)
                            {
                                _log.Error(loadEx.Message + loadEx.StackTrace);
                                UIUtils.AlertMsg("讲稿获取失败", 3000);
                            }
                            finally
                            {
                                AppCache.RemoveCache("JGXiaZai");
                            }
                        });
                        // Row is 1 here only for the first lecture, which is selected and loaded
                        // at once without a click.
                        if (row == 1)
                        {
                            ChangeGoToDetail(true);
                            ChangeBack(false);
                            if (lastMedicalSchClick != null)
                                lastMedicalSchClick.Background = new TextBlock().Background;
                            lastMedicalSchClick = t_date;
                            t_date.Background = new System.Windows.Media.SolidColorBrush(Color.FromRgb((byte)153, (byte)141, (byte)168));
                            RuntimeInfo.nMpi = jiangGao.nmpi;
                            RuntimeInfo.nehrid = jiangGao.nehrid;
                            Btn_SingleDisease_Click(null, new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                            ti_History.IsSelected = true;
                            new Thread(() =>
                            {
                                Thread.Sleep(500);
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    _webHistory.Reload(true);
                                    BT_doctorState.Focus();
                                }));
                            }).Start();
                        }
                        // The visit data is matched by hospital id and EHR id together; without a
                        // match the entry says that no time data is available.
                        mpiData mpi = mpiList.Find(data => data.hospitalId == jiangGao.shospid && data.ehrId == jiangGao.nehrid);
                        if (mpi != null)
                        {
                            // visitingTime is split by position: "12345678" becomes "1234年56月78日"
                            // plus a line break, followed by the hospital name. A string shorter
                            // than 8 characters makes Insert throw.
                            t_date.Text = mpi.visitingTime.Insert(4, "年").Insert(7, "月").Insert(10, "日\r\n") + mpi.hospitalName;
                        }
                        else
                        {
                            t_date.Text = "无法得到时间数据";
                        }
                        t_date.SetValue(Grid.RowProperty, row);
                        gv_MedicalSch.Children.Add(t_date);
                        row++;
                    }
                }
                else
                {
                    // With no lectures, the edit button is hidden, a placeholder page is written
                    // and loaded, and the deal-with area is expanded.
                    Btn_GoEdit.Visibility = System.Windows.Visibility.Hidden;
                    File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/previewPage.html", "<html><body>该患者暂无历史记录可供参考</body></html>", System.Text.Encoding.UTF8);
                    maxDealWith();
                    _webHistory.LoadURL(new Uri(System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/previewPage.html"));
                    ChangeGoToDetail(false);
                    ChangeBack(false);
                }
                // 200 ms later, if the preview is still on the placeholder, its source is cleared
                // and the page loaded again, so the file just written is shown.
                new Thread(() =>
                {
                    Thread.Sleep(200);
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (_webHistory.Source.ToString().IndexOf("previewPage.html") != -1)
                        {
                            _webHistory.Source = null;
                            _webHistory.LoadURL(new Uri(System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/previewPage.html"));
                        }
                    }));
                }).Start();
            }
            // Past records fill gv_MSch in the same separator-plus-entry pattern; the first entry
            // starts highlighted and becomes lastDealWithClick.
            int dealRow = 0;
            if (record != null)
            {
                gv_MSch.Children.Clear();
                gv_MSch.RowDefinitions.Clear();
                foreach (medicalRecordDetail detail in record.data)
                {
                    ViewLine dealLine = new ViewLine();
                    gv_MSch.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(6) });
                    dealLine.SetValue(Grid.RowProperty, dealRow);
                    gv_MSch.Children.Add(dealLine);
                    dealRow++;
                    TextBlock t_deal = new TextBlock();
                    if (dealRow == 1)
                    {
                        t_deal.Background = new System.Windows.Media.SolidColorBrush(Color.FromRgb((byte)153, (byte)141, (byte)168));
                        lastDealWithClick = t_deal;
                    }
                    gv_MSch.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(80) });
                    t_deal.Tag = detail.diagnosisId;
                    t_deal.FontSize = 28;
                    t_deal.Height = 75;
                    t_deal.Margin = new Thickness(2);
                    t_deal.Foreground = System.Windows.Media.Brushes.White;
                    t_deal.TextAlignment = System.Windows.TextAlignment.Center;
                    t_deal.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    // Clicking a record loads its details on a background thread; the
                    // "_webDealWith" cache key refuses clicks while a load is running.
                    t_deal.MouseLeftButtonDown += new MouseButtonEventHandler((ss, ee) =>
                    {
                        try
                        {
                            if (AppCache.GetCache("_webDealWith") == null)
                            {
                                AppCache.SetCache("_webDealWith", "");
                            }
                            else
                            {
                                UIUtils.AlertMsg("操作过快。。。", 3000);
                                return;
                            }
                            UIUtils.AlertMsg("开始加载数据。。。", 300);
                            string diagnosisID = (ss as TextBlock).Tag.ToString();
                            new Thread(() =>
                            {
                                diagnosisDetail dealDetail = null;
                                try
                                {
                                    // A failed fetch shows its message and clears the busy key
                                    // before returning.
                                    dealDetail = SeltaLix.getInstance().getdiagnosisDetail(diagnosisID, "1");
                                }
                                catch (Exception detailEx)
                                {
                                    UIUtils.AlertMsg(detailEx.Message, 3000);
                                    AppCache.RemoveCache("_webDealWith");
                                    return;
                                }
                                if (dealDetail != null)
                                {
                                    // The fee is converted from hundredths as in the create page,
                                    // so "1250" is shown as "12.5"; a missing or non-integer fee is
                                    // shown as it came.
                                    int fee;
                                    if (int.TryParse(dealDetail.diagnosisFee, out fee)) dealDetail.diagnosisFee = (fee / 100.0).ToString();
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        _webDealWith.LoadURL(new Uri("file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/rpHistory.html"));
                                    }));
                                    // The page expects "dotcorAdvice", so the field is renamed by
                                    // text replacement over the JSON.
                                    string str_detail = Newtonsoft.Json.JavaScriptConvert.SerializeObject(dealDetail).Replace("doctorSuggestion", "dotcorAdvice");
                                    bool again = true;
                                    // Checks every 100 ms, on the UI thread, whether
                                    // rpHistory.html is ready, and sends SetDetail only then,
                                    // because a script run before the page is ready would be lost.
                                    while (again)
                                    {
                                        Thread.Sleep(10);
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            if (_webDealWith.IsDocumentReady)
                                            {
                                                _webDealWith.ExecuteJavascript("SetDetail(" + str_detail + ")");
                                                again = false;
                                            }
                                        }));
                                        Thread.Sleep(90);
                                    }
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        if (lastDealWithClick != null)
                                            lastDealWithClick.Background = new TextBlock().Background;
                                        ti_RrigthDealWith.IsSelected = true;
                                        lastDealWithClick = ss as TextBlock;
                                        (ss as TextBlock).Background = new System.Windows.Media.SolidColorBrush(Color.FromRgb((byte)153, (byte)141, (byte)168));
                                    }));
                                }
                                else
                                    UIUtils.AlertMsg("该记录未授权", 1000);
                                // The busy key is removed on both the success and the
                                // not-authorised paths.
                                AppCache.RemoveCache("_webDealWith");
                            }) { IsBackground = true }.Start();
                        }
                        catch (Exception clickEx)
                        {
                            // A failure in starting the load puts the error message into a
                            // generated page and shows it in the record pane.
                            File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/NotRpHistory.html", "<html><body>" + clickEx.Message + "</body></html>", System.Text.Encoding.UTF8);
                            _webDealWith.LoadURL(new Uri("file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/NotRpHistory.html"));
                            UIUtils.AlertMsg(clickEx.Message, 1000);
                        }
                    });
                    // Entry text is the diagnosis day and weekday, then the hospital name on a
                    // second line.
                    t_deal.Text = detail.diagnosisDay + " " + detail.weekDay + "\r\n" + detail.hospitalName;
                    t_deal.SetValue(Grid.RowProperty, dealRow);
                    gv_MSch.Children.Add(t_deal);
                    dealRow++;
                }
            }
        }

        /// <summary>
        /// Private, so the window is built only through getInstance. It wires focus and message
        /// handlers, then runs the Init chain; an exception in that chain stops the remaining steps
        /// and shows one alert, and the button setup after it still runs.
        /// </summary>
        private TopView()
        {
            InitializeComponent();
            RuntimeInfo.BT_doctorState = BT_doctorState;

            // Alerts and message boxes return keyboard focus to the status button on the UI
            // thread.
            UIUtils.onShowMsg += () =>
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => { BT_doctorState.Focus(); }));
                };
            Messbox.OnOkClick += () =>
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => { BT_doctorState.Focus(); }));
                };
            Messbox.OnNoClick += () =>
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => { BT_doctorState.Focus(); }));
                };
            // Ids of messages without a msgType that were already logged, so each such message is
            // logged once.
            List<string> TempMsgList = new List<string>();
            this.Loaded += new RoutedEventHandler((s, e) =>
            {
                // Work after Loaded runs on a background thread, so the window shows before
                // message receiving starts.
                new Thread(() =>
                {
                    if (MainWindow.ShengJi)
                    {
                        new Thread(() =>
                        {
                            Action AC = null;
                            // While allLeng exceeds currentLeng by more than 10001, the progress
                            // is shown every 2 seconds as an integer percentage: 2500 of 10000
                            // shows 25%.
                            while (MainWindow.allLeng > MainWindow.currentLeng + 10001)
                            {
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(AC = new Action(() =>
                                {
                                    tb_DownLoadProcess.Text = " 升级：" + (MainWindow.currentLeng * 100 / MainWindow.allLeng) + "%";
                                }));
                                Thread.Sleep(2000);
                            }
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                tb_DownLoadProcess.Text = "";
                            }));
                        }) { IsBackground = true }.Start();
                    }
                    // The handler is kept in receiveMsg so CloseWindow can remove this exact
                    // delegate.
                    Doctor.getInstance().onReceiveMsg += receiveMsg = ((fromDoctorName, fromDoctorId, msgId, msg) =>
                    {
                        string action = JsonHelper.readKey(msg, "msgType");
                        string diagnosisId = JsonHelper.readKey(msg, "diagnosisId");
                        string meetingId = JsonHelper.readKey(msg, "meetingId");
                        string msgstr = JsonHelper.readKey(msg, "msgBody");

                        if (action == null)
                        {
                            if (!TempMsgList.Contains(msgId))
                            {
                                TempMsgList.Add(msgId);
                                log4net.LogManager.GetLogger(this.ToString()).Error("接收到action为空的消息，msg为" + msg);
                            }
                            return;
                        }
                        if (action.ToLower() == "invite")
                        {
                            // An invite with no meetingId, or the text "null", is ignored and not
                            // marked read.
                            if (meetingId == null || meetingId == "null")
                            {
                                return;
                            }
                            bool isok = false;
                            // The accept-or-reject box runs on the UI thread, and this worker
                            // waits for the answer.
                            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                Messbox mb = new Messbox(fromDoctorName + "邀请您加入视频会诊", "接受", "拒绝");
                                mb.alert();
                                isok = mb.isOk;
                            }));
                            if (isok)
                            {
                                // Accepting while a video is open only warns and returns, before
                                // the message is marked read.
                                if (lorvoTec.existVideo)
                                {
                                    UIUtils.AlertMsg("您需要先关闭当前的视频会议窗口才能加入三方会诊！");
                                    return;
                                }
                                Doctor.getInstance().AgainDoctor(fromDoctorId);
                                lorvoTec.JoinVideo(diagnosisId, meetingId, Convert.ToInt32(AppConfig.ServerType));
                            }
                            else
                            {
                                Doctor.getInstance().rejectDoctor(fromDoctorId);
                            }
                            Doctor.getInstance().markToReadMsg(msgId);
                        }
                        if (action.ToLower() == "reject")
                        {
                            UIUtils.AlertMsg(fromDoctorName + "拒绝了您的视频邀请");
                            Doctor.getInstance().markToReadMsg(msgId);
                        }
                        if (action.ToLower() == "again")
                        {
                            UIUtils.AlertMsg(fromDoctorName + "接受了您的视频邀请");
                            Doctor.getInstance().markToReadMsg(msgId);
                        }
                    });
                    // 先订阅再开始接收，第一次收到的消息才有人处理
                    Doctor.getInstance().startReceiveThread();
                }) { IsBackground = true }.Start();
            });
            // Saves the starting width of the history column and the height of the chat row, which
            // img_History_MouseLeftButtonDown_1 and maxDealWith restore.
            RuntimeInfo.gv_history_h = gridHistory.ColumnDefinitions[0].Width;
            RuntimeInfo.gv_im_h = RigthGrid.RowDefinitions[2].Height;
            this.Topmost = false;
            this.Activated += delegate(object s, EventArgs arg) { BT_doctorState.Focus(); };
            this.StateChanged += new EventHandler(delegate(object s, EventArgs arg)
            {
                // On maximize the size is set to the primary screen; on minimize any open study
                // report is hidden.
                if (this.WindowState == WindowState.Maximized)
                {
                    this.Width = SystemParameters.PrimaryScreenWidth;
                    this.Height = SystemParameters.PrimaryScreenHeight;
                }
                if (this.WindowState == WindowState.Minimized)
                {
                    if (Plugin.BraveTra.PACS.View._sr != null)
                    {
                        Plugin.BraveTra.PACS.View._sr.HideStudyReport();
                    }
                }
            });

            // Keeps the view's size, left edge and its screen's working area in RuntimeInfo, for
            // the image box and report placement.
            this.SizeChanged += delegate(object s, SizeChangedEventArgs arg)
            {
                RuntimeInfo.TopViewH = Convert.ToInt32(this.Height);
                RuntimeInfo.TopViewW = Convert.ToInt32(this.Width);
                RuntimeInfo.TopViewL = Convert.ToInt32(this.Left);
                RuntimeInfo.sysH = Screen.FromHandle((PresentationSource.FromVisual(this) as HwndSource).Handle).WorkingArea.Height;
                RuntimeInfo.sysW = Screen.FromHandle((PresentationSource.FromVisual(this) as HwndSource).Handle).WorkingArea.Width;
            };
            try
            {
                this.Init();
                this.InitRoom();
                this.InitChat();
                this.InitDealWithRecord();
                this.InitCreateDealWith();
                this.InitHistory();
                // Warns when the screen's working width is more than 5% above the window width: a
                // 1900-pixel window on a 2000-pixel area (limit 1995) warns.
                if (RuntimeInfo.sysW > RuntimeInfo.TopViewW * 1.05)
                {
                    UIUtils.AlertMsg("您设置了分辨率放大，可能会造成系统显示不全！", 3000);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ex.StackTrace);
                UIUtils.AlertMsg("大厅初始化有错误", 3000);

            }
            this.ChangeInviteBtn(false);
            this.ChangeShareBtn(false);
            this.ChangeBack(false);

            // Invite and desktop-share buttons are shown only when ServerType is "2".
            if (AppConfig.ServerType != "2")
            {
                bt_inviteDoctor.Visibility = System.Windows.Visibility.Hidden;
                BT_ShareDesk.Visibility = System.Windows.Visibility.Hidden;
            }
            // The date comes from server time, but the weekday is the local DayOfWeek cast to
            // Week, so Wednesday (3) shows 三.
            this.tb_crrentTime.Text = SeltaLix.serverTime.ToString("  yyyy-MM-dd 星期") + (Week)System.DateTime.Now.DayOfWeek;
            this.tb_name.Text = Doctor.getInstance().doctorName;
        }
        /// <summary>
        /// Fetches the meetings of the LastSearCache day, caches the JSON array under
        /// "MeettingList" and posts refreshList to the page. Any exception is logged, shown and
        /// counted in refreshErrorCount.
        /// </summary>
        private void refreshMeetingRoom()
        {
            try
            {
                // Once set to the server time, this value is reused by every later refresh, so the
                // poll keeps asking for that same day until another date is searched.
                if (string.IsNullOrEmpty(LastSearCache as string))
                    LastSearCache = SeltaLix.serverTime.ToString();
                string m = GetMeettings(Convert.ToDateTime(LastSearCache.ToString()), Convert.ToDateTime(LastSearCache.ToString()));
                m = m.Substring("var meetingListJson =".Length);
                AppCache.SetCache("MeettingList", m);
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The script is run only when the page has a web session; otherwise the miss
                    // is logged.
                    if (_webMeetingList.WebSession != null)
                        _webMeetingList.ExecuteJavascript("refreshList(" + m + ")");
                    else
                        _log.Error("_webMeetingList.WebSession==null");
                }));

            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.ToString()).Error(e.Message + e.StackTrace);
                UIUtils.AlertMsg(e.Message, 1000);
                refreshErrorCount++;
            }
        }

        public void setTopViewValue()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
            }));
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Refresh_Click(object sender, RoutedEventArgs args)
        {
            // The tile whose tab is shown is refreshed, not the one on top of the back stack; while
            // a tab of TopView's own is shown (the history, the settings) no tile is.
            BaseTile current = GlobalVaraManager._baseTileDic.Values.FirstOrDefault(t => t.ContentTabItem != null && t.ContentTabItem.IsSelected);
            if (current != null && current.BeforeReflush != null) current.BeforeReflush(sender, args);
        }
        /// <summary>
        /// 返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChcekBackClick(object sender, RoutedEventArgs args)
        {
            // Video buttons are reset from the live video state before the back step runs.
            BT_doctorState.Focus();
            ChangeInviteBtn(lorvoTec.existVideo);
            ChangeShareBtn(lorvoTec.existVideo);
            try
            {
                // With more than one entry, the top entry's BeforeBack runs once and the entry is
                // popped; a single entry is never popped.
                if (GlobalVaraManager._BackMethodList.Count > 1)
                {
                    BackModel backModel = GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1];
                    if (backModel.BeforeBack != null)
                    {
                        backModel.BeforeBack(sender, args);
                        backModel.BeforeBack = null;
                    }
                    GlobalVaraManager._BackMethodList.Remove(GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1]);
                }
                // The "gotoDetail" marker is handled by returning to the history tab instead of
                // clicking a tile.
                if (GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1].Name == "gotoDetail")
                {
                    lb_history_MouseLeftButtonDown_1(null, null);
                    ChangeBack(false);
                    ChangeGoToDetail(true);
                    return;
                }
                // With one entry left, back is disabled, and that entry's tile is clicked again.
                if (GlobalVaraManager._BackMethodList.Count == 1)
                {
                    ChangeBack(false);
                    ChangeGoToDetail(true);
                }
                RoutedEventArgs e = new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent);
                // Clicks the tile named by the new top entry: for the stack PatientList, MainMenu,
                // PACS, PACS is popped and MainMenu is clicked. An empty stack or a name missing
                // from _baseTileDic throws, and the catch logs it.
                GlobalVaraManager._baseTileDic[GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1].Name].TileClick(null, e);
            }
            catch (Exception exn)
            {
                _log.Error("返回出现错误：" + exn.Message + "\r\n" + exn.StackTrace);
            }
        }
        /// <summary>
        /// 远程首页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Remote_Click(object sender, RoutedEventArgs args)
        {
            // Does nothing when the top of the back stack is already the Remote tile; otherwise it
            // clicks that tile, pushes it and shows the back button.
            string tileName = "Remote";
            if (GlobalVaraManager._BackMethodList != null && GlobalVaraManager._BackMethodList.Count > 0)
            {
                string name = GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1].Name;
                if (name == tileName)//如果最后一次的调用等于调用方法就返回
                {
                    return;
                }
            }
            RoutedEventArgs e_Patient = new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent);
            GlobalVaraManager._baseTileDic[tileName].TileClick(null, e_Patient);
            GlobalVaraManager.AddBackModel(tileName, e_Patient);
            btn_ChcekBack.Visibility = System.Windows.Visibility.Visible;

            // The window is redrawn 500 ms later through the dispatcher, after the tile switch.
            new Thread(() =>
                {
                    Thread.Sleep(500);
                    this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.InvalidateVisual();
                        }));
                }).Start();

        }

        /// <summary>
        /// 单病种首页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SingleDisease_Click(object sender, RoutedEventArgs args)
        {
            // Downloads the current patient's data, then opens the SingleDisease tile. On the
            // lecture path it runs on the UI thread, so the window waits for the download.
            string tileName = "SingleDisease";
            ImageBoxControl.HideImageWindow();
            RuntimeInfo.TopViewH = Convert.ToInt32(this.Height);
            RuntimeInfo.TopViewW = Convert.ToInt32(this.Width);
            // A copy of PatientDataPaths is passed, so the download call cannot change the
            // configured map.
            Dictionary<string, string> sorDes = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kv in AppConfig.PatientDataPaths)
            {
                sorDes.Add(kv.Key, kv.Value);
            }

            if (!ObvoTec.DownLoadPatient(RuntimeInfo.ConsuID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, Doctor.getInstance().doctorID, sorDes))
            {
                // Without patient data, a placeholder is written and loaded, and the edit and
                // detail buttons are turned off.
                UIUtils.AlertMsg("服务器上未发现该病历数据，可稍后再试");
                File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/previewPage.html", "<html><body>该患者暂无历史记录可供参考</body></html>", System.Text.Encoding.UTF8);
                new Thread(() =>
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            _webHistory.LoadURL(new Uri(System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/previewPage.html"));
                        }));
                    }).Start();
                Btn_GoEdit.Visibility = System.Windows.Visibility.Hidden;
                ChangeBack(false);
                ChangeGoToDetail(false);
            }
            else
            {
                _webHistory.LoadURL(new Uri(System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/singerDesease/EditDoc/preview.html"));
                ChangeBack(false);
                Btn_GoEdit.Visibility = System.Windows.Visibility.Visible;
                ChangeGoToDetail(true);

                // Image lists are asked for twice, with the extensions "JPG" and "png", and merged
                // into one list.
                string rs = ObvoTec.getHistoryJpglist(Doctor.getInstance().doctorID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, RuntimeInfo.ConsuID, "DiseaseData", "JPG");
                string rs2 = ObvoTec.getHistoryJpglist(Doctor.getInstance().doctorID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, RuntimeInfo.ConsuID, "DiseaseData", "png");

                String[] jsonStrArray = (String[])JavaScriptConvert.DeserializeObject(rs, typeof(string[]));
                String[] jsonStrArray2 = (String[])JavaScriptConvert.DeserializeObject(rs2, typeof(string[]));

                List<string> picList = new List<string>();
                picList.AddRange(jsonStrArray);
                picList.AddRange(jsonStrArray2);

                string EditJGPath = "";
                foreach (string imgName in picList.ToArray())
                {
                    // Only relative names without drive letters or dot segments are downloaded;
                    // any other name is logged and skipped.
                    if (!IsRelativeEntryName(imgName))
                    {
                        _log.Error("图片名称无效：" + imgName);
                        continue;
                    }
                    // A leading separator is kept as it is, and other names get one added:
                    // "a\1.jpg" becomes the offline path plus "\a\1.jpg", and "/b.png" becomes the
                    // path plus "/b.png".
                    if (imgName.StartsWith("\\") || imgName.StartsWith("/"))
                    {
                        EditJGPath = PathInfo.offlineSingleDiseasePath + imgName;
                    }
                    else
                    {
                        EditJGPath = PathInfo.offlineSingleDiseasePath + "\\" + imgName;
                    }
                    ObvoTec.DownLoadHistoryJpg(Doctor.getInstance().doctorID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, RuntimeInfo.ConsuID, "DiseaseData\\" + imgName, EditJGPath);
                }


                // Tiles are told about the patient change before the tile is opened;
                // PatientChangeClear also empties AppCache.
                PatientChangeClear(sender, args);

                // A tile that needs a confirmed patient is not opened while PEntity has no FID;
                // the patient list opens instead.
                if (GlobalVaraManager._baseTileDic[tileName].IsPatientConfrim && string.IsNullOrEmpty(PatientRuntimeInfo.PEntity.FID))
                {
                    UIUtils.AlertMsg("请先绑定病人");
                    Btn_StudyConfrim_Click(null, null);
                }
                else
                {
                    GlobalVaraManager._baseTileDic[tileName].TileClick(sender, args);
                    btn_ChcekBack.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Tells whether a downloaded file name is a plain relative path. It rejects null, empty,
        /// invalid path characters, names that are empty after leading separators are removed, any
        /// colon, rooted paths, and any segment made only of spaces and dots. "img\1.jpg" passes,
        /// while "..\x.jpg" and "C:x" fail.
        /// </summary>
        private static bool IsRelativeEntryName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidPathChars()) != -1)
                return false;
            string rest = name.TrimStart('\\', '/');
            if (rest.Length == 0 || rest.IndexOf(':') != -1 || Path.IsPathRooted(rest))
                return false;
            foreach (string part in rest.Split('\\', '/'))
            {
                // Empty segments, as in "a//b", are allowed; ".", ".." and " ." are not.
                if (part.Length > 0 && part.TrimEnd(' ', '.').Length == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 返回首页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_BacHome_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the meeting-room tab. The doctor must be approved and a cloud-hospital
            // doctor, or a popup is shown instead; this applies also when SaveDiagnosis and
            // diagnosisFail call it.
            if (Plugin.BraveTra.PACS.View._sr != null)
            {
                Plugin.BraveTra.PACS.View._sr.HideStudyReport();
            }
            if (Doctor.getInstance().isAuth != Common.DoctorAuth.审核通过)
            {
                DeleteWarn psw = new DeleteWarn();
                psw.ShowDialog();
                return;
            }
            if (!Doctor.getInstance().isCloudHospital)
            {
                new CertifyPopup().ShowDialog();
                return;
            }
            ImageBoxControl.HideImageWindow();
            ti_MeetingRoom.IsSelected = true;
            (sp_top.Parent as Grid).RowDefinitions[1].Height = new GridLength(0);
        }

        /// <summary>
        /// 切换病人列表界面按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Btn_StudyConfrim_Click(object sender, RoutedEventArgs args)
        {
            // Opens the patient-list tile and pushes it. When it is the only entry, the back
            // button is hidden and disabled.
            string tileName = "PatientList";
            try
            {
                RoutedEventArgs e = new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent);
                GlobalVaraManager._baseTileDic[tileName].TileClick(null, e);
                GlobalVaraManager.AddBackModel(tileName, e);
                if (GlobalVaraManager._BackMethodList.Count == 1)
                {
                    btn_ChcekBack.Visibility = System.Windows.Visibility.Hidden;
                    this.ChangeBack(false);
                }
            }
            catch (Exception e1)
            {
                _log.Error(e1.Message + ";" + e1.StackTrace);
            }
        }

        /// <summary>
        /// 窗口最小化按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_desk_Click(object sender, RoutedEventArgs args)
        {
            // Minimizes only when the window is maximized; in any other state the click does
            // nothing.
            if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Minimized;
            }
        }

        /// <summary>
        /// 编辑按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_GoEdit_Click(object sender, RoutedEventArgs args)
        {
            BT_doctorState.Focus();
            // Switching to edit is refused while the image box is visible.
            if (ImageBoxControl.IsVisibled())
            {
                UIUtils.AlertMsg("请先点击图像窗口右方关闭图像");
                return;
            }
            SingleDiseaseTabItem = getTabItem("SingleDisease");
            if (SingleDiseaseTabItem != null)
            {
                SingleDiseaseTabItem.IsSelected = true;
            }
            System.GC.Collect();
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShutDown_Click(object sender, RoutedEventArgs e)
        {
            // Closes the view, shuts down the application, then kills the process. If any step
            // throws, the process is killed at once.
            try
            {
                UIUtils.AlertMsg("正在退出系统中。。。。");
                getInstance().CloseWindow();

                System.Windows.Application.Current.Shutdown();
                Process k = Process.GetCurrentProcess();
                k.Kill();

            }
            catch (Exception ex)
            {
                try
                {
                    Process k = Process.GetCurrentProcess();
                    k.Kill();
                    System.Windows.Application.Current.Shutdown();
                    _log.Debug("退出系统时出现错误：" + ex.Message + "\r\n" + ex.StackTrace);
                }
                catch { }
            }
        }
        /// <summary>
        /// Closes the view and undoes its global state. It acts only while _pTopView is set, so a
        /// second call does nothing, and getInstance builds a new view afterwards.
        /// </summary>
        public void CloseWindow()
        {
            if (null != _pTopView)
            {
                _pTopView.Close();
                _pTopView = null;
                // Removes the message, image and lecture-upload handlers that this view added,
                // then empties the back stack, the patient entity and the tile dictionary.
                Doctor.getInstance().onReceiveMsg -= receiveMsg;
                // The next window adds its own image and lecture-upload handlers.
                Win32Api.onReciveMsg -= LookImage;
                EditDocView.OnSaveLecture = null;
                GlobalVaraManager._BackMethodList.Clear();
                PatientRuntimeInfo.PEntity = new PatientEntity();
                GlobalVaraManager._baseTileDic.Clear();
                // The image box window tied to this window's handle is destroyed.
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                ImageBoxControl.DestroyWindow(hwnd);
                try
                {
                    //无论何种情况下，诊中都应该挂断
                    if (Plugin.BraveTra.Remote.View.myVideo != null)
                        Plugin.BraveTra.Remote.View.myVideo.Kill();
                    // If stopping the video or the "StopLisener" entry throws, the process exits
                    // with code 1.
                    BraveTra.Engine.BridgeConnect.GetGotoPage("StopLisener")(null, null);
                }
                catch
                {
                    Environment.Exit(1);
                }

            }

        }
        /// <summary>
        /// 上下班
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_doctorState_Click_1(object sender, RoutedEventArgs e)
        {
            // Toggles on-duty state. An unapproved or non-cloud-hospital doctor gets a popup and
            // the toggle is unchecked.
            if (Doctor.getInstance().isAuth != Common.DoctorAuth.审核通过)
            {
                DeleteWarn psw = new DeleteWarn();
                psw.ShowDialog();
                BT_doctorState.IsChecked = false;
                return;
            }
            if (!Doctor.getInstance().isCloudHospital)
            {
                new CertifyPopup().ShowDialog();
                BT_doctorState.IsChecked = false;
                return;
            }
            try
            {
                if (BT_doctorState.IsChecked == true)
                {
                    // WorkOn code "0" with data "1" starts the heartbeat at once. Any other data
                    // asks WorkManage for a temporary schedule, and only an opened schedule marks
                    // the doctor online.
                    ReturnJson.codeMsg re = Doctor.getInstance().WorkOn();
                    if (re.code == "0")
                    {
                        if (re.data == "1")
                        {
                            Doctor.getInstance().startHeartbeatThread();
                        }
                        else
                        {
                            WorkManage wm = new WorkManage();
                            bool isOpen = wm.TemporarySchedule();
                            if (isOpen)
                            {
                                tb_state.Text = "当前状态：已上线";
                                Doctor.getInstance().startHeartbeatThread();
                            }
                            else
                            {
                                Doctor.getInstance().SuspendHeartbeatThread();
                                BT_doctorState.IsChecked = false;
                                UIUtils.AlertMsg("上班失败");
                            }
                        }
                    }
                    else
                    {
                        // A refused WorkOn suspends the heartbeat and unchecks the toggle.
                        Doctor.getInstance().SuspendHeartbeatThread();
                        BT_doctorState.IsChecked = false;
                    }
                }
                else
                {
                    // WorkOff code "0" suspends the heartbeat; any other code restarts it,
                    // rechecks the toggle and shows the server message.
                    ReturnJson.codeMsg re = Doctor.getInstance().WorkOff();
                    if (re.code == "0")
                    {
                        Doctor.getInstance().SuspendHeartbeatThread();
                        tb_state.Text = "当前状态：已下线";
                    }
                    else
                    {
                        Doctor.getInstance().startHeartbeatThread();
                        BT_doctorState.IsChecked = true;
                        UIUtils.AlertMsg(re.message);
                    }

                }
            }
            catch (Exception ex)
            {
                UIUtils.AlertMsg(ex.Message);
            }
        }

        #region 病历医嘱的左右切换按钮
        /// <summary>
        /// Returns the first tab in TabControl_main whose Name contains key, ignoring case, or null
        /// when none does.
        /// </summary>
        private TabItem getTabItem(string key)
        {
            foreach (TabItem item in TabControl_main.Items)
            {
                if (item.Name.ToUpper().IndexOf(key.ToUpper()) != -1)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Shows the history tab with its icons, takes the video buttons from the live state, and
        /// enables go-to-detail only when lectures exist.
        /// </summary>
        private void lb_history_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            ImageBoxControl.HideImageWindow();

            historyImg.Source = new BitmapImage(new Uri("Pack://application:,,,/image/HistoryRecord.png"));
            dealWithImg.Source = new BitmapImage(new Uri("Pack://application:,,,/image/DealWith.png"));
            ChangeInviteBtn(lorvoTec.existVideo);
            ChangeShareBtn(lorvoTec.existVideo);
            ti_History.IsSelected = true;
            ChangeGoToDetail(HavedJiangGao);
            ChangeBack(false);
            this.BT_doctorState.Focus();
        }
        private void lb_dealWith_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (ImageBoxControl.IsVisibled())
                ImageBoxControl.HideImageWindow();

            // Outside the 待诊 state with no past records, the tab is refused with a message.
            if (RuntimeInfo.MeettingRoomState != Common.RoomState.待诊 && gv_MSch.RowDefinitions.Count == 0)
            {
                UIUtils.AlertMsg("无历史诊疗记录");
                return;
            }
            ChangeBack(false);
            ChangeGoToDetail(false);
            ChangeInviteBtn(lorvoTec.existVideo);
            ChangeShareBtn(lorvoTec.existVideo);
            historyImg.Source = new BitmapImage(new Uri("Pack://application:,,,/image/HistoryRecord_2.png"));
            dealWithImg.Source = new BitmapImage(new Uri("Pack://application:,,,/image/DealWith_2.png"));
            ti_dealWith.IsSelected = true;
            // For a waiting patient, the first visit to this tab creates the new-record entry and
            // opens the edit pane; gv_NewMSch already having a row means this was done.
            if (RuntimeInfo.MeettingRoomState == Common.RoomState.待诊)
            {
                if (gv_NewMSch.RowDefinitions.Count == 0)
                {
                    bt_AddDealWith_Click_1(null, null);
                    ti_RrigthCreateDealWith.IsSelected = true;
                }

            }
            else
            {
                // Otherwise the first past record is loaded into the record pane, in the same way
                // as a record click.
                if (record != null && record.data.Count > 0)
                {
                    try
                    {

                        diagnosisDetail Detail = SeltaLix.getInstance().getdiagnosisDetail(record.data[0].diagnosisId, "1");
                        // The fee comes in hundredths, so "1250" is shown as "12.5"; a fee that is
                        // not an integer throws, and the catch shows the message.
                        Detail.diagnosisFee = (int.Parse(Detail.diagnosisFee) / 100.0).ToString(); if (Detail != null)
                        {
                            ThreadStart th = () =>
                                {
                                    string str_detail = Newtonsoft.Json.JavaScriptConvert.SerializeObject(Detail).Replace("doctorSuggestion", "dotcorAdvice");

                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        _webDealWith.LoadURL(new Uri("file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/rpHistory.html"));
                                    }));

                                    bool again = true;
                                    // Sends SetDetail once rpHistory.html reports ready, checking
                                    // on the UI thread about every 100 ms.
                                    while (again)
                                    {
                                        Thread.Sleep(10);
                                        Action act = null;
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(act = (() =>
                                        {
                                            if (_webDealWith.IsDocumentReady)
                                            {
                                                _webDealWith.ExecuteJavascript("SetDetail(" + str_detail + ")");
                                                again = false;
                                            }
                                        }));
                                        Thread.Sleep(90);
                                    }

                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        ti_RrigthDealWith.IsSelected = true;
                                    }));
                                };
                            new Thread(th) { IsBackground = true }.Start();
                        }
                    }
                    catch (Exception e1)
                    {
                        UIUtils.AlertMsg(e1.Message, 1000);
                    }
                }
            }

            this.BT_doctorState.Focus();
        }
        private void sp_MedicalSch_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {

        }


        /// <summary>
        /// Toggles the history column between 15 pixels and its saved width, using 30 pixels as the
        /// limit.
        /// </summary>
        private void img_History_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (gridHistory.ColumnDefinitions[0].Width.Value > 30)
            {
                gridHistory.ColumnDefinitions[0].Width = new GridLength(15);
                img_History.Source = new BitmapImage(new Uri(@"pack://application:,,,/image/maxHistory.png"));
            }
            else
            {
                gridHistory.ColumnDefinitions[0].Width = (GridLength)RuntimeInfo.gv_history_h;
                img_History.Source = new BitmapImage(new Uri(@"pack://application:,,,/image/minHistory.png"));
            }
        }

        /// <summary>
        /// Collapses the chat row to zero height and shows the expand icon.
        /// </summary>
        protected void minDealWith()
        {
            RigthGrid.RowDefinitions[2].Height = new GridLength(0);
            img_im.Source = new BitmapImage(new Uri(@"pack://application:,,,/image/maxIm.png"));
        }
        /// <summary>
        /// Restores the chat row to the height saved in the constructor.
        /// </summary>
        protected void maxDealWith()
        {
            RigthGrid.RowDefinitions[2].Height = (GridLength)RuntimeInfo.gv_im_h;
            img_im.Source = new BitmapImage(new Uri(@"pack://application:,,,/image/minIm.png"));
        }
        /// <summary>
        /// Rows taller than 30 pixels count as open, so a click collapses them; otherwise it
        /// expands them.
        /// </summary>
        private void img_dealWith_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (RigthGrid.RowDefinitions[2].Height.Value > 30)
            {
                minDealWith();

            }
            else
            {
                maxDealWith();
            }
        }

        /// <summary>
        /// Loads the edit page, which fires InitCreateDealWith's DocumentReady, and adds a
        /// highlighted entry tagged with the current room id and labelled with the current date
        /// line.
        /// </summary>
        private void bt_AddDealWith_Click_1(object sender, RoutedEventArgs e)
        {
            _webCreateDealWith.LoadURL(new Uri(@"file:///" + System.AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/main/remote/html/rpEdit.html"));
            gv_NewMSch.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(80) });
            TextBlock t_date = new TextBlock() { Background = new System.Windows.Media.SolidColorBrush(Color.FromRgb((byte)153, (byte)141, (byte)168)) };
            if (lastDealWithClick != null)
                lastDealWithClick.Background = new TextBlock().Background;
            lastDealWithClick = t_date;
            t_date.Tag = crrentVcrid;
            t_date.Height = 75;
            t_date.Margin = new Thickness(2);
            t_date.Foreground = System.Windows.Media.Brushes.White;
            t_date.FontSize = 28;
            t_date.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            t_date.MouseLeftButtonDown += new MouseButtonEventHandler((ss, ee) =>
            {
                if (lastDealWithClick != null)
                {
                    lastDealWithClick.Background = new TextBlock().Background;
                }
                lastDealWithClick = (ss as TextBlock);
                (ss as TextBlock).Background = new System.Windows.Media.SolidColorBrush(Color.FromRgb((byte)153, (byte)141, (byte)168));
                ti_RrigthCreateDealWith.IsSelected = true;
                this.BT_doctorState.Focus();
            });
            t_date.Text = tb_crrentTime.Text;
            // This grid has no separator rows, so the child count is the next free row: entries
            // fill rows 0, 1, 2 and so on.
            t_date.SetValue(Grid.RowProperty, gv_NewMSch.Children.Count);
            gv_NewMSch.Children.Add(t_date);

        }
        #endregion
        #region 设置跳转
        /// <summary>
        /// Opens settings under the same approval and cloud-hospital checks, after hiding the
        /// report and the image box, and loads the profile and schedule data first.
        /// </summary>
        private void Btn_Setting_Click_1(object sender, RoutedEventArgs e)
        {
            if (Doctor.getInstance().isAuth != Common.DoctorAuth.审核通过)
            {
                DeleteWarn wm = new DeleteWarn();
                wm.ShowDialog();
                return;
            }
            if (!Doctor.getInstance().isCloudHospital)
            {
                new CertifyPopup().ShowDialog();
                return;
            }
            if (Plugin.BraveTra.PACS.View._sr != null)
            {
                Plugin.BraveTra.PACS.View._sr.HideStudyReport();
            }
            ImageBoxControl.HideImageWindow();
            try
            {
                set_setMenu.pSet.setInfo();
                set_setMenu.WManage.Initia();
                ti_SheZhi.IsSelected = true;
                (sp_top.Parent as Grid).RowDefinitions[1].Height = new GridLength(0);
            }
            catch (Exception se)
            {
                UIUtils.AlertMsg(se.Message);
            }
        }
        #endregion

        /// <summary>
        /// The single live view; CloseWindow sets it back to null.
        /// </summary>
        private static TopView _pTopView;

        /// <summary>
        /// Builds the view on the first call only, so goToApprove counts only when a new view is
        /// made. It then opens the approval page, or the base-info page when any of name, title,
        /// department or hospital is empty.
        /// </summary>
        public static TopView getInstance(bool goToApprove = false)
        {
            if (null == _pTopView)
            {
                _pTopView = new TopView();
                if (goToApprove)
                {
                    _pTopView.set_setMenu.pSet.setInfo();
                    _pTopView.set_setMenu.WManage.Initia();
                    _pTopView.ti_SheZhi.IsSelected = true;
                    _pTopView.set_setMenu.pSet.ti_Approve.IsSelected = true;

                    if (string.IsNullOrEmpty(Doctor.getInstance().doctorName) ||
                        string.IsNullOrEmpty(Doctor.getInstance().doctorTile) ||
                        string.IsNullOrEmpty(Doctor.getInstance().departmentName) ||
                        string.IsNullOrEmpty(Doctor.getInstance().hospitalName))
                        _pTopView.set_setMenu.pSet.ti_baseInfo.IsSelected = true;
                }
            }
            return _pTopView;
        }


        /// <summary>
        /// Empties AppCache, which also drops drug lookups and busy keys such as "refreshing", then
        /// calls every tile's PatientChange in parallel on a background thread, logging each call's
        /// time.
        /// </summary>
        private void PatientChangeClear(object obj, RoutedEventArgs e)
        {
            AppCache.Clear();
            if (GlobalVaraManager._baseTileDic != null)
            {
                ThreadStart th = new ThreadStart(() =>
                {
                    try
                    {
                        System.Threading.Tasks.Parallel.ForEach(
                                GlobalVaraManager._baseTileDic.Keys, (item) =>
                                {
                                    if (GlobalVaraManager._baseTileDic[item].PatientChange != null)
                                    {
                                        Stopwatch stopWatch = new Stopwatch();
                                        stopWatch.Start();
                                        GlobalVaraManager._baseTileDic[item].PatientChange(obj, e);
                                        stopWatch.Stop();
                                        this._log.Debug(item + "耗时（毫秒）：" + stopWatch.ElapsedMilliseconds);
                                    }
                                });
                    }
                    catch (Exception dd)
                    {
                        // Parallel.ForEach gathers tile failures into one exception, which is
                        // logged here.
                        _log.Error(dd.Message + "\r\n" + dd.StackTrace);
                    }
                });
                new Thread(th) { IsBackground = true }.Start();
            }
        }
        /// <summary>
        /// 病历首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_GoToDetail_Click_1(object sender, RoutedEventArgs e)
        {
            // Opens the patient's record home page through the MainMenu tile and pushes a
            // "gotoDetail" marker, unless it is already on top, so back returns to the history
            // tab.
            ChangeBack(true);
            ChangeGoToDetail(false);
            try
            {
                ImageBoxControl.HideImageWindow();
                RuntimeInfo.TopViewH = Convert.ToInt32(this.Height);
                RuntimeInfo.TopViewW = Convert.ToInt32(this.Width);
                if (GlobalVaraManager._BackMethodList.Count == 0 || GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1].Name != "gotoDetail")
                    GlobalVaraManager._BackMethodList.Add(new BackModel() { Name = "gotoDetail" });

                // Adds this view's image lookup to the PACS view; it reads the current patient
                // when called.
                Plugin.BraveTra.PACS.View.getImgUrl += consultImgUrl = (s) =>
                    {
                        return ObvoTec.getPASInfo(Doctor.getInstance().doctorID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, crrentVcrid, s);
                    };
                Dictionary<string, string> sorDes = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> kv in AppConfig.PatientDataPaths)
                {
                    sorDes.Add(kv.Key, kv.Value);
                }
                // Without patient data, the page stops after a message; the marker pushed above
                // stays on the back stack.
                if (!ObvoTec.DownLoadPatient(RuntimeInfo.ConsuID, RuntimeInfo.nMpi, RuntimeInfo.nehrid, Doctor.getInstance().doctorID, sorDes))
                {
                    UIUtils.AlertMsg("无病历数据");
                    return;

                }
                this.PatientChangeClear(sender, e);
                string tileName = "MainMenu";
                if (GlobalVaraManager._BackMethodList != null && GlobalVaraManager._BackMethodList.Count > 0)
                {
                    string name = GlobalVaraManager._BackMethodList[GlobalVaraManager._BackMethodList.Count - 1].Name;
                    if (name == tileName)//如果最后一次的调用等于调用方法就返回
                    {
                        return;
                    }
                }
                try
                {
                    RoutedEventArgs e_Patient = new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent);
                    GlobalVaraManager._baseTileDic[tileName].TileClick(null, e_Patient);
                    GlobalVaraManager.AddBackModel(tileName, e_Patient);
                    btn_ChcekBack.Visibility = System.Windows.Visibility.Visible;
                }
                catch (Exception e1)
                {
                    _log.Error(e1.Message + ";" + e1.StackTrace);
                }
            }
            catch (Exception e1)
            {
                UIUtils.AlertMsg(e1.Message);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Shows the server time, refreshed every 30 seconds by the timer started in
            // tb_currentTime_Loaded.
            tb_currentTime.Text = SeltaLix.serverTime.ToShortTimeString();
        }
        /// <summary>
        /// Day names in DayOfWeek order, starting with Sunday, so a cast from DayOfWeek gives the
        /// matching character.
        /// </summary>
        private enum Week
        {
            日, 一, 二, 三, 四, 五, 六
        }
        private void tb_currentTime_Loaded(object sender, RoutedEventArgs e)
        {
            // The clock is filled at once, then by a DispatcherTimer every 30 seconds on the UI
            // thread.
            timer_Tick(null, null);
            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 30);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// Enables or disables the invite button and swaps its icon to match.
        /// </summary>
        private void ChangeInviteBtn(bool enable)
        {
            bt_inviteDoctor.IsEnabled = enable;
            if (enable)
                i_inviteDoctor.Source = new BitmapImage(new Uri("pack://application:,,,/image/invative.png"));
            else
                i_inviteDoctor.Source = new BitmapImage(new Uri("pack://application:,,,/image/invative_01.png"));
        }

        private void ChangeShareBtn(bool enable)
        {
            BT_ShareDesk.IsEnabled = enable;
            if (enable)
                i_Share.Source = new BitmapImage(new Uri("pack://application:,,,/image/Share.png"));
            else
                i_Share.Source = new BitmapImage(new Uri("pack://application:,,,/image/Share_01.png"));
        }

        private void ChangeGoToDetail(bool enable)
        {
            Btn_GoToDetail.IsEnabled = enable;
            if (enable)
                i_GoToDetail.Source = new BitmapImage(new Uri("pack://application:,,,/image/transform_detail.png"));
            else
                i_GoToDetail.Source = new BitmapImage(new Uri("pack://application:,,,/image/transform_detail_01.png"));
        }
        /// <summary>
        /// Sets the back icon first, then the back button's enabled state.
        /// </summary>
        private void ChangeBack(bool enable)
        {
            if (enable)
                i_back.Source = new BitmapImage(new Uri("pack://application:,,,/image/return.png"));
            else
                i_back.Source = new BitmapImage(new Uri("Pack://application:,,,/image/return_01.png"));
            bt_back.IsEnabled = enable;
        }

        /// <summary>
        /// Video buttons follow the live state; desktop sharing is handed to lorvoTec with this
        /// window.
        /// </summary>
        private void bt_ShareDesk_Click_1(object sender, RoutedEventArgs e)
        {
            ChangeShareBtn(lorvoTec.existVideo);
            ChangeInviteBtn(lorvoTec.existVideo);
            lorvoTec.ShareDesk(this);
        }

        /// <summary>
        /// The doctor list opens only while a video is running; otherwise a message asks the doctor
        /// to start one.
        /// </summary>
        private void bt_inviteDoctor_Click_1(object sender, RoutedEventArgs e)
        {
            ChangeInviteBtn(lorvoTec.existVideo);
            ChangeShareBtn(lorvoTec.existVideo);
            if (lorvoTec.existVideo)
            {
                new DoctorList().ShowDialog();
            }
            else
            {
                UIUtils.AlertMsg("请先开启视频会议");
            }
        }
    }
}
