/*
 * Provides the three-test-record tile, which loads a patient's chart data as JavaScript text and
 * shows it in a web view when the tile is clicked. The data comes from an ASP MVC server, from
 * local XML files or from the online service. It is cached in AppCache under the hospital number
 * plus "ThreeTestDoc". The cached value also carries state: "-1" while a fetch runs, empty to
 * force a new fetch, and otherwise the finished script text. PatientChange drops the old entry and
 * preloads, a click reads through LoadData, and a refresh can rebuild the cache without returning
 * data.
 */
using System;
using System.Windows;
using System.ComponentModel.Composition;
using log4net;

using BraveTra.Engine;
using Newtonsoft.Json;
using System.IO;
using System.Collections.Generic;
using BraveTra.Engine.WebService;
using BraveTra.Engine.Ser_ThreeSingle;
using BraveTra.Engine.WebService.Out;
using BraveTra.Engine.Ser_ThreeSingle02;

namespace Plugin.BraveTra.HIS
{
    /// <summary>
    /// 三测单
    /// </summary>
    [Export("HIS", typeof(BaseTile))]
    [PartMetadata("HIS", "ThreeTestDoc")]
    public class ThreeTestDoc : BaseTile
    {
       
        ILog _log = LogManager.GetLogger(typeof(ThreeTestDoc));
        /// <summary>
        /// A single view is reused across clicks; BeforeBack clears it and each successful click
        /// reinitialises it.
        /// </summary>
        View _view;
        /// <summary>
        /// Cache key for the current patient; it is null until the first PatientChange sets it.
        /// </summary>
        string _key;
        public override void Init()
        {
            IsAppearRightPanel = true;
            IsPatientConfrim = true;
            IsGotoPage = true;
            IsDynamicUpdateTile = true;

            TileName = "ThreeTestDoc";
            Title = "三测单";
            this.ClickEvent += new RoutedEventHandler(Advice_ClickedEvent);
            // The removal uses the previous patient's key before it is replaced, so that patient's
            // cached data is discarded; LoadData then preloads the new patient's data with no
            // click event.
            PatientChange = (e, s) =>
            {
                AppCache.RemoveCache(_key);
                _key = PatientRuntimeInfo.PEntity.HospitalNumber+ "ThreeTestDoc";
                LoadData();
            };
            // LoadData(true) rebuilds the cache only when not in online style and connected;
            // otherwise it takes the normal path, which returns an existing cached value
            // unchanged. The success message is shown either way.
            BeforeReflush = (s, arg) =>
            {
                LoadData(true);
                UIUtils.AlertMsg("三测单数据刷新成功！", 3000, 0);
            };
            BeforeBack = (s, arg) =>
            {
                _view.ClearData();
            };
            _view = new View();

        }

        /// <summary>
        /// Refuses while a load is marked in progress, asks LoadData for the script text, and
        /// either reports no data or injects the text into the view.
        /// </summary>
        void Advice_ClickedEvent(object sender, RoutedEventArgs e)
        {
            string Cache = AppCache.GetCache(_key) as string;
            // "-1" is the in-progress marker that LoadData writes before fetching.
            if (!string.IsNullOrEmpty(Cache) && Cache.Equals("-1"))
            {                
                UIUtils.AlertMsg("三测单数据正在获取中，请稍后", 3000, 0);
                e.Handled = true;
                return;
            }
            string json = LoadData(clickEvent: e);

            // LoadData sets Handled when a source returns "[]", so a handled event also means no
            // data.
            if (string.IsNullOrEmpty(json) || json.Equals("[]") || e.Handled)
            {                
                UIUtils.AlertMsg("当前患者无数据", 3000, 0);
                e.Handled = true;
            }
            else
            {                              
                UIUtils.ShowLoading(new Thickness(0), 0, 0);
                string jsonObject = "var pageWidth = " + GlobalVaraManager.GlobalWidth + ";" +
                    "var pageHeight = " + GlobalVaraManager.GlobalHeight + ";" +
                    "var ThreeTestDoc=" + json.ToString();

                _view.InitStudyRecordWebControl(jsonObject, 2);
                ContentTabItem.Content = _view;
                ContentTabItem.IsSelected = true;
                // The loading overlay is hidden by a timer 4000 ms later, not when the page
                // finishes loading.
                BraveTraTimer.SetTimeOut(() =>
                {
                    UIUtils.HideLoading();
                }, 4000, 1);
                
            }

        }



