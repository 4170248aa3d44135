/*
 * Fetches a patient's full set of electronic medical record entries and turns them into one string
 * of JavaScript variable declarations. GetALLData chooses a source from the runtime flags: a
 * response passed in as rp, the offline XML file, the file at savePath, the MVC server through
 * GetEmrFromAsp, or the web service through GetAllEMRData. When it fetches the data itself, it
 * caches the response under SNO plus "EMR". It then groups the records by CDATYPE into a fixed set
 * of keys, and SwitchItem appends one "var name=[...];" statement per key, optionally caching some
 * statements under "EMR_" plus the key.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_EMR_GetALL;
using BraveTra.Engine.Ser_EMR_OUT;
using BraveTra.Engine.WebService.Out;
using System;
using System.Collections.Generic;
using System.IO;
namespace BraveTra.Engine
{
    /// <summary>
    /// Derives from Commonality, which supplies the CreateWebService call that GetAllEMRData uses
    /// to build its web service client.
    /// </summary>
    public class GetEMRData : Commonality
    {
        /// <summary>
        /// GetALLData uses this logger to write the assembled script at Debug level when isLog is
        /// true, and any caught exception at Error level.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(GetEMRData));

        /// <summary>
        /// 从webservice取电子病历全部数据
        /// </summary>
        public string GetALLData(string SNO = null,bool isLog=true,bool isCache=false,string savePath="",bool isSave=true,bool isReflush=false,proc_emr_get_all_Response rp=null)
        {
            // Every failure inside, including a failed fetch or a parse error, ends in the catch
            // below, so the caller gets string.Empty instead of an exception.
            try
            {
                // Every recognised CDATYPE is registered up front with a null list. A null entry
                // is later written out as "[]", so each key still yields a variable when no record
                // of that type arrives. A key added here also needs a matching case in SwitchItem,
                // or it produces no output.
                Dictionary<string, List<proc_emr_get_all_ResponseRecord>> emrLists = new Dictionary<string, List<proc_emr_get_all_ResponseRecord>>();
                emrLists.Add("3013001", null);
                emrLists.Add("3013003", null);
                emrLists.Add("3013004", null);
                emrLists.Add("30131001", null);
                emrLists.Add("30131002", null);
                emrLists.Add("3013101", null);
                emrLists.Add("3013102", null);
                emrLists.Add("3013103", null);
                emrLists.Add("3013104", null);
                emrLists.Add("3013105", null);
                emrLists.Add("3013106", null);
                emrLists.Add("3013107", null);
                emrLists.Add("3013108", null);
                emrLists.Add("3013109", null);
                emrLists.Add("3013110", null);
                emrLists.Add("3013111", null);
                emrLists.Add("3013112", null);
                emrLists.Add("3013113", null);
                emrLists.Add("3013114", null);
                emrLists.Add("3013115", null);
                emrLists.Add("3013201", null);
                emrLists.Add("3013301", null);
                emrLists.Add("3013401", null);
                emrLists.Add("3013501", null);
                emrLists.Add("3013601", null);
                emrLists.Add("3013701", null);
                emrLists.Add("3013702", null);
                emrLists.Add("3013801", null);
                emrLists.Add("3013901", null);
                emrLists.Add("3014001", null);
    
           
                proc_emr_get_all_Response responseData = null;
                // When the caller supplies rp, every fetch below is skipped and no cache entry is
                // written. Otherwise the source depends on IsOutPatient, onLineStyle,
                // IsConnectToNetwork and isReflush, in that order.
                if (rp == null)
                {
                    //封面 入院记录 医嘱 会诊讨论病历 病程记录 手术记录 其他病历材料
                     string filePath;
                    //是离线状态 离线数据
                    if (PatientRuntimeInfo.IsOutPatient)
                    {
                        //离线状态 一直取的本地数据
                        if (!RuntimeInfo.onLineStyle)
                        {
                             // If this file does not exist, responseData stays null and the method
                             // ends by returning string.Empty.
                             filePath = PathInfo.OfflineDataPath + "\\EMR\\AllEMRData.xml";
                             if (File.Exists(filePath))
                             {
                                 responseData = new XmlSerialize().DeserializeToModel<proc_emr_get_all_Response>(filePath, true);

                             }
                        //在线状态、缓存的取数据
                        }else
                        {
                            // The MVC server is used only when it reports ready and offline
                            // viewing is not requested; otherwise the web service is called
                            // directly.
                            if (UrlDataQuery.aspMvcServerReady && !RuntimeInfo.viewOfflineData)
                            {
                                // GetEmrFromAsp(false) sends 0 as the refresh argument, and the
                                // JSON text it returns is parsed straight into the response type.
                                responseData = JavaScriptConvert.DeserializeObject<proc_emr_get_all_Response>(GetEmrFromAsp(false));
                            }
                            else
	                        {
                                responseData=GetAllEMRData(SNO);
	                        }
                        }	
                    }
                    //已联网的实时诊疗获取数据
                    else if (ConnectInfo.IsConnectToNetwork&&isReflush)
                    {
                        // Reached only for patients who are not out-patients, when the network is
                        // connected and isReflush is true. GetEmrFromAsp(true) sends 1 as the
                        // refresh argument.
                        if (UrlDataQuery.aspMvcServerReady && !RuntimeInfo.viewOfflineData)
                        {
                            responseData = JavaScriptConvert.DeserializeObject<proc_emr_get_all_Response>(GetEmrFromAsp(true));
                        }else
	                    {
                            //从webservice获取全部电子病历数据
                            responseData = GetAllEMRData(SNO);
                            // The web service result is written to savePath as XML only when
                            // saving is requested, a path is given, and at least one record came
                            // back.
                            if (isSave&&!string.IsNullOrEmpty(savePath) && responseData != null && responseData.response.Length > 0)
                            {
                                new XmlSerialize().SerializeToXml(responseData, savePath, true);
                                if (!isReflush)  return string.Empty;
                            }
	                    }

                        //网络没有链接获取数据
                    }else
                    {
                        // Reached when not connected or when isReflush is false. With onLineStyle
                        // false, the MVC server or the offline XML file is used. With it true, the
                        // data saved earlier at savePath is read back.
                        if (!RuntimeInfo.onLineStyle)
                        {
                            if (UrlDataQuery.aspMvcServerReady && !RuntimeInfo.viewOfflineData)
                            {
                                responseData = JavaScriptConvert.DeserializeObject<proc_emr_get_all_Response>(GetEmrFromAsp(false));
                            }else
	                        {
                                //离线状态 一直取的本地数据
                                string parentPath = PathInfo.OfflineDataPath + "\\EMR\\AllEMRData.xml";
                                if (File.Exists(parentPath))
                                {
                                    // Uses the same offline file as the out-patient branch, so
                                    // both branches read one shared local copy.
                                    responseData = new XmlSerialize().DeserializeToModel<proc_emr_get_all_Response>(parentPath, true);
                                }
	                        }
	                       
                            

                        }else
                        {
                            //在线状态、缓存的取数据
                             responseData= new XmlSerialize().DeserializeToModel<proc_emr_get_all_Response>(savePath, true);
                        }

                    }
                    //是否取缓存
                    AppCache.SetCache(SNO + "EMR", responseData);
                }else
                    responseData=rp;

                // Only a non-null response with at least one record produces a script. An empty
                // response falls through to return string.Empty.
                if (responseData != null && responseData.response.Length > 0)
                {
            
                    // Holds the script as it grows; each call to SwitchItem returns the previous
                    // text with one more statement appended.
                    string reData = string.Empty;
                    foreach (proc_emr_get_all_ResponseRecord record in responseData.response)
                    {
                        // Records whose CDATYPE is not one of the keys added above are skipped,
                        // because no script variable exists for them.
                        if (record.CDATYPE == null || !emrLists.ContainsKey(record.CDATYPE))
                            continue;
                        // A list is created only when the first record of its type arrives, so
                        // types with no records keep the null that becomes "[]".
                        if (emrLists[record.CDATYPE] == null)
                            emrLists[record.CDATYPE] = new List<proc_emr_get_all_ResponseRecord>();
                        emrLists[record.CDATYPE].Add(record);
                    }
                    if (emrLists.Keys.Count > 0)
                    {
                        foreach (string key in emrLists.Keys)
                        {
                            // For example, two records of type "3013101" are serialised as a
                            // two-element JSON array, and " var couseInfo=[...];" is appended. A
                            // key with no records appends, for example, " var inRecordFor24=[];".
                            reData = SwitchItem(reData, null == emrLists[key] ? "[]" : JavaScriptConvert.SerializeObject(emrLists[key]), key,isCache,SNO);
                        }
                    }
                    // Logs the whole script, which includes every record's serialised content.
                    if(isLog)  _log.Debug("电子病历数据：" + reData);
                    return reData;
                }
            }
            catch (Exception ex)
            {
                // After logging, control reaches the final return, so callers receive the same
                // empty string for a failure as for a response with no data.
                _log.Error(ex.Message + "\n" + ex.StackTrace);
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the raw response for one patient from the web service. For out-patients,
        /// OutWebservice returns a different response type. It is converted by serialising it to
        /// JSON and reading that back as proc_emr_get_all_Response, so only properties with
        /// matching names carry over. A null out-patient response is returned as null.
        /// </summary>
        public proc_emr_get_all_Response GetAllEMRData(string SNO)
        {
            if (PatientRuntimeInfo.IsOutPatient)
            {
                
                proc_emr_get_all_out_Response response = new OutWebservice().EMRGetAll_Out(SNO);
                if (null != response)
                {
                    var json = JavaScriptConvert.SerializeObject(response);
                    return JavaScriptConvert.DeserializeObject<proc_emr_get_all_Response>(json);
                }
                else
                    return null;
            }
            else
            {
                // Builds the in-patient web service client through the base class helper,
                // identified by the service name.
                BraveTra.Engine.Ser_EMR_GetALL.proc_emr_get_all _client = CreateWebService<BraveTra.Engine.Ser_EMR_GetALL.proc_emr_get_all>("proc_emr_get_all", 0);
                proc_emr_get_all_RequestRecord[] records = new proc_emr_get_all_RequestRecord[1];
                records[0] = new proc_emr_get_all_RequestRecord();
                // A null or empty SNO falls back to the current patient's hospital number, so the
                // request always names a patient.
                if (!string.IsNullOrEmpty(SNO))
                {
                    records[0].FACT_SNO = SNO;
                }
                else
                {
                    records[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                }
                // The request carries exactly one record, holding only FACT_SNO.
                proc_emr_get_all_Request request = new proc_emr_get_all_Request(records);
                // The call is synchronous. Any exception it throws is not caught here and reaches
                // the catch in GetALLData.
                proc_emr_get_all_Response response = _client.proc_emr_get_all(request);
                return response;
            }
        }
        /// <summary>
        /// Appends " var name=tempData;" to reData, using the variable name tied to key, and
        /// returns the new string. An unrecognised key returns reData unchanged. For instance,
        /// reData "" with key "3013105" and tempData "[]" returns " var shift=[];".
        /// </summary>
        private string SwitchItem(string reData, string tempData, string key,bool isCache,string SNO)
        {
            switch (key)
            {
               
                case ("3013001"):
                    // Only four keys are cached: 3013001, 3013101, 3013102 and 3013103. Each is
                    // stored under "EMR_" plus the key, without the trailing semicolon, for
                    // example "var inRecord=[...]". The cache key does not include SNO, so each
                    // call with isCache set replaces the previous entry.
                    if(isCache) AppCache.SetCache("EMR_" + key, string.Format("var inRecord={0}", tempData));
                    reData = string.Format("{0} var inRecord={1};", reData, tempData);
                    break;
                case ("3013003"):
                    reData = string.Format("{0} var inRecordFor24={1};", reData, tempData);
                    break;
                case ("3013004"):
                    reData = string.Format("{0} var inRecordFor24Death={1};", reData, tempData);
                    break;
                case ("30131001"):
                    reData = string.Format("{0} var nurseGeneral={1};", reData, tempData);
                    break;
                case ("30131002"):
                    reData = string.Format("{0} var nurseICU={1};", reData, tempData);
                    break;
                case ("3013101"):
                    if (isCache) AppCache.SetCache("EMR_" + key, string.Format("var couseInfo={0}", tempData));
                    reData = string.Format("{0} var couseInfo={1};", reData, tempData);
                    break;
                case ("3013102"):
                    if(isCache)  AppCache.SetCache("EMR_" + key, string.Format("var courseGeneral={0}", tempData));
                    reData = string.Format("{0} var courseGeneral={1};", reData, tempData);
                    break;
                case ("3013103"):
                    if (isCache) AppCache.SetCache("EMR_" + key, string.Format("var doctorRound={0}", tempData));
                    reData = string.Format("{0} var doctorRound={1};", reData, tempData);
                    break;
                case ("3013104"):
                    reData = string.Format("{0} var discussCases={1};", reData, tempData);
                    break;
                case ("3013105"):
                    reData = string.Format("{0} var shift={1};", reData, tempData);
                    break;
                case ("3013106"):
                    reData = string.Format("{0} var transfer={1};", reData, tempData); ;
                    break;
                case ("3013107"):
                    reData = string.Format("{0} var summary={1};", reData, tempData);
                    break;
                case ("3013108"):
                    reData = string.Format("{0} var operAgreement={1};", reData, tempData);
                    break;
                case ("3013109"):
                    reData = string.Format("{0} var hzRecord={1};", reData, tempData);
                    break;
                case ("3013110"):
                    reData = string.Format("{0} var summaryPreoper={1};", reData, tempData);
                    break;
                case ("3013111"):
                    reData = string.Format("{0} var discussPreoper={1};", reData, tempData);
                    break;
                case ("3013112"):
                    reData = string.Format("{0} var anesthesia={1};", reData, tempData);
                    break;
                case ("3013113"):
                    reData = string.Format("{0} var operation={1};", reData, tempData);
                    break;
                case ("3013114"):
                    reData = string.Format("{0} var operNurse={1};", reData, tempData);
                    break;
                case ("3013115"):
                    reData = string.Format("{0} var courseAfterOper={1};", reData, tempData);
                    break;
                case ("3013201"):
                    reData = string.Format("{0} var informedConsent={1};", reData, tempData);
                    break;
                case ("3013301"):
                    reData = string.Format("{0} var examAgreement={1};", reData, tempData);
                    break;
                case ("3013401"):
                    reData = string.Format("{0} var discharge={1};", reData, tempData);
                    break;
                case ("3013501"):
                    reData = string.Format("{0} var death={1};", reData, tempData);
                    break;
                case ("3013601"):
                    reData = string.Format("{0} var deathDiscuss={1};", reData, tempData);
                    break;
                case ("3013701"):
                    reData = string.Format("{0} var temOrder={1};", reData, tempData);
                    break;
                case ("3013702"):
                    reData = string.Format("{0} var standOrder={1};", reData, tempData);
                    break;
                case ("3013801"):
                    reData = string.Format("{0} var examSheet={1};", reData, tempData);
                    break;
                case ("3013901"):
                    reData = string.Format("{0} var twRecord={1};", reData, tempData);
                    break;
                case ("3014001"):
                    reData = string.Format("{0} var qlzqRecord={1};", reData, tempData);
                    break;
                // Every key that GetALLData registers has its own case, so those keys never reach
                // this branch.
                default:
                    break;
            }
            return reData;
        }
        /// <summary>
        /// 从MVC获取电子病历数据
        /// </summary>
        public string GetEmrFromAsp(bool isReflush = false)
        {
            string url;
         
            // The URL is built from the "EMR" data name, a refresh flag of 1 or 0 taken from
            // isReflush, and two empty strings.
            url = UrlDataQuery.AspMvcServerUrl("EMR", isReflush ? 1 : 0, "", "");
            // Returns the server's JSON text unparsed; the callers in GetALLData deserialise it
            // into proc_emr_get_all_Response.
            string jsonData = UrlDataQuery.QueryData(url, "");
            return jsonData;
        }
    }
}
