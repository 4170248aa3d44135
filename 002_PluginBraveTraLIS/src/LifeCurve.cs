/*
 * Shows laboratory test results as a further tile that opens the exam page of View. It loads
 * through the same per-patient AppCache entry and the same "-1" in-progress marker. The data comes
 * from the ASP MVC service when ready, or else from lisinfo.xml grouped by test name. Its refresh
 * branch requires online style to be on. A patient change clears and preloads the entry, and each
 * click builds a new View that runs the cached data as a script defining pageWidth, pageHeight and
 * lisData.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows;
using awe = Awesomium.Core;
using Newtonsoft.Json;

using BraveTra.Engine;
using BraveTra.Engine.Business;
using Plugin.BraveTra.LIS;



namespace Plugin.BraveTra.LIS
{
    using System.ComponentModel.Composition;
    using System.Linq;

    /// <summary>
    /// 生命体征曲线
    /// </summary>
    [PartMetadata("LIS", "LifeCurve")]
    [Export("LIS", typeof(BaseTile))]
    public class LifeCurve : BaseTile
    {
        /// <summary>
        /// No View is created here. _view is first assigned by a click, and each later click
        /// replaces it.
        /// </summary>
        public override void Init()
        {
            //磁贴面板配置项
            IsAppearRightPanel = true;
            IsPatientConfrim = true;
            IsGotoPage = true;
            IsDynamicUpdateTile = true;
            TileName = "LifeCurve";
            Title = "检验";
            ClickEvent += LIS_ClickedEvent;
            //绑定切换患者时,执行事件的执行体
            PatientChange = delegate(object s, RoutedEventArgs arg)
            {
                // Removing the entry before LoadData ensures that the string loaded next belongs
                // to the patient just selected.
                _key = PatientRuntimeInfo.PEntity.HospitalNumber + "_Laboratory";
                AppCache.RemoveCache(_key);
                LoadData();
            };
            BeforeBack = delegate(object s, RoutedEventArgs arg)
            {
                //回退前删除已经初始化的wedgit子对象，避免重复加载内容出现
                _view.ClearData();
            };
            BeforeReflush = delegate(object s, RoutedEventArgs arg)
            {
                LoadData("", true);
                UIUtils.AlertMsg("检验数据刷新成功！", 3000, 0, "", 0);
            };
        }
        private View _view;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LIS_ClickedEvent(object sender, RoutedEventArgs e)
        {
            var iscache = AppCache.GetCache(_key) as string;
            // A "-1" entry means a fetch started by a patient change or a refresh has not stored
            // its result yet.
            if (!string.IsNullOrEmpty(iscache) && iscache.Equals("-1"))
            {
                //按钮获取检验数据与进入时自动获取数据冲突，此处判断接口正在获取数据时不允许点击。
                UIUtils.AlertMsg("检验数据正在获取中，请稍后", 3000, 0, "", 0);
                e.Handled = true;
                return;
            }
            var lisdata = string.Empty;
            if (sender != null && !string.IsNullOrEmpty(sender.ToString())) lisdata = LoadData(sender.ToString());
            lisdata = LoadData();
            // Empty text or "[]" both mean the patient has no records, and the page is not opened.
            if (string.IsNullOrEmpty(lisdata) || lisdata.Equals("[]"))
            {
                UIUtils.AlertMsg("当前患者无记录", 3000, 0);
                e.Handled = true;
                return;
            }
            _view = new View();
            // The cached text is appended after "var lisData=", so it must be valid script: either
            // the server's reply or the grouped array built by LoadData.
            lisdata = "var pageWidth = " + GlobalVaraManager.GlobalWidth + ";var pageHeight = " + GlobalVaraManager.GlobalHeight + ";var lisData=" + lisdata;
            _view.InitStudyRecordWebControl(lisdata);
            //最后一步执行赋值操作
            ContentTabItem.Content = _view;
            ContentTabItem.IsSelected = true;
        }
        private static string LISJSValue
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["LISJSValue"];
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Cache key for the current patient. It is empty until a patient change assigns it.
        /// </summary>
        private string _key = string.Empty;
        /// <summary>
        /// 获取检验数据
        /// </summary>
        /// <param name="hospitalNumber"></param>
        /// <param name="isReflush"></param>
        /// <returns></returns>
        private string LoadData(string hospitalNumber = "", bool isReflush = false)
        {
            var lisData = AppCache.GetCache(_key) as string;
            //在线情况下获取刷新数据不从缓存中读取数据
            if (isReflush && RuntimeInfo.onLineStyle && ConnectInfo.IsConnectToNetwork)
            {
                lisData = string.Empty;
                AppCache.SetCache(_key, "-1");
                if (UrlDataQuery.aspMvcServerReady && RuntimeInfo.viewOfflineData == false) //获取数据过程
                {
                    lisData = GetLisFromAsp(true);
                }
                else
                {
                    //获取数据
                    FramerLISData.GetOfflineData(ref hospitalNumber, ref lisData, true, true);
                }
                //获取之后加入到缓存中
                AppCache.SetCache(_key, lisData);
                // The refreshed data is only stored. The empty return leaves reading it to the
                // next click.
                return string.Empty;
            }
            else
            {
                // Only an empty entry triggers a load. A "-1" marker or a cached "[]" is returned
                // as it is.
                if (string.IsNullOrEmpty(lisData))
                {
                    AppCache.SetCache(_key, "-1");
                    if (RuntimeInfo.onLineStyle == false || RuntimeInfo.onLineStyle)
                    {
                        if (UrlDataQuery.aspMvcServerReady && RuntimeInfo.viewOfflineData == false) //获取数据过程
                        {
                            lisData = GetLisFromAsp();
                        }
                        else
                        {
                            var lisDataPath = PathInfo.OfflineDataPath + "\\LIS\\lisinfo.xml";
                            if (File.Exists(lisDataPath))
                            {
                                var records = new XmlSerialize().DeserializeToModel<List<TestModel>>(lisDataPath, true);
                                //检查数据有效性
                                if (records != null && records.Count > 0)
                                {
                                    // The first record decides: if its hospital number is empty,
                                    // all records receive the current patient's hospital number.
                                    if (string.IsNullOrEmpty(records[0].HospitalNumber)) //FID为空是的住院号处理
                                    {
                                        //设置住院号
                                        for (int i = 0; i < records.Count; i++)
                                        {
                                            records[i].HospitalNumber = PatientRuntimeInfo.PEntity.HospitalNumber;
                                        }
                                    }
                                    // For example, test names X, Y, X produce groups X with two
                                    // records and Y with one, in order of first appearance.
                                    var groupResult = records.GroupBy(t => t.TestName).Select(g => g);
                                    lisData = "[";
                                    foreach (var group in groupResult)
                                    {
                                        // The unquoted Group name makes this a JavaScript object
                                        // literal, which the page accepts because it runs the text
                                        // as script. A null test name gives an empty group name.
                                        lisData += "{Group:" + JavaScriptConvert.SerializeObject(group.Key ?? string.Empty) + ",Data:" + JavaScriptConvert.SerializeObject(group.ToList()) + "}" + ',';
                                    }
                                    // There is at least one record, so there is at least one
                                    // group. Every group ends in a comma, and the last one is
                                    // dropped here.
                                    if (lisData[lisData.Length - 1].Equals(',')) lisData = lisData.Remove(lisData.Length - 1);
                                    lisData += "]";
                                }
                                else lisData = "[]";
                            }
                            else
                            {
                                // A missing file caches "[]", so later calls return it without
                                // looking for the file again.
                                lisData = "[]";
                            }
                        }
                    }
                    else //暂无此接口
                    {
                        FramerLISData.GetOfflineData(ref hospitalNumber, ref lisData, true, false);
                    }
                    AppCache.SetCache(_key, lisData);
                }
                return lisData;
            }
        }

        public override log4net.ILog SetLogClass()
        {
            return log4net.LogManager.GetLogger(typeof(LifeCurve));
        }

        /// <summary>
        /// 从服务端获取检验数据
        /// </summary>
        /// <param name="isReflush"></param>
        /// <returns></returns>
        public string GetLisFromAsp(bool isReflush = false)
        {
            // The refresh flag is sent to the server as 1 or 0 in the URL for the LIS resource.
            var url = UrlDataQuery.AspMvcServerUrl("LIS", isReflush ? 1 : 0);
            var qurey = UrlDataQuery.QueryData(url);

            return qurey;
        }
    }
}
