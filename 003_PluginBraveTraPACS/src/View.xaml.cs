/*
 * Shows a patient's exam list in an embedded Awesomium web page and opens an exam's images in
 * ImageBoxControl when the page calls back. Init gathers three JSON arrays and injects them as
 * JavaScript variables once the page has loaded: current exams from LoadCheckData, history exams
 * from LoadHistoryCheckData and islet exams from LoadIsletCheckData. Each array is built by
 * passing cached or fetched records through FilterModality and PutEhrCommExamItemInToList. When
 * the page process is created, webStudyList_ProcessCreated binds ShowImage, ShowStudyReport and
 * alert; ShowImage fills the image window on a background thread, either from the host's getImgUrl
 * handler or from downloaded return files. The string cached under the hospital number plus
 * "_Study" is a load flag: "-1" while loading, "0" when done.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;

using log4net;

using BraveTra.Engine;



using Awesomium.Windows.Controls;
using Awesomium.Core;
using BraveTra.Engine.Utils;
using BraveTra.Engine.WebService.Out;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using Newtonsoft.Json;
using MahApps.Metro.Controls;
using Ser_GetExam = global::BraveTra.Engine.Ser_GetExam;
using Ser_GetExamImage = global::BraveTra.Engine.Ser_GetExamImage;
using Ser_GetStudyID_440106001 = global::BraveTra.Engine.Ser_GetStudyID_440106001;


namespace Plugin.BraveTra.PACS
{
    /// <summary>
    /// View.xaml 的交互逻辑
    /// </summary>
    public partial class View : UserControl
    {
        private ILog _log = LogManager.GetLogger(typeof(View));
        private BackModelList _BackMethodList = new BackModelList();
        /// <summary>
        /// Maps an exam ID to the record list fetched for it. GetExamImage fills it,
        /// GetExamImageByQR only reads it, and ClearData empties it. Values are stored as object,
        /// so each reader casts back with as.
        /// </summary>
        private Dictionary<string, object> _ImageChache = new Dictionary<string, object>();

        /// <summary>
        /// Created lazily by Init. It is disposed and nulled on the UI thread by ClearData,
        /// ClearReport and a refresh in LoadCheckData, so the next Init builds a fresh control.
        /// </summary>
        private WebControl webStudyList;

        /// <summary>
        /// Holds the exam ID whose images were last requested; _StudyIndex holds the fifth
        /// ShowImage argument when one was passed. ShowImage compares against both to skip repeat
        /// clicks, and ClearReport resets _EID so the same exam can be opened again.
        /// </summary>
        private string _EID = string.Empty;
        private string _StudyIndex = string.Empty;
        /// <summary>
        /// Static, so one study report is shared by every View. ShowImage closes the previous
        /// report and replaces it for each new exam; HideWindow, MaxWindow and ClearReport act on
        /// whichever report is current.
        /// </summary>
        public static StudyReport _sr = null;

        public delegate string getImageUrl(string EXAMID);
        private static getImageUrl _getImgUrl;
        // The host adds its handler on every 病历首页 click; only the last one is kept, so an exam's
        // images are asked for once.
        public static event getImageUrl getImgUrl { add { _getImgUrl = value; } remove { _getImgUrl -= value; } }


        public int _LoadCount = 0;

        public View()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the list control synchronously through Dispatcher.Invoke, so this can be called
        /// from a worker thread. It then drops every cached image record so the next request
        /// queries again. Unlike ClearReport, it leaves _EID and the study report untouched.
        /// </summary>
        public void ClearData()
        {
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                if (webStudyList != null)
                {
                    webStudyList.Dispose();
                    webStudyList = null;
                }
            }));
            _ImageChache.Clear();
        }

        /// <summary>
        /// Resets the view before another patient or exam. It clears _EID so ShowImage no longer
        /// treats the last exam as open, and resumes downloads that Init may have stopped. It then
        /// disposes the list control on the UI thread and closes the shared report if one exists.
        /// </summary>
        public void ClearReport()
        {
            _EID = string.Empty;
            DownloadList.ResumeDownload();
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                if (webStudyList != null)
                {
                    webStudyList.Dispose();
                    webStudyList = null;
                }
            }));
            if (_sr != null)
                _sr.CloseStudyReport();
        }

        /// <summary>
        /// Hides the report window only when its IsHide flag is already set. The flag is left set
        /// so that MaxWindow can bring the window back.
        /// </summary>
        public void HideWindow()
        {
            if (_sr != null && _sr.IsHide)
            {
                _sr.Hide();
            }
        }

        /// <summary>
        /// Brings back a report hidden through HideWindow. IsHide is cleared before Show, so if
        /// Show throws, the exception is swallowed and the flag stays false.
        /// </summary>
        public void MaxWindow()
        {
            if (_sr != null && _sr.IsHide)
            {
                try
                {
                    _sr.IsHide = false;
                    _sr.Show();
                }
                catch { }
            }
        }



        #region 载入检查列表
        /// <summary>
        /// Opens the exam list. It pauses running downloads, falls back to the current patient's
        /// hospital number, and stops with a wait alert while the "_Study" flag reads "-1". Each
        /// loader's empty result becomes "[]"; when all three are empty it alerts that the patient
        /// has no records. Both early exits set e.Handled.
        /// </summary>
        public void Init(RoutedEventArgs e, string modalityType = "", string hospitalNumber = "", string studyID = "")
        {
            var downloadList = DownloadList.GetDownloadList().Count();
            if (downloadList > 0)
                DownloadList.StopDownload();
            hospitalNumber = string.IsNullOrEmpty(hospitalNumber) ? PatientRuntimeInfo.PEntity.HospitalNumber : hospitalNumber;
            // Example: hospital number 123 reads the key "123_Study". LoadCheckData writes "-1"
            // there while fetching and "0" afterwards.
            var s = AppCache.GetCache(hospitalNumber + "_Study") as string;
            if (!string.IsNullOrEmpty(s) && s.Equals("-1"))
            {
                UIUtils.AlertMsg("医学影像数据正在获取中，请稍后", 3000);
                e.Handled = true;
                return;
            }
            try
            {
                // The three loads run synchronously on the calling thread, one after another. On a
                // cold cache, LoadCheckData itself also calls the history and islet loaders before
                // these calls run.
                var studyData = LoadCheckData(modalityType, hospitalNumber);
                if (string.IsNullOrEmpty(studyData))
                    studyData = "[]";
                var studyData1 = LoadHistoryCheckData(modalityType, hospitalNumber);
                if (string.IsNullOrEmpty(studyData1))
                    studyData1 = "[]";
                var studyData2 = LoadIsletCheckData(modalityType, hospitalNumber);
                if (string.IsNullOrEmpty(studyData2))
                    studyData2 = "[]";
                _log.Debug("当次检查数据:" + studyData);
                _log.Debug("历次检查数据:" + studyData1);
                _log.Debug("孤岛数据:" + studyData2);
                if (studyData.Equals("[]") && studyData1.Equals("[]") && studyData2.Equals("[]"))
                {
                    UIUtils.AlertMsg("当前患者无记录", 3000);
                    e.Handled = true;
                    return;
                }
                // The list area takes the host's top-view width, which is the same value handed to
                // the page as pageWidth.
                gridCheckMain.Width = RuntimeInfo.TopViewW;
                // The control is reused across Init calls until a Clear method disposes it. Source
                // is set on every call, so the page reloads each time.
                if (webStudyList == null)
                    webStudyList = new WebControl();
                webStudyList.Source = new Uri("file:///" + AppDomain.CurrentDomain.BaseDirectory + "htmlSrc/main/check/StudyList.html");
                // The grid is emptied first so the control is its only child.
                gridStudyList.Children.Clear();
                gridStudyList.Children.Add(webStudyList);
                // The variables are pushed from the Loaded handler, after the control has joined
                // the grid. The ProcessCreated handler that binds the page callbacks is attached
                // there too.
                this.webStudyList.Loaded += (sender, args) =>
                {

                    // The JSON arrays are spliced in as JavaScript literals. For a 1200 by 800
                    // view, the script starts "var pageWidth = 1200;var pageHeight = 800;var
                    // studyData=[...]; ".
                    var js = "var pageWidth = " + RuntimeInfo.TopViewW + ";"
                             + "var pageHeight = " + RuntimeInfo.TopViewH + ";"
                             + "var studyData=" + studyData + "; " +
                             "var studyData1=" + studyData1 + "; " +
                             "var studyData2=" + studyData2 + ";";
                    // studyID is quoted as a JavaScript string and is declared only when a
                    // non-empty value was passed.
                    if (!string.IsNullOrEmpty(studyID))
                        js += "var studyID='" + studyID + "';";
                    _log.Debug(js);
                    this.webStudyList.ExecuteJavascript(js);
                    // The handler unhooks itself on its first call, so the global object is bound
                    // once each time this hook is attached.
                    this.webStudyList.ProcessCreated += new EventHandler(webStudyList_ProcessCreated);
                };
            }
            catch (Exception ex)
            {
                // Failures are only logged; e.Handled is not set and no alert is shown.
                _log.Error("PACS错误日志:" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Binds the page's callbacks on a global JavaScript object named myGlobalObject. ShowImage
        /// opens an exam's images, ShowStudyReport toggles the report flyout and alert shows a
        /// toast. Each handler catches its own exceptions, so a bad argument from the page does not
        /// propagate out of the browser callback.
        /// </summary>
        private void webStudyList_ProcessCreated(object sender, EventArgs earg)
        {
            try
            {
                JavascriptMethodEventHandler i = null;
                // This local shadows the field, so the handlers act on the control that raised the
                // event even after the field has been nulled.
                WebControl webStudyList = sender as WebControl;
                webStudyList.ProcessCreated -= webStudyList_ProcessCreated;
                using (var sharedObject = (JSObject)webStudyList.CreateGlobalJavascriptObject("myGlobalObject"))
                {
                    // ShowImage arguments: [0] exam ID, [1] modality, [2] sex, [3] the exam as
                    // CheckModel JSON, and optionally [4] a study index.
                    sharedObject.Bind("ShowImage", false, i ?? (i = new JavascriptMethodEventHandler((object s, JavascriptMethodEventArgs e) =>
                    {
                        try
                        {
                            // changeClass() runs before the repeat check, so the page is restyled
                            // even when the clicked exam is already shown.
                            webStudyList.ExecuteJavascript("changeClass()");
                            string checkID = (string)(e.Arguments[0]);
                            // With five arguments, a click is a repeat only when both exam ID and
                            // index match. For example, exam A index 1 followed by A index 2
                            // reloads, while A/1 twice does nothing. _StudyIndex is updated here,
                            // but _EID is set later on the worker thread.
                            if (e.Arguments.Length == 5)
                            {
                                string index = (string)(e.Arguments[4]);
                                if (!string.IsNullOrEmpty(_EID) && _EID.Equals(checkID) && !string.IsNullOrEmpty(_StudyIndex) && _StudyIndex.Equals(index))
                                {
                                    return;
                                }
                                _StudyIndex = index;
                            }
                            else
                            {
                                // With fewer than five arguments, only the exam ID decides, and
                                // _StudyIndex keeps its old value.
                                if (!string.IsNullOrEmpty(_EID) && _EID.Equals(checkID))
                                {
                                    return;
                                }
                            }
                            if (_sr != null)
                            {
                                _sr.CloseStudyReport();
                            }
                            // Window geometry for a 1100 by 1080 top view: left 1100*2/11 = 200,
                            // top 1080*13/108 = 130, width 1100*9/11 = 900, height 1080-5 = 1075;
                            // integer division truncates other sizes. A fresh GUID keys this load
                            // so that AddBegin, the AddFiles calls and AddEnd belong together.
                            string examGuid = Guid.NewGuid().ToString();

                            // The image window opens beside the exam list, as the host's own
                            // image views place it, before its files are added.
                            ImageBoxControl.ShowImageWindow(RuntimeInfo.TopViewW * 2 / 11,
                                           RuntimeInfo.TopViewH * 13 / 108,
                                           RuntimeInfo.TopViewW * 9 / 11,
                                           RuntimeInfo.TopViewH - 5);
                            // AddBegin comes first on the UI callback. The worker thread then adds
                            // the files under the same GUID and closes the set with AddEnd.
                            ImageBoxControl.AddBegin(examGuid, checkID);

                            // The fourth argument is deserialized into a CheckModel, the same type
                            // the loaders serialize into the page data, and the new report is
                            // built from it.
                            string str = (string)(e.Arguments[3]);
                            CheckModel model = JavaScriptConvert.DeserializeObject<CheckModel>(str);
                            _sr = new StudyReport(model);

                            // Image paths are gathered on a lowest-priority background thread so
                            // the page callback returns at once. Every exception inside is
                            // swallowed, so a failure leaves the window without images.
                            var thread = new Thread(new ThreadStart(delegate
                              {
                                  try
                                  {
                                      // Records the exam as opened for the repeat check in
                                      // ShowImage; only ClearReport clears it again.
                                      _EID = checkID;
                                      string modality = (string)(e.Arguments[1]);
                                      string sexStr = (string)(e.Arguments[2]);
                                      try
                                      {
                                          // The report callback reads the static _sr when it is
                                          // invoked, so it shows whichever report is current at
                                          // that moment.
                                          ImageBoxControl.showReport = new ShowReoport(delegate()
                                          {
                                              _sr.ShowStudyReport();
                                          });
                                          ImageBoxControl.SetReportShowFun(ImageBoxControl.showReport);
                                      }
                                      catch { }
                                      // getImgUrl is a static event supplied by the host; it must
                                      // return a JSON array of image path strings for the exam ID.
                                      // Without it (a patient opened from the patient list) the
                                      // downloaded files serve the exam.
                                      if (_getImgUrl == null)
                                      {
                                          GetExamImageForImport(examGuid, checkID, modality);
                                          return;
                                      }
                                      // The host handler runs on this worker thread, not the UI
                                      // thread. Each returned string goes to AddFiles unchanged as
                                      // one path; for example, ["a.dcm","b.dcm"] gives two
                                      // AddFiles calls followed by AddEnd.
                                      string imageInfo = _getImgUrl(checkID);
                                      List<string> listInfo = (List<string>)JavaScriptConvert.DeserializeObject(imageInfo, typeof(List<string>));
                                      foreach (string imgInfo in listInfo)
                                      {
                                          ImageBoxControl.AddFiles(examGuid, checkID, imgInfo, "", true);
                                      }
                                      ImageBoxControl.AddEnd(examGuid, checkID);
                                  }
                                  catch { }
                              }));
                            thread.Priority = ThreadPriority.Lowest;
                            thread.Start();
                        }
                        catch
                        {
                        }
                    })));
                    // Toggles the current report: it is hidden when its flyout is open and shown
                    // otherwise. If no exam has been opened, _sr is null and the resulting
                    // exception is logged.
                    sharedObject.Bind("ShowStudyReport", false, new JavascriptMethodEventHandler((object s, JavascriptMethodEventArgs e) =>
                    {
                        try
                        {
                            string checkID = (string)(e.Arguments[0]);
                            if (_sr.flyoutMsg.IsOpen)
                            {
                                _sr.HideStudyReport();
                            }
                            else
                            {
                                _sr.ShowStudyReport();
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error(ex.Message + "\r\n" + ex.StackTrace);
                        }
                    }));

                    // Replaces the page's alerts with a 3-second toast placed 30 pixels above the
                    // middle of the primary screen, for example at y 510 on a 1080-pixel screen.
                    sharedObject.Bind("alert", false, new JavascriptMethodEventHandler((object s, JavascriptMethodEventArgs e) =>
                    {
                        try
                        {
                            string alertMsg = (string)(e.Arguments[0]);
                            int ytop = Convert.ToInt32(SystemParameters.PrimaryScreenHeight / 2 - 30);
                            UIUtils.AlertMsg(alertMsg, 3000, ytop);
                        }
                        catch
                        {
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // If binding fails, the error is logged and the page is left without these
                // callbacks.
                _log.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #endregion
        /// <summary>
        /// Adds an exam's images from the EXAM image query, caching the record list per exam ID so
        /// repeat requests skip the call. For CT and MR, each record becomes a path carrying its
        /// series number, that series' image count and the modality; other modalities carry only
        /// path and modality. Without an exception it always ends with AddEnd, and it returns
        /// whether any record was found.
        /// </summary>
        private bool GetExamImage(string examGuid, string checkID, string modalityType, string fid = null)
        {
            if (string.IsNullOrEmpty(checkID)) return false;
            try
            {
                List<Ser_GetExamImage.PROC_OR_GETEXAMIMAGE_ResponseRecord> record;
                // A null query result is cached as well, and later lookups reuse that null.
                if (_ImageChache.ContainsKey(checkID))
                    record = _ImageChache[checkID] as List<Ser_GetExamImage.PROC_OR_GETEXAMIMAGE_ResponseRecord>;
                else
                {
                    record = new EXAM().GetEXAMImage(checkID);
                    _ImageChache.Add(checkID, record);
                }
                if (record != null && record.Count > 0)
                {
                    for (int i = 0; i < record.Count; i++)
                    {
                        var modalityType1 = modalityType.ToUpper();
                        // Contains matches substrings, so "HY/CT", "PET/CT" and any name
                        // containing "MR" also take the series branch.
                        if (modalityType1.Contains("CT") || modalityType1.Contains("MR"))
                        {
                            // Counts the records that share this record's series. For example,
                            // three records in series 2 each get /imgNum:3, and the count is
                            // recomputed for every record.
                            int count = record.Count(a => a.FSERIES_NO.Equals(record[i].FSERIES_NO));
                            // Trailing blanks of the path are trimmed first. Path img1.dcm, series
                            // 2, count 3 and modality CT give "img1.dcm /Series:2 /imgNum:3
                            // /Modality:CT".
                            string dicomPath = string.Format("{0} /Series:{1} /imgNum:{2} /Modality:{3}", record[i].FIMAGE_PATH.TrimEnd(), record[i].FSERIES_NO, count, modalityType1);
                            ImageBoxControl.AddFiles(examGuid, checkID, dicomPath, "", true);
                            _log.Debug("图像路径为:" + dicomPath);
                        }
                        else
                        {
                            // In this branch the path is used as stored, without trimming.
                            string dicomPath = string.Format("{0} /Modality:{1}", record[i].FIMAGE_PATH, modalityType1);
                            ImageBoxControl.AddFiles(examGuid, checkID, dicomPath, "", true);
                            _log.Debug("图像路径为:" + dicomPath);
                        }
                    }
                    ImageBoxControl.AddEnd(examGuid, checkID);
                    return true;
                }
                ImageBoxControl.AddEnd(examGuid, checkID);
                return false;
            }
            catch (Exception ex)
            {
                _log.Error("调用 Ser_GetExamImage.PROC_OR_GETEXAMIMAGE webService时发生错误：" + ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Reads an exam's image paths from a downloaded return file, a text of relative paths
        /// separated by '|'. Each path is appended to the exam's folder under OfflineDataPath\PACS
        /// and handed to AddFiles, and the set is closed with AddEnd. Exceptions are logged, not
        /// thrown.
        /// </summary>
        private void GetExamImageForImport(string examGuid, string checkID, string modalityType)
        {
            try
            {
                if (string.IsNullOrEmpty(checkID)) return;
                // Defaults for a current exam are the folder PACS\<id> and the list
                // PACS\return_<id>.txt.
                string filePath = PathInfo.OfflineDataPath + @"\PACS\" + checkID;
                string returnPath = PathInfo.OfflineDataPath + @"\PACS\return_" + checkID + ".txt";
                string historyFile = PathInfo.OfflineDataPath + @"\PACS\History\return_" + checkID + ".txt";
                string isletFile = PathInfo.OfflineDataPath + @"\PACS\Islet\return_" + checkID + ".txt";
                // A return file in the History folder takes precedence, and both the base folder
                // and the list file switch to History; an islet exam's (其他检查) switch to Islet.
                if (File.Exists(historyFile))
                {
                    filePath = PathInfo.OfflineDataPath + @"\PACS\History\" + checkID;
                    returnPath = historyFile;
                }
                else if (File.Exists(isletFile))
                {
                    filePath = PathInfo.OfflineDataPath + @"\PACS\Islet\" + checkID;
                    returnPath = isletFile;
                }
                if (File.Exists(returnPath))
                {
                    // TxtFileEncoding chooses the encoding, with GB2312 as the fallback.
                    Encoding encoding = TxtFileEncoding.GetEncoding(returnPath, Encoding.GetEncoding("GB2312"));
                    FileStream fs = new FileStream(returnPath, FileMode.Open);
                    StreamReader sr = new StreamReader(fs, encoding);
                    string returnString = sr.ReadToEnd();
                    sr.Close();
                    fs.Close();
                    string[] returnPoint = { "|" };
                    // RemoveEmptyEntries drops empty pieces, so a trailing '|' adds no path. For
                    // exam 42 with "\a.dcm|\b.dcm|", the paths become
                    // <OfflineDataPath>\PACS\42\a.dcm and ...\42\b.dcm. Plain concatenation is
                    // used, so each relative part carries its own leading separator.
                    string[] returnParts = returnString.Split(returnPoint, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string fileRelPath in returnParts)
                    {
                        string dicomPath = filePath + fileRelPath;
                        ImageBoxControl.AddFiles(examGuid, checkID, dicomPath, "", true);
                        _log.Debug("图像路径为:" + dicomPath);
                    }
                    ImageBoxControl.AddEnd(examGuid, checkID);
                }
                else
                {
                    // Without a return file, no files are added and AddEnd is not called; only a
                    // debug line is logged.
                    _log.Debug("未找到住院号为：" + PatientRuntimeInfo.PEntity.FID + " 的病人检查号为 " + checkID + " 的完整影像信息.");
                }
            }
            catch (Exception ex)
            {
                _log.Error("从PACS离线文件导入时发生错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

        }

        /// <summary>
        /// Starts Q/R retrieval of an exam's study using the record from GetStudyID. When status is
        /// 2, address, mode and level come from the PACS settings. Any other status reads them from
        /// FEXAM_STUDYUID in the form StudyUID$QRInfo$QRModel$QRLevel. isDownload queues a download
        /// task; otherwise a move is started with the image window's callback.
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
                List<Ser_GetStudyID_440106001.proc_exam_getstudyuid_440106001_ResponseRecord> record;
                // The cache is only read here; a fresh GetStudyID result is not stored.
                if (_ImageChache.ContainsKey(checkID))
                    record = _ImageChache[checkID] as List<Ser_GetStudyID_440106001.proc_exam_getstudyuid_440106001_ResponseRecord>;
                else
                    record = new EXAM().GetStudyID(checkID);
                if (record != null && record.Count > 0)
                {
                    if (isDownload)
                    {
                        string studyUid = string.Empty;
                        if (status == 2)
                        {
                            ImageBoxControl.SetQRParam(taskGuid, (Setting.PACSSetting.QRAddress),
                                                                        Convert.ToInt32(Setting.PACSSetting.QRMode),
                                                                        Convert.ToInt32(Setting.PACSSetting.QELevel));
                            // The format call just yields the UID, and an empty string when it is
                            // null.
                            studyUid = string.Format(@"{0}", record[0].FEXAM_STUDYUID);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(record[0].FEXAM_STUDYUID)) return;
                            // "UID$HOST$1$2" splits into UID, Q/R info HOST with the configured
                            // QRAE appended, mode 1 and level 2. Any other piece count logs the
                            // expected format and stops. A non-numeric mode or level throws in
                            // Convert.ToInt32 and is logged by the catch.
                            string[] br = record[0].FEXAM_STUDYUID.Split('$');
                            if (br.Length == 4)
                            {
                                _log.Debug("QR参数为：" + record[0].FEXAM_STUDYUID);
                                studyUid = br[0];
                                ImageBoxControl.SetQRParam(taskGuid, (br[1] + Setting.PACSSetting.QRAE),
                                                                                              Convert.ToInt32(br[2]),
                                                                                              Convert.ToInt32(br[3]));
                            }
                            else
                            {
                                _log.Error("获取QR参数错误：请确保流程返回的数据为‘StudyUID$QRInfo$QRModel$QRLevel'格式！");
                                return;
                            }
                        }
                        // The download task is queued under taskGuid, the same key under which
                        // the Q/R parameters were set in both paths.
                        ImageBoxControl.AddDownloadTask(taskGuid, studyUid);
                    }
                    else
                    {
                        if (status == 2)
                        {
                            // The move description is the UID plus the current patient's sex and
                            // the modality, for example "<uid> /RisSex:M /Modality:CT".
                            ImageBoxControl.QRM_StartMove(taskGuid, checkID,
                                                          Setting.PACSSetting.QRAddress,
                                                          Convert.ToInt32(Setting.PACSSetting.QRMode),
                                                         Convert.ToInt32(Setting.PACSSetting.QELevel),
                                                          record[0].FEXAM_STUDYUID + " /RisSex:" + PatientRuntimeInfo.PEntity.Sex + " /Modality:" + modality,
                                                          ImageBoxControl.smCallBack,
                                                           false);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(record[0].FEXAM_STUDYUID)) return;
                            string[] br = record[0].FEXAM_STUDYUID.Split('$');
                            if (br.Length == 4)
                            {
                                _log.Debug("QR参数为：" + record[0].FEXAM_STUDYUID);
                                ImageBoxControl.QRM_StartMove(taskGuid, checkID,
                                                              (br[1] + Setting.PACSSetting.QRAE),
                                                                                              Convert.ToInt32(br[2]),
                                                                                              Convert.ToInt32(br[3]),
                                                                                              br[0] + " /RisSex:" + PatientRuntimeInfo.PEntity.Sex + " /Modality:" + modality,
                                                                                              ImageBoxControl.smCallBack,
                                                                                              false);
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
                _log.Error("调用 Ser_GetExamImage.PROC_OR_GETEXAMIMAGE webService时发生错误：" + ex.Message);
            }
        }

        #region 加载检查列表数据
        /// <summary>
        /// Returns current exams as a JSON array of CheckModel, or an empty string when there are
        /// none or on error. The record list is cached under the single key "View_StudyData", not
        /// per hospital number, while "&lt;hospital&gt;_Study" holds the load flag that Init
        /// checks. With isReflush, in online style with a network, it re-fetches and stores the
        /// list, then returns empty without building JSON.
        /// </summary>
        public string LoadCheckData(string ModalityTypeName = "", string hospitalNumber = "", bool isReflush = false)
        {
            try
            {
                hospitalNumber = string.IsNullOrEmpty(hospitalNumber) ? PatientRuntimeInfo.PEntity.HospitalNumber : hospitalNumber;
                List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> list = AppCache.GetCache("View_StudyData") as List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>;
                if (isReflush)
                {
                    if (RuntimeInfo.onLineStyle && ConnectInfo.IsConnectToNetwork)
                    {
                        var ss = AppCache.GetCache(hospitalNumber + "_Study") as string;
                        // A refresh is skipped when the flag is missing or already "-1". Only a
                        // list that has finished loading once can be refreshed, and two refreshes
                        // cannot overlap.
                        if (string.IsNullOrEmpty(ss) || ss.Equals("-1"))
                        {
                            return string.Empty;
                        }
                        // The flag is set to "-1" before fetching, so Init shows the wait message
                        // meanwhile. It goes back to "0" when the refresh ends, or in the catch.
                        AppCache.SetCache(hospitalNumber + "_Study", "-1");
                        if (UrlDataQuery.aspMvcServerReady && !RuntimeInfo.viewOfflineData)
                        {
                            // Both lists are re-fetched with the refresh flag, but only the
                            // current list is kept in the cache here.
                            list = GetPacsInfo(0, true);
                            GetPacsInfo(1, true);
                        }
                        else
                        {
                            string configLocalIP = PathInfo.OfflineDataPath + @"\PACS\pacsinfo.xml";
                            Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response response = new EXAM().GetCommEXAM(hospitalNumber, configLocalIP, true);

                            string configLocalIP1 = PathInfo.OfflineDataPath + @"\PACS\History\pacsinfo.xml";
                            new OutWebservice().GetEaxm_Previous(hospitalNumber, configLocalIP1, true);

                            if (response != null && response.response != null && response.response.Length > 0)
                            {
                                // When new records arrive, the list control is disposed through
                                // Application.Current.Dispatcher, so the next Init rebuilds it
                                // with the new data.
                                if (webStudyList != null)
                                {
                                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                                    {
                                        webStudyList.Dispose();
                                        webStudyList = null;
                                    }));
                                }
                                // If the response is empty, list keeps the previously cached
                                // records, which are stored again below.
                                list = response.response.ToList();
                            }
                        }
                        AppCache.SetCache("View_StudyData", list);
                        AppCache.SetCache(hospitalNumber + "_Study", "0");
                        return string.Empty;
                    }
                }
                if (list == null)
                {
                    // On a cold cache, the flag goes to "-1" and the history and islet loaders run
                    // first. The current list then comes from GetPacsInfo when the local server is
                    // ready and offline viewing is off, otherwise from PACS\pacsinfo.xml if that
                    // file exists.
                    AppCache.SetCache(hospitalNumber + "_Study", "-1");
                    LoadHistoryCheckData(ModalityTypeName, hospitalNumber);
                    LoadIsletCheckData(ModalityTypeName, hospitalNumber);
                    if (!RuntimeInfo.onLineStyle || RuntimeInfo.onLineStyle || (UrlDataQuery.aspMvcServerReady && !RuntimeInfo.viewOfflineData))
                    {
                        if (UrlDataQuery.aspMvcServerReady && !RuntimeInfo.viewOfflineData)
                        {
                            list = GetPacsInfo(0, false);
                        }
                        else
                        {
                            string configLocalIP = PathInfo.OfflineDataPath + @"\PACS\pacsinfo.xml";
                            if (File.Exists(configLocalIP))
                            {
                                // This file holds a whole response object, unlike the History and
                                // Islet files, which hold a bare record list.
                                var response = new XmlSerialize().DeserializeToModel<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response>(configLocalIP, true);
                                list = response.response.ToList();
                            }
                        }
                    }
                    else
                    {
                        Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response response = new EXAM().GetCommEXAM(hospitalNumber);
                        if (response != null && response.response != null && response.response.Length > 0)
                            list = response.response.ToList();
                    }
                    // A null list is cached as well, so the next call reads null from the cache
                    // and loads again.
                    AppCache.SetCache("View_StudyData", list);
                }

                // Every record passes FilterModality, so a modality filter can produce "[]" even
                // when records exist. Init then counts that array as empty.
                if (list != null && list.Count > 0)
                {
                    List<CheckModel> studyData = new List<CheckModel>();
                    foreach (var item in list)
                    {
                        FilterModality(ModalityTypeName, studyData, item);
                    }
                    AppCache.SetCache(hospitalNumber + "_Study", "0");
                    return JavaScriptConvert.SerializeObject(studyData);
                }
                AppCache.SetCache(hospitalNumber + "_Study", "0");
            }
            catch (Exception ex)
            {
                // The catch also resets the flag to "0", so a failure does not leave Init stuck on
                // the wait message.
                AppCache.SetCache(hospitalNumber + "_Study", "0");
                _log.Error("调用获取病人详细信息Ser_GetExam.PROC_OR_GETEHRCOMMEXAM webService时发生错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns previous exams as JSON, or an empty string, using the per-patient key
        /// "&lt;hospital&gt;_Study_History". That key holds the record list after a load, "-1"
        /// while loading, and "0" after JSON is built or on failure.
        /// </summary>
        public string LoadHistoryCheckData(string ModalityTypeName = "", string hospitalNumber = "")
        {
            try
            {
                hospitalNumber = string.IsNullOrEmpty(hospitalNumber) ? PatientRuntimeInfo.PEntity.HospitalNumber : hospitalNumber;
                List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> list = AppCache.GetCache(hospitalNumber + "_Study_History") as List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>;
                if (list == null)
                {
                    AppCache.SetCache(hospitalNumber + "_Study_History", "-1");
                    // The source depends on three settings. With the local server ready, offline
                    // viewing off and offline style, history comes from GetPacsInfo(1). In offline
                    // style otherwise, it is read from PACS\History\pacsinfo.xml. In online style,
                    // it comes from OutWebservice.
                    if (UrlDataQuery.aspMvcServerReady && !RuntimeInfo.viewOfflineData && !RuntimeInfo.onLineStyle)
                    {
                        if (!RuntimeInfo.onLineStyle)
                        {
                            list = GetPacsInfo(1, false);
                        }
                    }
                    else
                    {
                        if (!RuntimeInfo.onLineStyle)
                        {
                            string configLocalIP = PathInfo.OfflineDataPath + @"\PACS\History\pacsinfo.xml";
                            if (File.Exists(configLocalIP))
                            {
                                // This file deserializes straight into a bare record list.
                                list = new XmlSerialize().DeserializeToModel<List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(configLocalIP, true);
                            }
                        }
                        else
                        {
                            OutWebservice cc = new OutWebservice(); ;
                            list = cc.GetEaxm_Previous(hospitalNumber);
                        }
                    }
                    AppCache.SetCache(hospitalNumber + "_Study_History", list);
                }
                // The same modality filter as for current exams applies here.
                if (list != null && list.Count > 0)
                {
                    List<CheckModel> studyData1 = new List<CheckModel>();
                    foreach (var item in list)
                    {
                        FilterModality(ModalityTypeName, studyData1, item);
                    }
                    AppCache.SetCache(hospitalNumber + "_Study_History", "0");
                    return JavaScriptConvert.SerializeObject(studyData1);
                }
                AppCache.SetCache(hospitalNumber + "_Study_History", "0");
            }
            catch (Exception ex)
            {
                AppCache.SetCache(hospitalNumber + "_Study_History", "0");
                _log.Error(ex.Message + ";" + ex.StackTrace);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the islet exams as JSON: offline style from the downloaded Islet\pacsinfo.xml,
        /// online style from the web service, as the history exams are loaded.
        /// </summary>
        public string LoadIsletCheckData(string ModalityTypeName = "", string hospitalNumber = "")
        {
            try
            {
                hospitalNumber = string.IsNullOrEmpty(hospitalNumber) ? PatientRuntimeInfo.PEntity.HospitalNumber : hospitalNumber;
                // No cache and no load flag are used, so each call reads the file or the service
                // again; both Init and a cold LoadCheckData call it.
                List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> list = null;
                if (!RuntimeInfo.onLineStyle)
                {
                    string configLocalIP = PathInfo.OfflineDataPath + @"\PACS\Islet\pacsinfo.xml";
                    if (File.Exists(configLocalIP))
                        list = new XmlSerialize().DeserializeToModel<List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(configLocalIP, true);
                }
                else
                    list = new EXAM().GetExamIslet(hospitalNumber);
                if (list != null && list.Count > 0)
                {
                    List<CheckModel> studyData2 = new List<CheckModel>();
                    foreach (var item in list)
                    {
                        FilterModality(ModalityTypeName, studyData2, item);
                    }
                    return JavaScriptConvert.SerializeObject(studyData2);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ";" + ex.StackTrace);
            }
            return string.Empty;
        }
        /// <summary>
        /// Adds the record only when its modality fits the requested group; an empty or unknown
        /// group keeps every record. "ThreeD" keeps HY/CT, MR, PET/CT and CT; "CT" keeps HY/CT, NM,
        /// PET/CT and CT; "DR" or "DX" keeps both; "GS" keeps GS, EC and EE. Comparisons are exact
        /// and case-sensitive.
        /// </summary>
        private static void FilterModality(string ModalityTypeName, List<CheckModel> list, Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord item)
        {
            switch (ModalityTypeName)
            {
                case ("ThreeD"):
                    if (item.FEXAM_MODALITY != "HY/CT" && item.FEXAM_MODALITY != "MR" && item.FEXAM_MODALITY != "PET/CT" && item.FEXAM_MODALITY != "CT") return;
                    break;
                case ("DR"):
                case ("DX"):
                    if (item.FEXAM_MODALITY != "DR" && item.FEXAM_MODALITY != "DX") return;
                    break;
                case ("BL"):
                case ("PA"):
                    if (item.FEXAM_MODALITY != "BL" && item.FEXAM_MODALITY != "PA") return;
                    break;
                case ("GS"):
                    if (item.FEXAM_MODALITY != "GS" && item.FEXAM_MODALITY != "EC" && item.FEXAM_MODALITY != "EE") return;
                    break;
                case ("DSA"):
                    if (item.FEXAM_MODALITY != "DSA" && item.FEXAM_MODALITY != "XA") return;
                    break;
                case ("US"):
                case ("CR"):
                case ("MR"):
                case ("RF"):
                case ("PET"):
                    // These groups match only a modality equal to the group name, so "PET" does
                    // not pick up "PET/CT".
                    if (item.FEXAM_MODALITY != ModalityTypeName) return;
                    break;
                case ("CT"):
                    if (item.FEXAM_MODALITY != "HY/CT" && item.FEXAM_MODALITY != "NM" && item.FEXAM_MODALITY != "PET/CT" && item.FEXAM_MODALITY != "CT") return;
                    break;
                default:
                    break;
            }
            PutEhrCommExamItemInToList(list, item);
        }
        #endregion
        /// <summary>
        /// Maps one record into a CheckModel for the page, skipping a null record. Name always
        /// comes from the current patient, and HospitalNumber takes the patient's FID. Sex and age
        /// fall back to the patient only when the record's value is empty.
        /// </summary>
        private static void PutEhrCommExamItemInToList(List<CheckModel> list, Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord item)
        {
            if (item == null) return;
            CheckModel model = new CheckModel();
            model.ApplyDept = item.FSUB_DEPT_NAME;
            model.AuditDate = item.FVERIFY_TIME;
            model.AuditDoctor = item.FVERIFY_DOCTOR_NAME;
            model.ChechConclusions = item.FEXAMDESC;
            model.CheckDate = item.FEXAM_TIME;
            model.CheckPart = item.FEXAM_PART;
            model.CheckResult = item.FEXAM_RESULT_CODE;
            model.CheckWay = item.FEXAM_METHOD;
            // Each ' in the image description becomes ’, and a null description becomes an empty
            // string.
            model.ImageLook = item.FIMAGE_DESC == null ? string.Empty : item.FIMAGE_DESC.Replace('\'', '’');
            model.ModalityType = item.FEXAM_MODALITY;
            model.Name = PatientRuntimeInfo.PEntity.Name;
            model.ReportDate = item.FEXAM_REPORT_TIME;
            model.ReportDoctor = item.FEXAM_REPORTOR;
            model.Sex = string.IsNullOrEmpty(item.SEX) ? PatientRuntimeInfo.PEntity.Sex : item.SEX;
            model.ExamID = item.FEXAMID;
            model.Age = string.IsNullOrEmpty(item.AGE) ? PatientRuntimeInfo.PEntity.Age : item.AGE;
            model.Status = item.FSTATUS;
            model.HospitalNumber = PatientRuntimeInfo.PEntity.FID;
            model.Type = item.TYPE;
            list.Add(model);
        }

        /// <summary>
        /// Fetches exam records from the local server. Type 0 queries "pacsinfo", which replies
        /// with a whole response whose array is returned; type 1 queries "pacsinfohis", which
        /// replies with a bare record list. isReflus passes 1 instead of 0 to the URL builder. An
        /// empty reply or "[]" gives an empty list, and any other type returns null.
        /// </summary>
        public List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord> GetPacsInfo(int type, bool isReflus = false)
        {
            string foutputUrl = "";
            Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response response;
            if (type == 0)
            {
                response = new Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response();
                foutputUrl = UrlDataQuery.AspMvcServerUrl("pacsinfo", isReflus ? 1 : 0);
                var dataInfo = UrlDataQuery.QueryData(foutputUrl);
                if (string.IsNullOrEmpty(dataInfo) || dataInfo.Equals("[]"))
                    return new List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>();
                response = JavaScriptConvert.DeserializeObject<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_Response>(dataInfo);
                return response.response.ToList();
            }
            if (type == 1)
            {
                foutputUrl = UrlDataQuery.AspMvcServerUrl("pacsinfohis", isReflus ? 1 : 0);
                var dataInfo = UrlDataQuery.QueryData(foutputUrl);
                if (string.IsNullOrEmpty(dataInfo) || dataInfo.Equals("[]"))
                    return new List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>();
                var historyInfo = JavaScriptConvert.DeserializeObject<List<Ser_GetExam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(dataInfo);
                return historyInfo;
            }
            return null;
        }
    }
}
