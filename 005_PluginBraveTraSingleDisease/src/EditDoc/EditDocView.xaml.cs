/*
 * Hosts an embedded Awesomium page for editing a single-disease record and connects it to an image
 * viewer and to files in the offline single-disease folder. One static WebControl is shared by all
 * instances. It is created or reloaded when the view is clicked and placed in gridMenu. Once its
 * renderer process starts, a global "myGlobalObject" is bound whose callbacks let page script show
 * images, capture screenshots, queue image deletions, pick user pictures and save the record.
 * Images added since the last save are tracked in dicAddImageInfo and images marked for removal in
 * dicDeleteImageInfo; saving writes the record files and deletes the queued images, while
 * cancelling deletes only the added ones.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine;
using static BraveTra.Engine.Setting;
using Awesomium.Core;
using Awesomium.Windows.Controls;
using Plugin.BraveTra.SingleDisease.DataShow;
using System.Collections.Generic;
using BraveTra.Engine.Utils;


namespace Plugin.BraveTra.SingleDisease.EditDoc
{
    /// <summary>
    /// EditDocView.xaml 的交互逻辑
    /// </summary>
    public partial class EditDocView : PathControl
    {
        /// <summary>
        /// 日志
        /// </summary>
        private readonly ILog _log = LogManager.GetLogger(typeof(EditDocView));
        /// <summary>
        /// 报告页面
        /// </summary>
        static WebControl _webCtrlStudyRecord;

        /// <summary>
        /// 重复绑定事件
        /// </summary>
        RoutedEventHandler _reh;

        /// <summary>
        /// 保存病历后触发
        /// </summary>
        public static SaveLecture OnSaveLecture;

        /// <summary>
        /// 当前活动影像集合
        /// </summary>
        public List<Module> _ModuleList = null;
        /// <summary>
        /// 保存标记
        /// </summary>
        public int savedFlag = 0;  //1表示已有保存，2表示加载本地保存的诊断报告文件

        /// <summary>
        /// Cache of exam image query results keyed by check ID. Values are lists of service
        /// response records of differing types and are read back with an as cast. ClearData empties
        /// the whole cache.
        /// </summary>
        private Dictionary<string, object> _ImageChache = new Dictionary<string, object>();

        /// <summary>
        /// 单病种目录
        /// </summary>
        public string offlineSingleDiseasePath = PathInfo.offlineSingleDiseasePath;

        /// <summary>
        /// 保存时保存新增的图片列表(路径与JPG图像对象)
        /// </summary>
        public Dictionary<String,CImageInfo> dicAddImageInfo = new Dictionary<string, CImageInfo>();

        /// <summary>
        /// 保存时批量删除图像列表(路径与JPG图像对象)
        /// </summary>
        public Dictionary<String, CImageInfo> dicDeleteImageInfo = new Dictionary<string,CImageInfo>(); 

        /// <summary>
        /// 当前显示影像的检查ID
        /// </summary>
        private string examID = "";

        /// <summary>
        /// Returns the instance stored by the most recent constructor call, or null when none has
        /// been built yet; every new EditDocView replaces the stored one.
        /// </summary>
        public static EditDocView getInstan()
        {
            if (_editDocView!=null) 
                return _editDocView;
            return null;
        }

        /// <summary>
        /// Set in the constructor, so only the latest view is reachable through getInstan.
        /// </summary>
        private static EditDocView _editDocView=null;
        /// <summary>
        /// Wires the click that loads the page and installs the back-navigation hooks;
        /// ContentTabItem, BName, ClickEvent, BeforeBack and Backed come from PathControl.
        /// </summary>
        public EditDocView(TabItem contentTabItem, RoutedEventHandler reh)
        { 
            _editDocView = this;
            ContentTabItem = contentTabItem;
            _reh = reh;
            InitializeComponent();
            BName = "EditDocView";
            // The page is not loaded here; InitBloodFatWebControl runs on ClickEvent, loads the
            // page and then puts this view into the tab.
            ClickEvent += InitBloodFatWebControl;
            this.BeforeBack = (object s, RoutedEventArgs e) =>
            {
                ImageBoxControl.HideImageWindow();
                if (_webCtrlStudyRecord != null)
                {
                    // The page function's result is cast to string, and only the exact text "True"
                    // counts as unsaved changes.
                    string new_doc = (string)_webCtrlStudyRecord.ExecuteJavascriptWithResult("checkUpdatedState()");
                    // savedFlag stays 0 until saveLecture or Btn_Cancel_Click sets it to 1, so the
                    // prompt appears only for edits that were neither saved nor cancelled. When
                    // the prompt is shown, the control is not cleared on this path.
                    if (new_doc == "True" && savedFlag == 0)
                    {
                        try
                        {
                            // save asks the page to save and then throws; cancel deletes images
                            // added since the last save. Any exception from the dialog call is
                            // passed on to the caller of BeforeBack.
                            UITips.AlertBox(new RoutedEventHandler(this.save),
                                new RoutedEventHandler(this.cancel));
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    else
                    {
                        // With no pending changes, or after an earlier save, the shared web
                        // control is disposed right away.
                        ClearData();
                    }
                }
            };
            // After navigation back completes, the image window is hidden and the shared control
            // disposed, whichever branch BeforeBack took.
            this.Backed = (object s, RoutedEventArgs e) =>
            {
                ImageBoxControl.HideImageWindow();
                ClearData();
            };
            
        }
        /// <summary>
        /// Loads or reloads the record page and only then makes this view the tab content.
        /// </summary>
        void InitBloodFatWebControl(object sender, RoutedEventArgs e)
        {
            InitRecordWebControl();
            ContentTabItem.Content = this;
        }

        #region OnPASInfo

        /// <summary>
        /// 当需要数据的时候触发
        /// </summary>
        public static event getPASInfo PASInfo;


        #endregion
        #region 病历
        /// <summary>
        /// 保存时点击确定的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void save(object sender, RoutedEventArgs e)
        {
            // Asks the page to run its own save routine before leaving.
            _webCtrlStudyRecord.ExecuteJavascript("saveBeforeBack()");
            // Throws after starting the page save, so this handler never returns normally to
            // whatever invoked it.
            throw new Exception("goto ShowLecture");
        }
        /// <summary>
        /// 保存时点击取消动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cancel(object sender, RoutedEventArgs e)
        {
            // Only images added since the last save are deleted from disk. Images queued for
            // deletion stay on disk because their queue is dropped rather than carried out.
            foreach (KeyValuePair<string, CImageInfo> kvp in dicAddImageInfo)
            {
                CImageInfo pInfo = kvp.Value;
                deleteFiles(pInfo); 
            }
            dicAddImageInfo.Clear();
            dicDeleteImageInfo.Clear();
        }
        /// <summary>
        /// 初始化病历文档控件
        /// </summary>
        public override void InitRecordWebControl()
        {
            try
            {
                // A return of -1 means a data fetch is still running. In that case the page is not
                // touched and no ProcessCreated handler is attached.
                int writeState = new GetAllDatas().writeData(); 
                /// 数据获取正在执行
                if (writeState == -1)
                {
                    UIUtils.AlertMsg("数据正在获取中，请稍候.....", 3000,0);
                    return;
                }
                if (_webCtrlStudyRecord == null)
                {
                    _webCtrlStudyRecord = new WebControl();
                    string path = "file:///" + AppDomain.CurrentDomain.BaseDirectory + "htmlSrc/main/singerDesease/EditDoc/edit.html";
                    _webCtrlStudyRecord.Source = new System.Uri(path);
                }
                else
                {
                    // An existing control is reloaded with cache bypass. The reload is posted to
                    // the UI dispatcher from a background thread, so it runs after this method
                    // returns and after the control has been moved into gridMenu below.
                    new Thread(() =>
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                        {
                            _webCtrlStudyRecord.Reload(true);
                        }), null);
                    }) { IsBackground = true }.Start();
                }
                // gridMenu holds only the web control, so its previous children are removed first.
                gridMenu.Children.Clear();
                // 页面控件是共用的，先从上一个窗口中取下
                if (_webCtrlStudyRecord.Parent is System.Windows.Controls.Panel) ((System.Windows.Controls.Panel)_webCtrlStudyRecord.Parent).Children.Remove(_webCtrlStudyRecord);
                // A WPF element can have only one parent, which is why the control is detached
                // from its old panel before being added here.
                gridMenu.Children.Add(_webCtrlStudyRecord);
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
            // This runs on every call, including after a caught exception. The handler removes
            // itself on its first run, so each renderer process start binds the JavaScript object
            // once.
            _webCtrlStudyRecord.ProcessCreated += InitStudyRecordWebControlOnDocumentReady;
        }

        /// <summary>
        /// 初始化完成时绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitStudyRecordWebControlOnDocumentReady(object sender, EventArgs e)
        {
            // Only a WebControl sender is handled. The handler detaches itself before binding, so
            // a later process start does not reach it through this subscription.
            var obj = sender as WebControl;
            if (obj == null) return;
            obj.ProcessCreated -= InitStudyRecordWebControlOnDocumentReady;
            try
            {
                // The global object wrapper is disposed at the end of the using block, while the
                // callbacks bound below stay registered with the page.
                using (JSObject jsObject = (JSObject)obj.CreateGlobalJavascriptObject("myGlobalObject"))
                {
                    // Page alerts are routed to the application's message box with the same 3000
                    // and 0 arguments used elsewhere in this class.
                    jsObject.Bind("alert", false,
                        (object s, JavascriptMethodEventArgs arg) =>
                        {
                            // The first JavaScript argument is cast straight to string, so the
                            // page must pass text.
                            string message = (string)arg.Arguments[0];
                            UIUtils.AlertMsg(message, 3000,0);
                        });

                    // ImageShow receives the raw argument; the part before the first '@' becomes
                    // the current exam ID.
                    jsObject.Bind("ImageShow", false,
                        (object s, JavascriptMethodEventArgs arg) =>
                        {
                            string examID = (string)arg.Arguments[0];
                            ImageShow(examID);
                        });
                    #region ImageHide
                    // Captures the selected image into the offline folder, closes the viewer and
                    // passes the new icon and image paths back to the page.
                    jsObject.Bind("ImageHide", false,
                        (object s, JavascriptMethodEventArgs arg) =>
                    {
                        //1.建立文件夹
                        if (!Directory.Exists(offlineSingleDiseasePath))
                        {
                            Directory.CreateDirectory(offlineSingleDiseasePath);
                        }
                        //2. 新建图像
                        string guid = Guid.NewGuid().ToString();
                        // A fresh GUID names each capture, such as <offline
                        // folder>\<guid>.icon.jpg, so repeated captures do not collide. This plain
                        // icon path also becomes the key in dicAddImageInfo.
                        string iconPath = offlineSingleDiseasePath + "\\" + guid + ".icon.jpg";
                        CImageInfo imgInfo = new CImageInfo(iconPath);

                        // Writes a screenshot of the image window to the icon path before the
                        // window is hidden further down.
                        bool isIconSuccess = ImageBoxControl.ScreenShotAsFile(imgInfo.iconPath, 700); //保存ICON 
                        IntPtr pstr = ImageBoxControl.GetSelectedDcmFilePath();
                        // The viewer returns an ANSI string holding the selected file path
                        // followed by viewer options.
                        string dcmPath = Marshal.PtrToStringAnsi(pstr);

                        // Splits at the first " /". For example, "D:\img\a.dcm /Series:2
                        // /imgNum:5" gives pureDcmPath "D:\img\a.dcm" and dcmParams " /Series:2
                        // /imgNum:5". With no " /", both stay empty and no file is copied.
                        int index = dcmPath.IndexOf(" /");
                        string pureDcmPath = string.Empty;
                        string dcmParams = string.Empty;
                        if (index != -1)
                        {
                            pureDcmPath = dcmPath.Substring(0, index);
                            dcmParams = dcmPath.Substring(index, dcmPath.Length - index);
                        }
                         
                        if (!String.IsNullOrEmpty(pureDcmPath))
                        {
                            // Copies the source DICOM file to the image path that CImageInfo built
                            // from the icon path; File.Copy throws if that target already exists.
                            System.IO.File.Copy(pureDcmPath, imgInfo.imagePath);  //保存图像
                        }

                        // Once the capture and copy are done, hides the viewer, resets its buttons
                        // and removes its loaded images.
                        ImageBoxControl.HideImageWindow();
                        ImageBoxControl.ResetAllBtn();
                        ImageBoxControl.RemoveImages(0);
                        // Builds the option string for the page from the copied file path, the
                        // original viewer options and the source file name, for example "<image
                        // path> /Series:2 /SrcFileName:<guid>.DCM".
                        string param = imgInfo.imagePath + dcmParams + " /SrcFileName:"+guid+".DCM";
                        // Registered before the paths are rewritten for JavaScript, so the key is
                        // the plain file-system icon path. cancel or Btn_Cancel_Click will delete
                        // these files unless a save comes first.
                        dicAddImageInfo.Add(iconPath, imgInfo);
                        // Backslashes are doubled because both values go inside single-quoted
                        // JavaScript string literals, where a single backslash would start an
                        // escape.
                        iconPath = iconPath.Replace(@"\", @"\\");
                        param = param.Replace(@"\", @"\\"); 
                        // Keeps the path from its first "Data" segment and prefixes four parent
                        // steps, matching the four folders between the base directory and
                        // edit.html. For example, C:\\App\\Data\\x.icon.jpg becomes
                        // ..\\..\\..\\..\\Data\\x.icon.jpg.
                        iconPath = "..\\\\..\\\\..\\\\..\\\\" + iconPath.Substring(iconPath.IndexOf("Data")); 
                        // The exam ID appended here is the field last set by ImageShow, not a
                        // value from this call.
                        param = param.Substring(param.IndexOf("Data"))+" /examid:"+examID; 
                        _webCtrlStudyRecord.ExecuteJavascript("passImagePath('" + iconPath + "','" + param + "')");
                        // Moves keyboard focus back to the host application's control after the
                        // page call.
                        RuntimeInfo.BT_doctorState.Focus();

                    });
                    #endregion
                    // Works like the ImageShow binding: the page passes an exam ID string and the
                    // viewer opens for it.
                    jsObject.Bind("addImage", false,
                        (object s, JavascriptMethodEventArgs arg) =>
                        {

                            string examID = (string)arg.Arguments[0];
                            ImageShow(examID);
                        });
                    // Replaces an image: the old one is dropped or queued for deletion, and the
                    // viewer opens again with the third argument.
                    jsObject.Bind("editImage", false,
                    (object s, JavascriptMethodEventArgs arg) =>
                    {
                        String param = (string)arg.Arguments[0];
                        String examID = (string)arg.Arguments[1];
                        String iconPath = (string)arg.Arguments[2];
                        // The page's first argument is matched against the keys that ImageHide
                        // stored as icon paths.
                        if (dicAddImageInfo.ContainsKey(param))
                        {
                            //1.如果是add里面，就要从add list里面remove，直接删除新增的
                            dicAddImageInfo.Remove(param);
                            // An image added since the last save is deleted from disk at once,
                            // since no saved record refers to it.
                            CImageInfo pInfo = new CImageInfo(param);
                            deleteFiles(pInfo);
                        }
                        else
                        {
                            //2.如果是原来保存的，就要放到删除list里面,待保存时删除
                            if (!dicDeleteImageInfo.ContainsKey(param))
                            {
                                // Files belonging to a saved record are only queued; saveLecture
                                // deletes them and cancel forgets the queue. The ContainsKey check
                                // keeps a repeated request from throwing on a duplicate key.
                                CImageInfo pInfo = new CImageInfo(param);
                                dicDeleteImageInfo.Add(param, pInfo);
                            }
                        }
                        //3. 放到链接失效，重新加载的功能
                        ImageShow(iconPath);
                    }); 
                    // Follows the same add-or-queue rule as editImage but does not reopen the
                    // viewer.
                    jsObject.Bind("deleteImage", false,
                        (object s, JavascriptMethodEventArgs arg) =>
                        {
                            String param = (string)arg.Arguments[0];//imgInfo.imagePath
                            String examID = (string)arg.Arguments[1];//forlder index
                            //1.如果是add里面，就要从add list里面remove，直接删除新增的
                            //如果没有保存，则直接添加到dic里面
                            if (dicAddImageInfo.ContainsKey(param))
                            {
                                dicAddImageInfo.Remove(param);
                                CImageInfo pInfo = new CImageInfo(param);
                                deleteFiles(pInfo);
                            }
                            else
                            {
                                if (!dicDeleteImageInfo.ContainsKey(param))
                                {
                                    CImageInfo pInfo = new CImageInfo(param);
                                    dicDeleteImageInfo.Add(param, pInfo);
                                }	
                            }
                        });
                    // The page calls this with three strings: the record HTML, a JSON array of
                    // Module, and the text data.
                    jsObject.Bind("saveLecture", false,
                        (object s, JavascriptMethodEventArgs arg) =>
                        {
                            //1.保存病历
                            string htmlCon = (string)arg.Arguments[0];
                            string offlineFolderPath = offlineSingleDiseasePath;
                            if (!Directory.Exists(offlineFolderPath))
                            {
                                Directory.CreateDirectory(offlineFolderPath);
                            }
                            // Each save overwrites Lecture.txt in the offline folder as UTF-8,
                            // because append is false.
                            string htmlFileName = offlineFolderPath + "\\" + "Lecture.txt";
                            using (StreamWriter sw = new StreamWriter(htmlFileName, false, Encoding.UTF8))
                            {
                                sw.Write(htmlCon);
                                sw.Close();
                            }
                            //2.保存XML影像路径
                            string xmlPath = offlineFolderPath + "\\" + "DiseaseModel.xml";
                            string itemsStr = (string)arg.Arguments[1];
                            List<Module> itemArray =
                                (List<Module>)
                                    JavaScriptConvert.DeserializeObject(itemsStr, typeof(List<Module>));
                            // Newtonsoft's JavaScriptConvert turns the JSON into List<Module>,
                            // which then replaces DiseaseModel.xml.
                            new XmlSerialize().SerializeToXml(itemArray, xmlPath);

                            //4.整理病理文本
                            string offlineDataPath = offlineFolderPath + "\\" + "appData.txt";
                            // appData.txt is likewise overwritten with the third argument.
                            string wordDataStr = (string)arg.Arguments[2];
                            using (StreamWriter writer = new StreamWriter(offlineDataPath, false, Encoding.UTF8))
                            {
                                writer.Write(wordDataStr);
                                writer.Close();
                            }
                            // From here on, BeforeBack no longer prompts for this view.
                            savedFlag = 1; 
                            //6.在最后删除在图片链接失效时批量要删除的图片，防止早删除导致重新链接时需要的图片被删除
                            //当不保存时候的cancel()函数里面取消批量删除的图像，这些图像将在这里被真正删除                             
                            foreach (KeyValuePair<string, CImageInfo> kvp in dicDeleteImageInfo)
                            {
                                CImageInfo pInfo = kvp.Value;
                                deleteFiles(pInfo); 
                            }
                            // Both lists are cleared so added images now count as saved, and a
                            // later cancel will not delete them.
                            dicAddImageInfo.Clear();
                            dicDeleteImageInfo.Clear(); 
                            UIUtils.AlertMsg("保存成功！", 3000, 0);

                            //7.保存后激活列表病种所对应的编辑器，将列表中不激活其他控件 
                            if (OnSaveLecture != null)
                                OnSaveLecture(offlineFolderPath); 

                            //7.1将病历内容写入脚本文件
                            string localHtmlPath = System.AppDomain.CurrentDomain.BaseDirectory + "htmlSrc\\main\\singerDesease\\EditDoc\\Scripts\\htmldata.js";
                            // Serializing the HTML as JSON yields a quoted and escaped string
                            // literal, so <p>"a"</p> becomes "<p>\"a\"</p>" and htmldata.js stays
                            // valid script.
                            htmlCon = JavaScriptConvert.SerializeObject(htmlCon);
                            string jsValue = "var dochtml =" + htmlCon + ";";
                            using (StreamWriter sw = new StreamWriter(localHtmlPath, false, Encoding.UTF8))
                            {
                                sw.Write(jsValue);
                                sw.Close();
                            }

                            //8.保存的时候跳到htmltab，然后刷新
                            RuntimeInfo.historyTabItem.IsSelected = true;
                            // Takes the first child of the other panel as a WebControl; if it is
                            // of another type, the as cast gives null.
                            WebControl sjjgctl = RuntimeInfo.gv_jiangGong.Children[0] as WebControl;
                            new System.Threading.Thread(() =>
                            { 
                                // The reload runs on the UI dispatcher after a 500 ms wait on a
                                // separate thread, after the tab switch above. This thread is not
                                // marked as background.
                                System.Threading.Thread.Sleep(500);
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                                {
                                    sjjgctl.Reload(true);
                                }), null); 
                            }).Start();
                        });

                    // Bound with true so the page receives arg.Result as the call's return value.
                    jsObject.Bind("saveUserPicture", true, (object s, JavascriptMethodEventArgs arg) =>
                    {
                        try
                        {
                            string destImgPath = string.Empty;
                            var op = new OpenFileDialog();
                            op.Title = "打开文件";
                            // The dialog offers .jpg and .png as two separate filter choices.
                            op.Filter = "文件（.jpg）|*.jpg|文件（.png）|*.png";
                            if (op.ShowDialog() == DialogResult.OK)
                            {
                                string tmpFileUrl = op.FileName;
                                // The extension is taken from the last dot, so C:\pics\scan.v2.png
                                // gives ".png". A name with no dot copies nothing and sets no
                                // result.
                                int startindex = tmpFileUrl.LastIndexOf('.');
                                if (startindex != -1)
                                {
                                    string tmpFileExtenstion = tmpFileUrl.Substring(startindex, tmpFileUrl.Length - startindex);

                                    // The picture is copied into the offline folder under a new
                                    // GUID name. The folder is not created here; if it is missing,
                                    // File.Copy throws and the catch below returns an empty
                                    // string.
                                    destImgPath = offlineSingleDiseasePath + "\\" + Guid.NewGuid() + tmpFileExtenstion;
                                    System.IO.File.Copy(op.FileName, destImgPath);
                                    // Uses the same relative form as ImageHide, but with single
                                    // backslashes because the value is returned rather than
                                    // embedded in script text.
                                    arg.Result = "..\\..\\..\\..\\" + destImgPath.Substring(destImgPath.IndexOf("Data"));
                                }
                            }
                            op.Dispose();
                            RuntimeInfo.BT_doctorState.Focus();
                        }
                        catch (Exception ex)
                        {
                            // Any failure, including a failed copy, returns an empty string to the
                            // page and is logged.
                            arg.Result = "";
                            _log.Error(ex.Message + ";" + ex.StackTrace);
                        }
                    });
                    // Deletes a file named by the page, but only when it resolves to a location
                    // inside the offline folder. Empty paths are ignored and failures are only
                    // logged.
                    jsObject.Bind("deleteUserPicture", false, (object s, JavascriptMethodEventArgs arg) =>
                    {
                        string localPath = (string)arg.Arguments[0];
                        try
                        {
                            if (!string.IsNullOrEmpty(localPath) && IsInOfflineFolder(localPath))
                            {
                                System.IO.File.Delete(localPath);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error(ex.Message + ";" + ex.StackTrace);
                        }
                    });

                }
            }
            catch
            {
                // If binding fails, the shared control is disposed and initialization runs again
                // from the start.
                _webCtrlStudyRecord.Dispose();
                InitRecordWebControl();
            }
            // Returns focus to the host control whether or not binding succeeded.
            RuntimeInfo.BT_doctorState.Focus();
        }
        /// <summary>
        /// Signature of OnSaveLecture, which receives the offline folder path after a save.
        /// </summary>
        public delegate void SaveLecture(string path);

        /// <summary>
        /// 判断路径是否位于单病种目录内
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool IsInOfflineFolder(string path)
        {
            // The trailing separator makes the prefix match stop at folder boundaries. With base
            // C:\D\SD\, the path C:\D\SD\a.jpg passes but C:\D\SD2\a.jpg does not.
            string baseDir = Path.GetFullPath(offlineSingleDiseasePath + "\\");
            // GetFullPath resolves relative parts, so ..\ steps that leave the folder are caught
            // before the case-insensitive comparison.
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        //获取用到的父类的属性和内容
        public delegate string getPASInfo(string examID);

        #endregion
        /// <summary>
        /// Opens the image window and loads the images that PASInfo lists for the exam, using a
        /// lowest-priority thread.
        /// </summary>
        public void ImageShow(string Imageparams)
        {
            // The window bounds are fractions of the top view. With TopViewW 1100 and TopViewH
            // 1080, integer division gives 200, 130, 900 and 1075.
            ImageBoxControl.ShowImageWindow(RuntimeInfo.TopViewW * 2 / 11,
                    RuntimeInfo.TopViewH * 13 / 108,
                    RuntimeInfo.TopViewW * 9 / 11,
                    RuntimeInfo.TopViewH - 5);
            // Only the text before the first '@' is used, so "E123@2" sets examID to "E123".
            // ImageHide reads this stored field later.
            string[] LevelInfo = Imageparams.Split(new char[] {'@'});
            examID = LevelInfo[0];
            try
            { 
                // Each call uses a new GUID to group one batch of AddBegin, AddFiles and AddEnd
                // calls.
                string examGuid = Guid.NewGuid().ToString(); 
                // An empty report callback is registered with the viewer.
                ImageBoxControl.showReport = () => {  };

                ImageBoxControl.SetReportShowFun(ImageBoxControl.showReport); 
                new Thread(() =>
                {
                    try
                    {
                        if (PASInfo != null)
                        {
                            // With several handlers on the event, only the last one's return value
                            // is kept. The result must be a JSON array of file strings.
                            string result = PASInfo(examID);
                            List<string> obj = (List<string>) JavaScriptConvert.DeserializeObject(result,typeof(List<string>));
                            // Files are added between AddBegin and AddEnd for the same GUID and
                            // exam ID. If PASInfo has no handler, the window opens without images,
                            // and any exception in the thread is swallowed.
                            ImageBoxControl.AddBegin(examGuid, examID);
                            foreach (var image in obj)
                            {
                                ImageBoxControl.AddFiles(examGuid, examID, image,"", true);
                            }
                            ImageBoxControl.AddEnd(examGuid, examID);
                        }
                    }
                    catch (Exception)
                    {
                    }

                }) { Priority = ThreadPriority.Lowest }.Start();
            }
            catch(Exception)
            {
            }
        }


        /// <summary>
        /// 清除网页控件
        /// </summary>
        public override void ClearData()
        {
            // Disposes the shared control and nulls the static field, so the next
            // InitRecordWebControl creates and loads a fresh one. The image cache is emptied too.
            if (_webCtrlStudyRecord != null)
            {
                _webCtrlStudyRecord.Dispose();
                _webCtrlStudyRecord = null;
            }
            _ImageChache.Clear();
        }
        /// <summary>
        /// 调用ExamImageWebService获取检查影像图片路径
        /// </summary>
        /// <param name="checkID">检查ID</param>
        /// <param name="modalityType">检查类型</param>
        /// <returns></returns>
        private bool GetExamImage(string examGuid, string checkID,
            string modalityType, string fid = null)
        {
            // An empty check ID returns false without touching the viewer, so no AddEnd is sent.
            if (string.IsNullOrEmpty(checkID))
                return false;
            try
            {
                List<global::BraveTra.Engine.Ser_GetExamImage.PROC_OR_GETEXAMIMAGE_ResponseRecord> record;
                //先从缓存中获取影像数据，如果没有，则请求再添加到缓存中
                if (_ImageChache.ContainsKey(checkID))
                    record = _ImageChache[checkID] as List<global::BraveTra.Engine.Ser_GetExamImage.PROC_OR_GETEXAMIMAGE_ResponseRecord>;
                else
                {
                    // A fresh service result is stored under the check ID, and later calls reuse
                    // it, including an empty list.
                    record = new EXAM().GetEXAMImage(checkID, "");
                    _ImageChache.Add(checkID, record);
                }
                if (record != null && record.Count > 0)
                {
                    string mType;
                    string fileType;
                    string iamgeSetting;
                    for (int i = 0; i < record.Count; i++)
                    {
                        mType = modalityType.ToUpper();
                        // CT and MR images get series and frame-count options, while every other
                        // modality gets only its name.
                        if(mType.Contains("CT")||mType.Contains("MR"))
                        {
                            // Counts the rows with the same series number, so three rows with
                            // series "2" each get /imgNum:3.
                            int frameLen = record.Count(a => a.FSERIES_NO.Equals(record[i].FSERIES_NO));
                            // Produces, for example, "\\srv\img\1.dcm /Series:2 /imgNum:3
                            // /Modality:CT". The image path is trimmed at its end only in this
                            // branch.
                            iamgeSetting = string.Format("{0} /Series:{1} /imgNum:{2} /Modality:{3}",
                               record[i].FIMAGE_PATH.TrimEnd(), record[i].FSERIES_NO, frameLen, mType);
                            ImageBoxControl.AddFiles(examGuid, checkID, iamgeSetting,"", true);
                            _log.Debug("图像路径为:" + iamgeSetting);
                        }
                        else
                        {
                            iamgeSetting = string.Format("{0} /Modality:{1}",
                                 record[i].FIMAGE_PATH, mType);
                            ImageBoxControl.AddFiles(examGuid, checkID, iamgeSetting, "", true);
                            _log.Debug("图像路径为:" + iamgeSetting);
                        }
                        
                    }
                    // AddEnd is sent whether or not records were found; the return value tells
                    // whether any file was added.
                    ImageBoxControl.AddEnd(examGuid, checkID);
                    return true;
                }
                ImageBoxControl.AddEnd(examGuid, checkID);
                return false;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false, and AddEnd is then not sent.
                _log.Error("调用 Ser_GetExamImage.PROC_OR_GETEXAMIMAGE webService时发生错误：" + ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Reads image names from a return file under OfflineDataPath\PACS and adds each one to the
        /// viewer.
        /// </summary>
        private void GetExamImageForImport(string examGuid, string checkID,
            string modalityType)
        { 
            try
            { 
                if (string.IsNullOrEmpty(checkID))
                    return;
                // Check ID 123 gives <OfflineDataPath>\PACS\123 as the folder and
                // <OfflineDataPath>\PACS\return_123.txt as the list.
                string findFilePath = PathInfo.OfflineDataPath + "\\PACS\\" + checkID;
                //判断返回影像名称文件是否存在
                string returnFileName = PathInfo.OfflineDataPath + "\\PACS\\" + "return_" + checkID + ".txt";

                string historyPath = PathInfo.OfflineDataPath + "\\PACS\\History\\" + "return_" + checkID + ".txt";
                //改为从历史库取图像
                if (File.Exists(historyPath))
                {
                    // When a return file exists in History, both the folder and the list come from
                    // there instead.
                    findFilePath = PathInfo.OfflineDataPath + "\\PACS\\History\\" + checkID;
                    returnFileName = historyPath;
                }


                if (File.Exists(returnFileName))
                {
                    // The encoding is detected from the file, with GB2312 passed as the fallback.
                    var encoding = TxtFileEncoding.GetEncoding(returnFileName, Encoding.GetEncoding("GB2312"));
                    var fs = new FileStream(returnFileName, FileMode.Open);
                    var sr = new StreamReader(fs, encoding);
                    var str = sr.ReadToEnd();
                    sr.Close();
                    fs.Close();
                    string[] split = { "|" };
                    // Names are separated by '|' and empty entries are dropped, so "a.dcm||b.dcm|"
                    // yields two files.
                    var array = str.Split(split, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in array)
                    {
                         
                        // No separator is inserted between folder and name, so a listed name
                        // \a.dcm gives ...\PACS\123\a.dcm.
                        string finalfilePath = findFilePath + item;
                        ImageBoxControl.AddFiles(examGuid, checkID, finalfilePath,"", true);
                        _log.Debug("图像路径为:" + finalfilePath);
                    }
                    ImageBoxControl.AddEnd(examGuid, checkID);
                }
                else
                {
                    // When the return file is missing, only a debug line is logged and AddEnd is
                    // not sent.
                    _log.Debug("未找到住院号为：" + PatientRuntimeInfo.PEntity.FID + " 的病人检查号为 " + checkID + " 的完整影像信息.");
                }
            }
            catch (Exception ex)
            {
                _log.Error("从PACS离线文件导入时发生错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Starts a query/retrieve by study UID for an exam, either as a download task or as a
        /// move. status selects where the connection settings come from.
        /// </summary>
        private void GetExamImageByQR(string checkID, bool isDownload, int status = 2, string modality = "", string taskGuid = "")
        {
            if (string.IsNullOrEmpty(checkID))
            {
                _log.Debug("患者检查ID为空");
                return;
            }
            try
            {
                List<global::BraveTra.Engine.Ser_GetStudyID_440106001.proc_exam_getstudyuid_440106001_ResponseRecord> record;
                //先从缓存中获取影像数据，如果没有，则请求再添加到缓存中
                if (_ImageChache.ContainsKey(checkID))
                    record = _ImageChache[checkID] as List<global::BraveTra.Engine.Ser_GetStudyID_440106001.proc_exam_getstudyuid_440106001_ResponseRecord>;
                else
                    record = new EXAM().GetStudyID(checkID, "");
                if (record != null && record.Count > 0)
                {
                    if (isDownload)
                    {
                        string studyUID = String.Empty;
                        // Status 2 uses the address, mode and level from PACSSetting together with
                        // the whole stored UID.
                        if (status == 2)
                        {
                            ImageBoxControl.SetQRParam(taskGuid, PACSSetting.QRAddress, Convert.ToInt32(PACSSetting.QRMode), Convert.ToInt32(PACSSetting.QELevel));
                            studyUID = string.Format("{0}", record[0].FEXAM_STUDYUID);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(record[0].FEXAM_STUDYUID))
                                return;
                            // Other statuses expect "UID$address$mode$level". For example,
                            // "1.2.3$HOST$1$2" gives UID 1.2.3, address HOST followed by
                            // PACSSetting.QRAE, mode 1 and level 2. Any other part count logs an
                            // error and stops.
                            string[] strInfo = record[0].FEXAM_STUDYUID.Split('$');
                            if (strInfo.Length == 4)
                            {
                                _log.Debug("QR参数为：" + record[0].FEXAM_STUDYUID);
                                studyUID = strInfo[0];
                                ImageBoxControl.SetQRParam(taskGuid, strInfo[1] + PACSSetting.QRAE, Convert.ToInt32(strInfo[2]), Convert.ToInt32(strInfo[3]));
                            }
                            else
                            {
                                _log.Error("获取QR参数错误：请确保流程返回的数据为‘StudyUID$QRInfo$QRModel$QRLevel'格式！");
                                return;
                            }
                        }

                        // The download task is added under the same taskGuid for which SetQRParam
                        // set the connection.
                        ImageBoxControl.AddDownloadTask(taskGuid, studyUID);
                    }
                    else
                    {
                        if (status == 2)
                        {
                            
                            // Move requests pass the UID followed by the patient's sex and the
                            // modality as options, with ImageBoxControl.smCallBack as the
                            // callback.
                            ImageBoxControl.QRM_StartMove(taskGuid, checkID, PACSSetting.QRAddress, Convert.ToInt32(PACSSetting.QRMode), Convert.ToInt32(PACSSetting.QELevel), 
                                record[0].FEXAM_STUDYUID + " /RisSex:" + PatientRuntimeInfo.PEntity.Sex+ " /Modality:" + modality, ImageBoxControl.smCallBack);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(record[0].FEXAM_STUDYUID))
                                return;
                            string[] strInfo = record[0].FEXAM_STUDYUID.Split('$');
                            if (strInfo.Length == 4)
                            {
                                _log.Debug("QR参数为：" + record[0].FEXAM_STUDYUID);
                                ImageBoxControl.QRM_StartMove(taskGuid, checkID, strInfo[1] + PACSSetting.QRAE, Convert.ToInt32(strInfo[2]), Convert.ToInt32(strInfo[3]),
                                   strInfo[0] + " /RisSex:" + PatientRuntimeInfo.PEntity.Sex + " /Modality:" + modality, ImageBoxControl.smCallBack);
                            }
                            else
                            {
                                _log.Error("获取QR参数错误：请确保流程返回的数据为‘StudyUID$QRInfo$QRModel$QRLevel'格式！");
                                return;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a non-numeric mode or level in Convert.ToInt32, is logged
                // and nothing is started.
                this._log.Error("调用 Ser_GetExamImage.PROC_OR_GETEXAMIMAGE webService时发生错误：" + ex.Message);
            }
        }

        #region click
        /// <summary>
        /// 病情保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saving is refused while the image window is open.
                if (ImageBoxControl.IsVisibled())
                {
                    UIUtils.AlertMsg("请先点击图像窗口右方关闭图像窗口！", 3000, 0);
                    return;
                }
                // Only the page's save routine is triggered here; this method writes no files
                // itself.
                _webCtrlStudyRecord.ExecuteJavascript("saveBeforeBack()");
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ex.StackTrace);
                UIUtils.AlertMsg("保存失败", 3000, 0);
            }
        }
        /// <summary>
        /// 病情保存取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            if (ImageBoxControl.IsVisibled())
            {
                UIUtils.AlertMsg("请先点击图像窗口右方关闭图像窗口！", 3000, 0);
                return;
            }
            //删除新增的所有图片
            savedFlag = 1;
            // Setting savedFlag above stops BeforeBack from prompting. Images added since the last
            // save are then deleted and the deletion queue is dropped, as in cancel.
            foreach (KeyValuePair<string, CImageInfo> kvp in dicAddImageInfo)
            {
                CImageInfo pInfo = kvp.Value;
                deleteFiles(pInfo); 
            }
            dicAddImageInfo.Clear();
            dicDeleteImageInfo.Clear();

            // Switches to the history tab without reloading it, unlike saveLecture.
            RuntimeInfo.historyTabItem.IsSelected = true; 
            RuntimeInfo.BT_doctorState.Focus();
        }
        #endregion

        /// <summary>
        /// 删除一个图片对象
        /// </summary>
        /// <param name="pInfo"></param>
        public static void deleteFiles(CImageInfo pInfo)
        {
            // Null input does nothing, and each of the three paths is deleted only if a file
            // exists there.
            if (pInfo != null)
            {
                if (System.IO.File.Exists(pInfo.iconPath))
                {
                    System.IO.File.Delete(pInfo.iconPath);
                }
                if (System.IO.File.Exists(pInfo.imagePath))
                {
                    System.IO.File.Delete(pInfo.imagePath);
                }
                // imageParams is checked and deleted as a file path, like the other two.
                if (System.IO.File.Exists(pInfo.imageParams))
                {
                    System.IO.File.Delete(pInfo.imageParams);
                }
            }
        }
    }
}