        /// <summary>
        /// Returns the script text from the cache when present; otherwise it fetches the text and
        /// caches it. The refresh branch returns empty and only refills the cache. clickEvent is
        /// null when the call comes from PatientChange or BeforeReflush.
        /// </summary>
        private string LoadData(bool isReflush = false, RoutedEventArgs clickEvent = null)
        {
            string json = AppCache.GetCache(_key) as string;
            global::BraveTra.Engine.WebService.ThreeSingle ThreeSingleClass = new global::BraveTra.Engine.WebService.ThreeSingle();
            OutWebservice outWsThis = new OutWebservice();
            // A refresh runs only when not online-style and connected; otherwise a refresh request
            // falls through to the normal cached path.
            if (isReflush && !RuntimeInfo.onLineStyle && ConnectInfo.IsConnectToNetwork)
            {
                // Marks the load in progress so that a click during the fetch is turned away.
                AppCache.SetCache(_key, "-1");
                if (UrlDataQuery.aspMvcServerReady == true && RuntimeInfo.viewOfflineData == false)
                {
                    json = GetThreeSingleFromAsp(true);
                }
                else
                {
                    string xmlData = PathInfo.OfflineDataPath + "\\ThreeSingle\\ThreeSingle.xml";
                    string xmlData2 = PathInfo.OfflineDataPath + "\\ThreeSingle\\ThreeSingle02.xml";
                    List<PROC_THREE_SINGLE_01_ResponseRecord> listThreeSingle = ThreeSingleClass.GetThreeSingle(PatientRuntimeInfo.PEntity.HospitalNumber, xmlData, true);
                    // With no temperature records, the refresh ends with the cache cleared to
                    // empty, so the next read fetches again, and the button data is never queried.
                    if (listThreeSingle != null && listThreeSingle.Count > 0)
                        json = JavaScriptConvert.SerializeObject(listThreeSingle) + ";/*获取三测单数据（体温、脉搏、心律）*/";
                    else
                    {
                        json = "[];/**获取三测单数据（体温、脉搏、心律）*/";
                        AppCache.SetCache(_key, "");
                        return string.Empty;
                    }
                    List<PROC_THREE_SINGLE_02_ResponseRecord> listThreeSingle02 = ThreeSingleClass.GetThreeSingleButton(PatientRuntimeInfo.PEntity.HospitalNumber, xmlData2, true);
                    if (listThreeSingle02 != null && listThreeSingle02.Count > 0)
                    {
                        json = json + "var buttonData=" + JavaScriptConvert.SerializeObject(listThreeSingle02) + ";/*获取三测单数据（血压、输入量、排便、尿量、排出物中其他，体重、皮试、其他）*/";
                    }
                    else
                        json += "var buttonData=[];";
                }
                AppCache.SetCache(_key, json);
                // Refresh results go only to the cache; callers in this class ignore the return
                // value.
                return string.Empty;
            }
            // An empty cache triggers a fetch; this includes null, or "" after a no-data result.
            // Any other value, including "-1", is returned as it is.
            if (string.IsNullOrEmpty(json))
            {
                AppCache.SetCache(_key,"-1");
                if (RuntimeInfo.onLineStyle == false || (RuntimeInfo.onLineStyle == true && RuntimeInfo.viewOfflineData == true))//如果是脱机方式
                {                   
                    if (UrlDataQuery.aspMvcServerReady == true && RuntimeInfo.viewOfflineData == false)
                    {
                        json = GetThreeSingleFromAsp();
                    }
                    else
                    {
                        string xmlData = PathInfo.OfflineDataPath + "\\ThreeSingle\\ThreeSingle.xml";
                        // If this file is missing, json stays empty, and that empty value is
                        // cached and returned, which the click handler reports as no data.
                        if (File.Exists(xmlData))
                        {
                            // An outpatient's files hold the outpatient record type (the download
                            // and the refresh save them through the outpatient service), so they
                            // are read with the out-service deserializer. Otherwise the inpatient
                            // file is read.
                            if (PatientRuntimeInfo.IsOutPatient)//获取备份过来的三测单数据（体温、脉搏、心律）
                            {                             
                                json = outWsThis.DeserializeThreeSingleOut(xmlData); //获取备份过来的三测单数据（体温、脉搏、心律）
                                if (json.Equals("[]"))
                                {
                                    try
                                    {
                                        // clickEvent is null when called from PatientChange, and
                                        // the empty catch absorbs the resulting
                                        // NullReferenceException. Setting Handled tells the click
                                        // handler there is no data.
                                        clickEvent.Handled = true;
                                    }
                                    catch
                                    {
                                    }

                                    // Replacing the in-progress marker with empty lets the next
                                    // call fetch again.
                                    AppCache.SetCache(_key, "");
                                    return string.Empty;
                                }
                                json += ";/**获取三测单数据（体温、脉搏、心律）*/";
                                //  获取三测单数据（血压、输入量、排便、尿量、排出物中其他，体重、皮试、其他）
                                string xmlData2 = PathInfo.OfflineDataPath + "\\ThreeSingle\\ThreeSingle02.xml";

                                // A missing button file still yields a valid script, because an
                                // empty buttonData array is declared instead.
                                if (File.Exists(xmlData2))
                                    json = json + "var buttonData=" + outWsThis.DeserializeThreeSingle02Out(xmlData2) + ";/*获取三测单数据（血压、输入量、排便、尿量、排出物中其他，体重、皮试、其他）*/";
                                else
                                    json += "var buttonData=[];";
                            }
                            else//获取本地的三测单数据（体温、脉搏、心律）
                            {                              
                                json = ThreeSingleClass.DeserializeThreeSingle(xmlData); //获取本地三测单数据（体温、脉搏、心律）
                                if (json.Equals("[]"))
                                {
                                    try
                                    {
                                        // Same null-event handling as the outpatient branch.
                                        clickEvent.Handled = true;
                                    }
                                    catch
                                    {
                                    }

                                    AppCache.SetCache(_key, "");
                                    return string.Empty;
                                }
                                json += ";/**获取三测单数据（体温、脉搏、心律）*/";
                                //  获取三测单数据（血压、输入量、排便、尿量、排出物中其他，体重、皮试、其他）
                                string xmlData2 = PathInfo.OfflineDataPath + "\\ThreeSingle\\ThreeSingle02.xml";

                                if (File.Exists(xmlData2))
                                    json = json + "var buttonData=" + ThreeSingleClass.DeserializeThreeSingle02(xmlData2) + ";/*获取三测单数据（血压、输入量、排便、尿量、排出物中其他，体重、皮试、其他）*/";
                                else
                                    json += "var buttonData=[];";
                            }
                            
                        }
                    }
                }
                else
                {                   
                    // Empty savePath with isSaveToXml false fetches online without writing
                    // offline files.
                    json = ThreeSingleClass.GetThreeSingleByJson(PatientRuntimeInfo.PEntity.HospitalNumber, savePath: "", isSaveToXml: false);
                    // Only the first query is checked for "[]"; the button query result is
                    // appended unchecked.
                    if (json.Equals("[]"))
                    {
                        try
                        {
                            clickEvent.Handled = true;
                        }
                        catch
                        { }

                        AppCache.SetCache(_key, "");
                        return string.Empty;
                    }
                    else
                        json = json  + ";/**获取三测单数据（体温、脉搏、心律）*/";
                    json = json + "var buttonData=" + ThreeSingleClass.GetThreeSingleButtonByJson(PatientRuntimeInfo.PEntity.HospitalNumber, savePath: "", isSaveToXml: false) + ";/*获取三测单数据（血压、输入量、排便、尿量、排出物中其他，体重、皮试、其他）*/";
                }
                // Replaces the "-1" marker with the finished text, so later calls return it
                // without fetching.
                AppCache.SetCache(_key, json);
            }
            return json;
        }

        public override string GetTransitionContent()
        {
            return string.Empty;
        }

        public override ILog SetLogClass()
        {
            return _log;
        }

        /// <summary>
        /// Fetches both datasets from the ASP MVC server and joins them in the same layout that
        /// LoadData builds. The refresh flag is passed to AspMvcServerUrl as 1 or 0. Neither result
        /// is checked for emptiness, so an empty record set is cached as script text.
        /// </summary>
        private string GetThreeSingleFromAsp(bool isReflush = false)
        {
            string url = "";
            string url02 = "";
            url = UrlDataQuery.AspMvcServerUrl("ThreeSingle", (isReflush == true) ? 1 : 0, "", "");
            url02 = UrlDataQuery.AspMvcServerUrl("ThreeSingle02", (isReflush == true) ? 1 : 0, "", "");
            string json = UrlDataQuery.QueryData(url, "");

            string HSingle02 = UrlDataQuery.QueryData(url02, "");
            json = json + ";/**获取三测单数据（体温、脉搏、心律）*/";
            json = json + "var buttonData=" + HSingle02 + ";/*获取三测单数据（血压、输入量、排便、尿量、排出物中其他，体重、皮试、其他）*/";

            return json;
        }
    }
}
