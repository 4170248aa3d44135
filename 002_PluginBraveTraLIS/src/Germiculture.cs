/*
 * Shows a patient's bacterial culture results as a tile that opens the bacterial page of View.
 * LoadData keeps one string per patient in AppCache. It fills that string from the ASP MVC service
 * when the service is ready and offline viewing is off, and otherwise from the offline
 * labmicro.xml file. While a fetch runs, the cache entry holds "-1", and the click handler will
 * not open the page in that state. A patient change clears and preloads the entry, and a refresh
 * reloads it. A click wraps the cached JSON in script, which View runs inside its web page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using awe = Awesomium.Core;
using Newtonsoft.Json;
using BraveTra.Engine;
using BraveTra.Engine.Ser_Labmicro_Out;
using BraveTra.Engine.Ser_OR_GetLabMicro;

namespace Plugin.BraveTra.LIS
{
    using System.ComponentModel.Composition;

    /// <summary>
    /// 细菌培养
    /// </summary>
    [Export("LIS", typeof(BaseTile))]
    [PartMetadata("LIS", "Germiculture")]
    public class Germiculture : BaseTile
    {
        /// <summary>
        /// Init must run before any click or patient change. It creates the single View that this
        /// tile reuses on every click, and it hooks the handlers that set _key.
        /// </summary>
        public override void Init()
        {
            //磁贴面板配置项
            IsAppearRightPanel = true;
            IsPatientConfrim = true;
            IsGotoPage = true;
            IsDynamicUpdateTile = true;
            TileName = "Germiculture";
            Title = "细菌培养";
            ClickEvent += LIS_ClickedEvent;
            //绑定切换患者时,执行事件的执行体
            PatientChange = delegate(object s, RoutedEventArgs arg)
            {
                // The key joins the hospital number to the tile name, so each patient has a
                // separate entry. Removing the entry first makes LoadData fetch again instead of
                // returning the previous patient's string.
                _key = PatientRuntimeInfo.PEntity.HospitalNumber + "_Germiculture";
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
                // Passing true selects the refresh branch of LoadData. That branch returns an
                // empty string, which is ignored here, and the alert below is shown whatever the
                // load produced.
                LoadData("", true);
                UIUtils.AlertMsg("细菌培养数据刷新成功！", 3000, 0);
            };
            _view = new View();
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
            // LoadData writes "-1" before a fetch and replaces it with the result afterwards.
            // Marking the event handled here keeps the page from opening while a fetch is still in
            // progress.
            if (!string.IsNullOrEmpty(iscache) && iscache.Equals("-1"))
            {
                //按钮获取检验数据与进入时自动获取数据冲突，此处判断接口正在获取数据时不允许点击。
                UIUtils.AlertMsg("检验数据正在获取中，请稍后", 3000, 0, "", 0);
                e.Handled = true;
                return;
            }

            var lisdata = LoadData();
            // Both an empty string and an empty JSON array are reported as no records.
            if (string.IsNullOrEmpty(lisdata) || lisdata.Equals("[]"))
            {
                UIUtils.AlertMsg("当前患者无记录", 3000, 0);
                e.Handled = true;
                return;
            }
            // The page receives script rather than raw JSON. For example, a width of 1024 and a
            // height of 768 give "var pageWidth = 1024;var pageHeight = 768;var
            // Germiculture=[...]". Type 1 makes View load the bacterial page.
            lisdata = "var pageWidth = " + GlobalVaraManager.GlobalWidth + ";var pageHeight = " +
                      GlobalVaraManager.GlobalHeight + ";var Germiculture=" + lisdata;
            _view.InitStudyRecordWebControl(lisdata, 1);
            //最后一步执行赋值操作
            ContentTabItem.Content = _view;
            ContentTabItem.IsSelected = true;
        }
        /// <summary>
        /// Cache key for the current patient. It stays empty until the first patient change sets
        /// it.
        /// </summary>
        private string _key = string.Empty;
        /// <summary>
        /// 获取细菌培养数据
        /// </summary>
        /// <param name="hospitalNumber"></param>
        /// <param name="isReflush"></param>
        /// <returns></returns>
        private string LoadData(string hospitalNumber = "", bool isReflush = false)
        {
            var lisData = string.Empty;
            // The refresh branch runs only when online style is off and the network is connected.
            // Otherwise a refresh request falls through to the ordinary cached path below. The
            // branch stores its result in the cache and returns an empty string, so a caller sees
            // the new data only by reading the cache again.
            if (isReflush && RuntimeInfo.onLineStyle == false && ConnectInfo.IsConnectToNetwork)
            {
                AppCache.SetCache(_key, "-1");
                if (UrlDataQuery.aspMvcServerReady && RuntimeInfo.viewOfflineData == false)
                    lisData = GetLabmicroFromAsp(true);
                else
                {
                    var filePath = PathInfo.OfflineDataPath + "\\LIS\\labmicro.xml";
                    lisData = new LAB().GetLabMicroByJson(PatientRuntimeInfo.PEntity.HospitalNumber, filePath, true);
                }
                AppCache.SetCache(_key, lisData);
                return string.Empty;
            }
            else
            {
                // A cached "-1" is not empty, so during another load it is returned as it is
                // rather than fetched again.
                lisData = AppCache.GetCache(_key) as string;
                if (string.IsNullOrEmpty(lisData))
                {
                    AppCache.SetCache(_key, "-1");
                    if (UrlDataQuery.aspMvcServerReady && RuntimeInfo.viewOfflineData == false)
                    {
                        lisData = GetLabmicroFromAsp();
                    }
                    else
                    {
                        var path = PathInfo.OfflineDataPath + "\\LIS\\labmicro.xml";
                        if (File.Exists(path))
                        {
                            // An outpatient's file holds the outpatient record type (the download
                            // and the refresh save it through the outpatient service), so it goes
                            // through SerializeLabmicro. Otherwise it is deserialized directly.
                            if (PatientRuntimeInfo.IsOutPatient)
                            {
                                var records = new global::BraveTra.Engine.WebService.Out.OutWebservice().SerializeLabmicro(path, true);
                                if (records != null && records.Count > 0)
                                    lisData = JavaScriptConvert.SerializeObject(records);
                            }
                            else
                            {
                                var records =
                                    new XmlSerialize().DeserializeToModel<List<proc_or_get_labmicro_ResponseRecord>>(
                                        path, true);
                                if (records != null && records.Count > 0)
                                    lisData = JavaScriptConvert.SerializeObject(records);
                            }
                        }
                    }
                    // When the file is missing or holds no records, lisData stays empty and the
                    // entry is overwritten with that empty value. The next call therefore fetches
                    // again instead of caching "no data".
                    AppCache.SetCache(_key, lisData);
                }
                return lisData;
            }
        }

        public override log4net.ILog SetLogClass()
        {
            return log4net.LogManager.GetLogger(typeof(Germiculture));
        }

        /// <summary>
        /// 从服务端获取细菌培养数据
        /// </summary>
        /// <param name="isReflush"></param>
        /// <returns></returns>
        public string GetLabmicroFromAsp(bool isReflush = false)
        {
            // The refresh flag reaches the server as 1 or 0 in the URL built for the labmicro
            // resource.
            var url = UrlDataQuery.AspMvcServerUrl("labmicro", isReflush ? 1 : 0);
            var qurey = UrlDataQuery.QueryData(url);

            return qurey;
        }
    }
}
