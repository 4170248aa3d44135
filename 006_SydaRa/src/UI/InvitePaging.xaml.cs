/*
 * Splits a list of objects into fixed-size pages for a WPF DataGrid and draws a pager of numbered
 * page links; it also gathers a patient's base record and a dictionary of statistics counts for
 * the front end. In InvitePaging, ShowPages turns the list into a DataTable by reflection, stores
 * it with the page size, computes the page count and shows page one. Each navigation click builds
 * the doctor list with selection flags and passes it on, so the reloaded rows become the new
 * source before the page is sliced. Slicing always ends by redrawing the pager, so the buttons and
 * number links follow the current index. In BindData, BindPatientData starts a background load of
 * the patient records, fills the statistics dictionary on the calling thread, joins the loader and
 * then merges the counts into the first patient record when both are present.
 */
using SydaRa.ReturnJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SydaRa.UI
{
    public partial class InvitePaging : UserControl
    {
        /// <summary>
        /// Holds the full set of source rows; each displayed page is a slice copied out of it.
        /// ShowPages replaces it, and so does ReadDataTable when it is handed a list.
        /// </summary>
        DataTable _dt = new DataTable();
        /// <summary>
        /// Overwritten by the Num passed to ShowPages; it must be nonzero because SetMaxIndex
        /// divides by it.
        /// </summary>
        int pageNum = 6; //每页显示6行
        /// <summary>
        /// One-based index of the page on screen; the click handlers keep it within 1..MaxIndex.
        /// </summary>
        int pIndex = 1;
        /// <summary>
        /// Page count from SetMaxIndex; it is 0 when the table has no rows.
        /// </summary>
        int MaxIndex = 1;
        int allNum = 0;
        private static Regex RegNumber = new Regex("^[0-9]+$");

        public InvitePaging()
        {
            InitializeComponent();
        }

        /// <summary>
        /// List转换为DataTable
        /// </summary>
        public static DataTable ListToDataTable(IList list)
        {
            // Null input returns null, which ShowPages treats as nothing to show; an empty list
            // returns a DataTable with no columns and no rows.
            if (list == null) return null;
            var result = new DataTable();
            if (list.Count > 0)
            {
                // Columns come from the runtime type of the first element alone, so every element
                // must expose the same properties or GetValue fails on a later one.
                var propertys = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    Type colType = pi.PropertyType;
                    // DataTable columns cannot be typed Nullable<T>, so an int? property becomes
                    // an int column.
                    if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition() == typeof(Nullable<>))) colType = colType.GetGenericArguments()[0];
                    result.Columns.Add(pi.Name, colType);
                }
                for (var i = 0; i < list.Count; i++)
                {
                    var temp = new ArrayList();
                    foreach (PropertyInfo pi in propertys)
                    {
                        var obj = pi.GetValue(list[i], null);
                        temp.Add(obj);
                    }
                    var array = temp.ToArray();
                    // No primary key is defined, so LoadDataRow appends a new row each time;
                    // passing true accepts changes, so the rows load as Unchanged.
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }


        /// <summary>
        /// Grid that receives each page; ShowPages sets it and must run before any page is read.
        /// </summary>
        DataGrid grdList = null;
        /// <summary>
        /// 显示分页
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="il"></param>
        /// <param name="Num"></param>
        public void ShowPages(DataGrid grd, IList il, int Num)
        {
            DataTable dt = ListToDataTable(il);
            if (dt == null) return;
            DataTable dt2 = dt;
            // Clone copies only the schema; the loop below imports every row, so _dt holds its own
            // copy of the rows.
            this._dt = dt2.Clone();
            this.grdList = grd;
            this.pageNum = Num; //设置显示行数
            pIndex = 1;
            foreach (DataRow row in dt2.Rows)
                this._dt.ImportRow(row);
            // MaxIndex must be set before ReadDataTable, because DisplayPagingInfo uses it for the
            // Next button and the range of page links.
            SetMaxIndex();
            ReadDataTable(null);
        }

        private void ReadDataTable(IList il = null)
        {
            try
            {
                DataTable dt = new DataTable();
                // The navigation handlers pass the list from GetCheckStatus here, so a page change
                // reloads the source rows carrying their current selection flags.
                if (il != null)
                {
                    var table = ListToDataTable(il);
                    this._dt = table;
                }
                dt = _dt.Clone();
                // Example: 6 rows per page on page 3 gives startNum 12. With 13 rows, 13 < 18
                // sends control to the else branch, which imports only row 12, the partly filled
                // last page. The clamp covers a pIndex of 0.
                int startNum = pageNum * (pIndex - 1);
                startNum = startNum > 0 ? startNum : 0;
                if (_dt.Rows.Count >= (pageNum * pIndex))
                {
                    for (int i = startNum; i < pageNum * pIndex; i++)
                    {
                        dt.ImportRow(_dt.Rows[i]);
                    }
                }
                else
                {
                    for (int i = startNum; i < _dt.Rows.Count; i++)
                    {
                        dt.ImportRow(_dt.Rows[i]);
                    }
                }

                // The grid binds to the DefaultView of the page copy, not to _dt.
                grdList.ItemsSource = dt.DefaultView;
                dt.Dispose();
            }
            catch
            {
                // Any exception during slicing or binding is caught and reported with a generic
                // message box; the finally block still redraws the pager.
                MessageBox.Show("错误");
            }
            finally
            {
                //构造分页空间
                DisplayPagingInfo();
            }
        }
        /// <summary>
        /// 分页信息
        /// </summary>
        private void DisplayPagingInfo()
        {
            //前一页按钮看是否需要显示为灰色禁用状态
            if (pIndex == 1)
            {
                btnPrev.IsEnabled = false;
            }
            else
            {
                btnPrev.IsEnabled = true;
            }

            // With a single page both buttons end up disabled. With an empty table MaxIndex is 0,
            // so Next stays enabled, but its handler's guard blocks the move.
            if (pIndex == MaxIndex)
            {
                btnNext.IsEnabled = false;
            }
            else
            {
                btnNext.IsEnabled = true;
            }
            // The window starts four pages before the current one and holds at most ten numbers.
            // Example: pIndex 7 with MaxIndex 20 shows 3..12; pIndex 2 shows 1..10; MaxIndex 5
            // shows 1..5; MaxIndex 0 shows none.
            int s = pIndex - 4 > 0 ? pIndex - 4 : 1;
            int f = s + 9 > MaxIndex ? MaxIndex : s + 9;

            // The count shown is MaxIndex, the number of pages.
            tbkRecords.Text = string.Format("共{0}页", MaxIndex);

            // The old links and their columns are cleared first, so each redraw replaces the
            // numbers instead of piling them up.
            grid.Children.Clear();//删除分页数字控件
            grid.ColumnDefinitions.Clear();
            for (int i = s; i <= f; i++)
            {
                //声明一个空的列
                System.Windows.Controls.ColumnDefinition cd1 = new System.Windows.Controls.ColumnDefinition();
                grid.ColumnDefinitions.Add(cd1); //动态添加一列

                System.Windows.Controls.TextBlock tbl = new System.Windows.Controls.TextBlock();
                tbl.Text = i.ToString();
                // FindResource throws if the style key is not found in the resource lookup.
                tbl.Style = this.FindResource("PageTextBlock3") as Style;
                //给数字控件定义了鼠标左键事件
                tbl.MouseLeftButtonUp += tbl_MouseLeftButtonUp;
                tbl.MouseLeftButtonDown += tbl_MouseLeftButtonDown;
                // The current page's number is disabled, so it takes no clicks and cannot reload
                // the page already shown.
                if (i == pIndex)
                    tbl.IsEnabled = false;


                //把列控件加入分页控件的Grid中
                Grid.SetColumn(tbl, grid.ColumnDefinitions.Count - 1);
                Grid.SetRow(tbl, 0);
                grid.Children.Add(tbl);
            }
        }

        private void btnPrev_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The flagged doctor list is built even when the guard below returns; when the page
            // does change, it becomes the new source rows.
            var dlist = GetCheckStatus();
            if (!(pIndex > 1)) return;
            pIndex--;
            ReadDataTable(dlist);
        }

        private void btnPrev_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops it from bubbling to ancestor handlers; the page
            // change happens on release.
            e.Handled = true;
        }

        private void btnNext_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var dlist = GetCheckStatus();
            // Stops at the last page; with an empty table MaxIndex is 0, so this returns at once.
            if (!(pIndex < MaxIndex)) return;
            pIndex++;
            ReadDataTable(dlist);
        }

        /// <summary>
        /// Creates a new DoctorList on every call and returns its dlist1 entries. isSelected is set
        /// to true on each entry whose doctorId appears in the cook list; entries with no match
        /// keep whatever flag they already had. An empty cook list returns the entries unchanged.
        /// </summary>
        public List<ReturnJson.DoctorList> GetCheckStatus()
        {
            DoctorList docList = new DoctorList();
            var doctorIdsList = docList.cook;

            var ResponseList = new List<ReturnJson.DoctorList>();
            if (doctorIdsList.Count != 0)
            {
                foreach (var item in docList.dlist1)
                {
                    var resp = item;
                    // Every id in cook is compared, so an id listed twice just sets the same flag
                    // again.
                    for (int i = 0; i < doctorIdsList.Count; i++)
                    {
                        if (resp.doctorId == doctorIdsList[i])
                        {
                            resp.isSelected = true;
                        }
                    }
                    ResponseList.Add(resp);
                }
            }
            else
            {
                foreach (var item in docList.dlist1)
                {
                    var resp = item;
                    ResponseList.Add(resp);
                }
            }
            return ResponseList;
        }

        private void btnNext_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// 设置页数
        /// </summary>
        private void SetMaxIndex()
        {
            // Integer division truncates, so any remainder adds one partly filled page. Example:
            // 13 rows at 6 per page gives m 2; since 13 ≠ 12 and 13 > 12, m becomes 3. Twelve rows
            // give exactly 2, and zero rows give 0. A page size of zero throws
            // DivideByZeroException here.
            int m = _dt.Rows.Count / pageNum;
            if ((_dt.Rows.Count) != m * pageNum)
            {
                if (_dt.Rows.Count < m * pageNum)
                    m = m - 1;
                else
                    m = m + 1;
            }

            this.MaxIndex = m; //最大的页数赋值
            this.allNum = this._dt.Rows.Count; //总记录数
        }

        /// <summary>
        /// Matches one or more ASCII digits 0-9 and nothing else: an empty string fails, and null
        /// makes Regex.Match throw ArgumentNullException.
        /// </summary>
        public static bool IsNumber(string valString)
        {
            Match m = RegNumber.Match(valString);
            return m.Success;

        }

        private void tbl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Selection flags are captured before the move, the same as in the Prev and Next
            // handlers.
            var dlist = GetCheckStatus();
            TextBlock tbl = sender as TextBlock;
            if (tbl == null) return;
            // The sender's text is a page number that DisplayPagingInfo wrote, so it parses. The
            // local variable shadows the field; the checks below clamp the field into 1..MaxIndex
            // using the parsed value.
            int pIndex = int.Parse(tbl.Text.ToString());
            this.pIndex = pIndex;

            if (pIndex > MaxIndex)
                this.pIndex = MaxIndex;

            if (pIndex < 1)
                this.pIndex = 1;
            ReadDataTable(dlist);
        }

        private void tbl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
    }
    /// <summary>
    /// Loads a patient's base record and statistics counts, then places them in the application
    /// cache and sends them to the front end.
    /// </summary>
    public class BindData
    {
        log4net.ILog _log = log4net.LogManager.GetLogger(typeof(BindData));

        /// <summary>
        /// Serializes ShowSta's merge of counts into the shared patient list.
        /// </summary>
        object mylock = new object();

        /// <summary>
        /// Maps a statistics id to its value. It is null until GetStaAll fills it, and each
        /// GetStaAll call resets it to null first.
        /// </summary>
        private Dictionary<string, string> _dicSta;

        /// <summary>
        /// Static, so every BindData instance shares one list; the loader thread writes it.
        /// </summary>
        private static System.Collections.Generic.IList<BraveTra.Engine.Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO_ResponseRecord> _PatientBaseInfo = null;
        /// <summary>
        /// Static delegate that each GetPatientInfo call replaces.
        /// </summary>
        static System.Threading.ThreadStart dr;
        /// <summary>
        /// Set by GetPatientInfo and joined in BindPatientData.
        /// </summary>
        System.Threading.Thread _patientInfoThread;
        /// <summary>
        /// 获取病人基本信息
        /// </summary>
        private void GetPatientInfo()
        {
            // The patient records load on a background thread and are assigned to the static
            // _PatientBaseInfo. BindPatientData waits for it before ShowSta runs.
            dr = () =>
            {
                //获取病人基本信息
                if (BraveTra.Engine.UrlDataQuery.aspMvcServerReady && !BraveTra.Engine.RuntimeInfo.viewOfflineData)
                {
                    // The server is queried only when it reports ready and offline viewing is off.
                    var url = BraveTra.Engine.UrlDataQuery.AspMvcServerUrl("PatientInfo", 0, "", "");
                    var jsonStr = BraveTra.Engine.UrlDataQuery.QueryData(url);
                    _PatientBaseInfo = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<System.Collections.Generic.List<BraveTra.Engine.Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO_ResponseRecord>>(jsonStr);
                }
                var basePath = BraveTra.Engine.PathInfo.OfflineDataPath + "\\PatientInfo\\" + "patientinfo.xml";
                if (System.IO.File.Exists(basePath))
                {
                    _PatientBaseInfo = new BraveTra.Engine.XmlSerialize().DeserializeToModel<System.Collections.Generic.List<BraveTra.Engine.Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO_ResponseRecord>>(basePath, true);

                }
                else
                {
                    _PatientBaseInfo = new BraveTra.Engine.EHR().GetPatientInfo("", false);
                }
               
            };
            // A background thread does not keep the process alive when the application exits.
            _patientInfoThread = new System.Threading.Thread(dr) { IsBackground = true };
            _patientInfoThread.Start();
        }

        private void ShowSta()
        {
            lock (mylock)
            {
                // Does nothing unless both the counts and the patient records are present. The
                // records come from the thread started in GetPatientInfo.
                if (_dicSta != null && _PatientBaseInfo != null)
                {
                    // The Count check protects the [0] index; an empty but non-null list still
                    // goes to the cache below.
                    if (_PatientBaseInfo != null && _PatientBaseInfo.Count > 0)
                    {
                        // "P0" fills EXAM_COUNT and "L1" fills LAB_COUNT; a missing key and the
                        // value "0" both give "0". Only the first record is changed.
                        _PatientBaseInfo[0].EXAM_COUNT = (_dicSta != null && _dicSta.ContainsKey("P0") && (!_dicSta["P0"].Equals("0"))) ? _dicSta["P0"] : "0";
                        _PatientBaseInfo[0].LAB_COUNT = (_dicSta != null && _dicSta.ContainsKey("L1") && (!_dicSta["L1"].Equals("0"))) ? _dicSta["L1"] : "0";
                        var rType = BraveTra.Engine.Setting.CommonSetting.SystemRunType;
                        // Run type "1" masks contact data. Example: an 11-character HOME_NUM keeps
                        // its first 3 characters plus eight asterisks, while one of 6 or fewer
                        // stays as is. An address longer than 6 characters keeps its first 6 plus
                        // fifteen asterisks.
                        if (rType == "1" || rType.Equals("1"))
                        {
                            if (!string.IsNullOrEmpty(_PatientBaseInfo[0].HOME_NUM) && _PatientBaseInfo[0].HOME_NUM.Length > 6)
                            {
                                _PatientBaseInfo[0].HOME_NUM = _PatientBaseInfo[0].HOME_NUM.Substring(0, 3);
                                _PatientBaseInfo[0].HOME_NUM += "********";
                            }
                            if (!string.IsNullOrEmpty(_PatientBaseInfo[0].HOME_ADDR))
                            {
                                var len = _PatientBaseInfo[0].HOME_ADDR.Length;
                                if (len > 6)
                                    _PatientBaseInfo[0].HOME_ADDR = _PatientBaseInfo[0].HOME_ADDR.Substring(0, 6) + "***************";
                            }
                        }
                    }
                    // Stored under the same "PatientInfo" key that GetStaAll writes.
                    BraveTra.Engine.AppCache.SetCache("PatientInfo", _PatientBaseInfo);
                }
            }

        }

        /// <summary>
        /// 病人基础信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string BindPatientData(BraveTra.Engine.PatientEntity entity)
        {
            // OrgInfo is loaded from the offline XML here and then set again below, either from
            // the server or from the same file.
            BraveTra.Engine.RuntimeInfo.OrgInfo = new BraveTra.Engine.XmlSerialize().DeserializeToModel<BraveTra.Engine.OrganizationInfo>(BraveTra.Engine.PathInfo.OfflineDataPath + "/OrganizationInfo.xml", true);
            BraveTra.Engine.RuntimeInfo._IsGathreOver = true;
            //1 获取病人基本信息
            GetPatientInfo();
            //2. 获取基本信息的统计数据
            if (BraveTra.Engine.UrlDataQuery.aspMvcServerReady && !BraveTra.Engine.RuntimeInfo.viewOfflineData)
            {
                var url = BraveTra.Engine.UrlDataQuery.AspMvcServerUrl("OrganizationInfo", 0, "", "");
                var jsonStr = BraveTra.Engine.UrlDataQuery.QueryData(url);
                BraveTra.Engine.RuntimeInfo.OrgInfo = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<BraveTra.Engine.OrganizationInfo>(jsonStr);

            }
            else
            {
                BraveTra.Engine.RuntimeInfo.OrgInfo = new BraveTra.Engine.XmlSerialize().DeserializeToModel<BraveTra.Engine.OrganizationInfo>(BraveTra.Engine.PathInfo.OfflineDataPath + "/OrganizationInfo.xml", true);

            }
            // Runs on the calling thread while the patient loader runs. With the default false
            // argument it takes GetStaAll's non-refresh branch.
            GetStaAll();
            //3. 基本信息数据跟统计数据合并后 传给前端
            _patientInfoThread.Join();
            // Join above blocks until the loader finishes, so ShowSta sees the loaded list.
            // GetPatientInfo must run before the Join, or _patientInfoThread is null.
            ShowSta();
            // _dicSta stays null when neither the server branch nor the non-outpatient file branch
            // of GetStaAll ran; the method then returns an empty string.
            if (_dicSta != null)
            {
             
                return Newtonsoft.Json.JavaScriptConvert.SerializeObject(_dicSta);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 获取统计项数据
        /// </summary>
        public void GetStaAll(bool isReflush = false)
        {
            // Resetting first means a skipped load leaves null, which ShowSta and BindPatientData
            // both read as no statistics.
            _dicSta = null;
            List<BraveTra.Engine.Ser_Get_StaAll.proc_sta_get_all_ResponseRecord> staList = null;
            // The refresh path runs only when isReflush is set and onLineStyle is off.
            if (isReflush && !BraveTra.Engine.RuntimeInfo.onLineStyle)
            {
                var path = BraveTra.Engine.PathInfo.OfflineDataPath + "\\" + "sta.xml";
                if (BraveTra.Engine.UrlDataQuery.aspMvcServerReady && BraveTra.Engine.RuntimeInfo.viewOfflineData)
                {
                    var url = BraveTra.Engine.UrlDataQuery.AspMvcServerUrl("sta", 1, "", "");
                    var jsonStr = BraveTra.Engine.UrlDataQuery.QueryData(url);
                    staList = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<System.Collections.Generic.List<BraveTra.Engine.Ser_Get_StaAll.proc_sta_get_all_ResponseRecord>>(jsonStr);

                }
                else
                    staList = new BraveTra.Engine.OP().GetSTAAll(BraveTra.Engine.PatientRuntimeInfo.PEntity.HospitalNumber, "", false);
                // The map is created even when staList is empty, so a refresh leaves an empty
                // dictionary rather than null.
                _dicSta = new Dictionary<string, string>();
                if (staList != null && staList.Count > 0)
                {
                    ExtractStaData(staList);
                    // Fresh statistics are saved back: to the server when it is online, otherwise
                    // to sta.xml, where the non-refresh branch later reads them.
                    if (BraveTra.Engine.UrlDataQuery.aspMvcServerReady && !BraveTra.Engine.RuntimeInfo.viewOfflineData)
                    {
                        BraveTra.Engine.UrlDataQuery.WritePatientStat(BraveTra.Engine.PatientRuntimeInfo.PEntity.DeptCode, BraveTra.Engine.PatientRuntimeInfo.PEntity.HospitalNumber, Newtonsoft.Json.JavaScriptConvert.SerializeObject(staList));

                    }
                    else
                    {
                        new BraveTra.Engine.XmlSerialize().SerializeToXml(staList, path, false);
                    }
                    if (_PatientBaseInfo != null)
                    {
                        _PatientBaseInfo[0].EXAM_COUNT = (_dicSta != null && _dicSta.ContainsKey("P0") && (!_dicSta["P0"].Equals("0"))) ? _dicSta["P0"] : "0";
                        _PatientBaseInfo[0].LAB_COUNT = (_dicSta != null && _dicSta.ContainsKey("L1") && (!_dicSta["L1"].Equals("0"))) ? _dicSta["L1"] : "0";
                        // Dispatcher.Invoke runs the block on the UI thread and waits for it to
                        // finish; the front end's state is cleared before the new counts and
                        // record are pushed.
                        System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                               {
                                   BraveTra.Engine.BridgeConnect.ExecuteJavascriptAll("clearState()");
                                   BraveTra.Engine.AppCache.SetCache("PatientInfo", _PatientBaseInfo);
                                   BraveTra.Engine.BridgeConnect.ExecJavascript(Newtonsoft.Json.JavaScriptConvert.SerializeObject(_dicSta), Newtonsoft.Json.JavaScriptConvert.SerializeObject(_PatientBaseInfo));
                               }));

                    }

                }
            }
            else
            {
                if (BraveTra.Engine.UrlDataQuery.aspMvcServerReady && !BraveTra.Engine.RuntimeInfo.viewOfflineData)
                {
                    var url = BraveTra.Engine.UrlDataQuery.AspMvcServerUrl("sta", 0, "", "");
                    var jsonStr = BraveTra.Engine.UrlDataQuery.QueryData(url);
                    staList = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<System.Collections.Generic.List<BraveTra.Engine.Ser_Get_StaAll.proc_sta_get_all_ResponseRecord>>(jsonStr);
                    _dicSta = new Dictionary<string, string>();
                    if (staList != null && staList.Count > 0)
                    {
                        ExtractStaData(staList);
                    }
                }
                if (!BraveTra.Engine.PatientRuntimeInfo.IsOutPatient)
                {
                    var path = BraveTra.Engine.PathInfo.OfflineDataPath + "\\" + "sta.xml";
                    staList = new BraveTra.Engine.XmlSerialize().DeserializeToModel<System.Collections.Generic.List<BraveTra.Engine.Ser_Get_StaAll.proc_sta_get_all_ResponseRecord>>(path, false);
                    // For inpatients the file contents replace the map built from the server. An
                    // outpatient keeps the server map, or null if the server branch did not run.
                    _dicSta = new Dictionary<string, string>();
                    if (staList != null && staList.Count > 0)
                    {
                        BraveTra.Engine.AppCache.SetCache("PatientInfo", _PatientBaseInfo);
                        ExtractStaData(staList);
                    }
                }

            }
        }
        /// <summary>
        /// Callers must create _dicSta first. For ids E1–E4, a non-empty EMR list cached as a
        /// script string replaces FVALUE with that list's count.
        /// </summary>
        public void ExtractStaData(List<BraveTra.Engine.Ser_Get_StaAll.proc_sta_get_all_ResponseRecord> staList)
        {
            foreach (var s in staList)
            {
                if (!string.IsNullOrEmpty(s.FID))
                {
                    if (s.FID == "E1")
                    {
                        var cacheData = BraveTra.Engine.AppCache.GetCache("EMR_3013001") as string;
                        if (!string.IsNullOrEmpty(cacheData))
                        {
                            _log.Debug("动态获取EMR统计数据EMR_3013001");
                            // The cached string must start with this prefix, or Substring throws;
                            // the remainder is parsed as a JSON list. An empty or null list leaves
                            // the stored FVALUE unchanged.
                            cacheData = cacheData.Substring("var inRecord=".Length);
                            var emrexam = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<System.Collections.Generic.List<BraveTra.Engine.Ser_EMR_GetALL.proc_emr_get_all_ResponseRecord>>(cacheData);
                            if (emrexam != null && emrexam.Count > 0)
                            {
                                s.FVALUE = emrexam.Count.ToString();
                                _log.Debug("动态获取EMR统计数据EMR_3013001【" + emrexam.Count + "】");
                            }
                        }
                        // Add throws ArgumentException if the key is already present, so each of
                        // E1–E4 may appear only once in staList.
                        _dicSta.Add(s.FID.Trim(), s.FVALUE);
                    }
                    else if (s.FID == "E2")
                    {
                        var cacheData = BraveTra.Engine.AppCache.GetCache("EMR_3013101") as string;
                        if (!string.IsNullOrEmpty(cacheData))
                        {
                            _log.Debug("动态获取EMR统计数据EMR_3013101");
                            cacheData = cacheData.Substring("var couseInfo=".Length);
                            var emrexam = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<System.Collections.Generic.List<BraveTra.Engine.Ser_EMR_GetALL.proc_emr_get_all_ResponseRecord>>(cacheData);
                            if (emrexam != null && emrexam.Count > 0)
                            {
                                s.FVALUE = emrexam.Count.ToString();
                                _log.Debug("动态获取EMR统计数据EMR_3013101【" + emrexam.Count + "】");
                            }
                        }
                        _dicSta.Add(s.FID.Trim(), s.FVALUE);
                    }
                    else if (s.FID == "E3")
                    {
                        var cacheData = BraveTra.Engine.AppCache.GetCache("EMR_3013102") as string;
                        if (!string.IsNullOrEmpty(cacheData))
                        {
                            _log.Debug("动态获取EMR统计数据EMR_3013102");
                            cacheData = cacheData.Substring("var courseGeneral=".Length);
                            var emrexam = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<System.Collections.Generic.List<BraveTra.Engine.Ser_EMR_GetALL.proc_emr_get_all_ResponseRecord>>(cacheData);
                            if (emrexam != null && emrexam.Count > 0)
                            {
                                s.FVALUE = emrexam.Count.ToString();
                                _log.Debug("动态获取EMR统计数据EMR_3013102【" + emrexam.Count + "】");
                            }
                        }
                        _dicSta.Add(s.FID.Trim(), s.FVALUE);
                    }
                    else if (s.FID == "E4")
                    {
                        var cacheData = BraveTra.Engine.AppCache.GetCache("EMR_3013103") as string;
                        if (!string.IsNullOrEmpty(cacheData))
                        {
                            _log.Debug("动态获取EMR统计数据EMR_3013103");
                            cacheData = cacheData.Substring("var doctorRound=".Length);
                            var emrexam = Newtonsoft.Json.JavaScriptConvert.DeserializeObject<System.Collections.Generic.List<BraveTra.Engine.Ser_EMR_GetALL.proc_emr_get_all_ResponseRecord>>(cacheData);
                            if (emrexam != null && emrexam.Count > 0)
                            {
                                s.FVALUE = emrexam.Count.ToString();
                                _log.Debug("动态获取EMR统计数据EMR_3013103【" + emrexam.Count + "】");
                            }
                        }
                        _dicSta.Add(s.FID.Trim(), s.FVALUE);
                    }
                    else
                    {
                        // For other ids the first occurrence is kept and later ones are skipped.
                        if (!_dicSta.ContainsKey(s.FID))
                        {
                            _dicSta.Add(s.FID.Trim(), s.FVALUE);
                        }
                    }
                }
            }
        }

    }
}
