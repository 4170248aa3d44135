/*
 * Wraps the patient-sort and data-link web service calls for the signed-in doctor. Each method
 * gets a typed client from the inherited CreateWebService, fills a one-element request record
 * array (usually stamping SessionUser.FID as the doctor ID), sends it, and then either ignores the
 * reply or turns it into a list. Query methods return null both for an empty reply and for a
 * caught failure, and can first write the list to an XML file. Each ByJson companion turns that
 * list into a JSON string, or into an empty string when there is nothing. AddLink with status "0"
 * first starts a gather task and blocks, polling every three seconds, until that task reports code
 * 4.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_ADDPatientSorts;
using BraveTra.Engine.Ser_AddLink;
using BraveTra.Engine.Ser_DelLink;
using BraveTra.Engine.Ser_DelLink_All;
using BraveTra.Engine.Ser_DelPatientSorts;
using BraveTra.Engine.Ser_GatherData;
using BraveTra.Engine.Ser_GatherTaskStatus;
using BraveTra.Engine.Ser_GetALLPatients;
using BraveTra.Engine.Ser_LinkSearch;
using BraveTra.Engine.Ser_SearchLink;
using BraveTra.Engine.Ser_SearchPatientSort;
using BraveTra.Engine.Ser_UpdatePatientSort;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;


namespace BraveTra.Engine
{
    /// <summary>
    /// CreateWebService is called unqualified in a class that is not partial, so it comes from
    /// Commonality.
    /// </summary>
    public class LIB : Commonality
    {
        /// <summary>
        /// Shared by every outer catch block below, which log the message and stack trace instead
        /// of rethrowing.
        /// </summary>
        ILog _log = LogManager.GetLogger(typeof(LIB));

        /// <summary>
        /// 添加数据关联
        /// </summary>
        public void AddLink(string inStatus,string fsno, string fsortid,bool isReload = true, string savePath = "", bool isSaveToXml = false)
        {
            // Any exception from creating the client, starting the gather or sending the add
            // request is logged here, so callers never receive an exception from this method.
            try
            {
                // The client is created before the status check, so both branches send through the
                // same instance.
                PRO_OR_ADD_MANAGE_LINK serv = CreateWebService<PRO_OR_ADD_MANAGE_LINK>(MethodEnum.PRO_OR_ADD_MANAGE_LINK.ToString(), 0);
                // The service takes an array, but only one record is sent: one serial number
                // linked to one sort for the current doctor.
                var proRecord = new PRO_OR_ADD_MANAGE_LINK_RequestRecord[1];
                proRecord[0] = new PRO_OR_ADD_MANAGE_LINK_RequestRecord();
                proRecord[0].FIN_SNO = fsno;
                proRecord[0].FSORT_ID = fsortid;
                proRecord[0].FDOCTOR_ID = SessionUser.FID;

                // With status "0" the link is added only after a gather task for this serial
                // number finishes; any other value sends the add request straight away.
                if (inStatus == "0" || inStatus.Equals("0"))
                {
                    ////开始抓取数据
                    RuntimeInfo._IsGathreOver = false;
                    // The task ID returned here is stored in shared RuntimeInfo state rather than
                    // passed to the polling loop below.
                    GaterWebServiceClient gaterClient = new GaterWebServiceClient();
                    RuntimeInfo.GatherGuid = gaterClient.gatherTask(Setting.CommonSetting.Oganization, fsno);
                    // Loops until the first task reports finish code 4; there is no attempt limit,
                    // so the only other way out is an exception.
                    while (true)
                    {
                        // An exception while polling returns from AddLink at once, without logging
                        // and without sending the add request.
                        try
                        {
                            GATHER gather = new GATHER();
                            // Only the first record of the returned task list is inspected.
                            PROC_OR_GATHERTASK_ResponseRecord[] taskList = gather.GetTaskStatus();
                            if (taskList.Length > 0)
                            {
                                string code = taskList[0].FINISH_CODE;
                                if (!string.IsNullOrEmpty(code))
                                {
                                    // A code with exactly one colon keeps the part before it, so
                                    // "4:done" gives "4". Otherwise only the first character is
                                    // kept, so "41" also gives "4" and "3:a:b" gives "3". A null
                                    // or empty code is left as it is and never matches.
                                    string[] arryStatus = code.Split(':');
                                    if (arryStatus.Length == 2)
                                    {
                                        code = arryStatus[0];
                                    }
                                    else
                                        code = code[0].ToString();
                                }

                                // Only code 4 ends the wait; every other code, and an empty task
                                // list, leads to another sleep and poll.
                                if (code == "4")
                                {
                                    break;//已取到数据
                                }
                            }
                            // Blocks the calling thread for three seconds between polls.
                            System.Threading.Thread.Sleep(3000);
                        }
                        catch { return; }
                    }
                    // Sent only after the gather has reached code 4; the response is not examined.
                    var proRecord2 = new PRO_OR_ADD_MANAGE_LINK_Request(proRecord);
                    var response = serv.PRO_OR_ADD_MANAGE_LINK(proRecord2);
                }
                else
                {
                    // Same request as the gathered branch, sent without waiting for any gather.
                    var proRecord2 = new PRO_OR_ADD_MANAGE_LINK_Request(proRecord);
                    var response = serv.PRO_OR_ADD_MANAGE_LINK(proRecord2);
                }

            }
            catch (Exception ex)
            {
                _log.Error("Ser_AddLink.PRO_OR_ADD_MANAGE_LINK接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 创建病例分类
        /// </summary>
        public void AddPatientSort(string FSORT_NAME, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Sends one record with the new sort name and the current doctor ID; the reply is
                // not read and errors are only logged.
                PRO_OR_ADD_DOC_PATIENT_SORTS serv = CreateWebService<PRO_OR_ADD_DOC_PATIENT_SORTS>(MethodEnum.PRO_OR_ADD_DOC_PATIENT_SORTS.ToString(), 0);

                var proRecord = new PRO_OR_ADD_DOC_PATIENT_SORTS_RequestRecord[1];
                proRecord[0] = new PRO_OR_ADD_DOC_PATIENT_SORTS_RequestRecord();
                proRecord[0].FSORT_NAME = FSORT_NAME;
                proRecord[0].FDOCTOR_ID = SessionUser.FID;
                var proRecord2 = new PRO_OR_ADD_DOC_PATIENT_SORTS_Request(proRecord);
                var response = serv.PRO_OR_ADD_DOC_PATIENT_SORTS(proRecord2);
            }
            catch (Exception ex)
            {
                _log.Error("Ser_ADDPatientSorts.PRO_OR_ADD_DOC_PATIENT_SORTS接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 删除数据关联
        /// </summary>
        public void DelManagerLink(string FIN_SNO, string FSORT_ID, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Removes the link between one serial number and one sort for the current doctor;
                // failures are logged, not thrown.
                PRO_OR_DEL_MANAGE_LINK serv = CreateWebService<PRO_OR_DEL_MANAGE_LINK>(MethodEnum.PRO_OR_DEL_MANAGE_LINK.ToString(), 0);
                var proRecord = new PRO_OR_DEL_MANAGE_LINK_RequestRecord[1];
                proRecord[0] = new PRO_OR_DEL_MANAGE_LINK_RequestRecord();
                proRecord[0].FIN_SNO = FIN_SNO;
                proRecord[0].FSORT_ID = FSORT_ID;
                proRecord[0].FDOCTOR_ID = SessionUser.FID;
                var proRecord2 = new PRO_OR_DEL_MANAGE_LINK_Request(proRecord);
                var response = serv.PRO_OR_DEL_MANAGE_LINK(proRecord2);
            }
            catch (Exception ex)
            {
                _log.Error("Ser_DelLink.PRO_OR_DEL_MANAGE_LINK接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 删除全部资料的所有与病例明细分类的关联
        /// </summary>
        public void DelManagerLink_All(string FIN_SNO, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_DEL_MANAGE_LINK_ALL serv = CreateWebService<PROC_OR_DEL_MANAGE_LINK_ALL>(MethodEnum.PROC_OR_DEL_MANAGE_LINK_ALL.ToString(), 0);
                // Unlike DelManagerLink, no sort ID is set; only the serial number and the current
                // doctor ID are sent.
                var proRecord = new PROC_OR_DEL_MANAGE_LINK_ALL_RequestRecord[1];
                proRecord[0] = new PROC_OR_DEL_MANAGE_LINK_ALL_RequestRecord();
                proRecord[0].FIN_SNO = FIN_SNO;
                proRecord[0].FDOCTOR_ID = SessionUser.FID;
                var proRecord2 = new PROC_OR_DEL_MANAGE_LINK_ALL_Request(proRecord);
                var response = serv.PROC_OR_DEL_MANAGE_LINK_ALL(proRecord2);
            }
            catch (Exception ex)
            {
                _log.Error("Ser_DelLink_All.PROC_OR_DEL_MANAGE_LINK_ALL 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 返回所有病人基本信息
        /// </summary>
        public List<PRO_OR_GET_ALL_PATIENTS_ResponseRecord> GetALLPatients(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PRO_OR_GET_ALL_PATIENTS serv = CreateWebService<PRO_OR_GET_ALL_PATIENTS>(MethodEnum.PRO_OR_GET_ALL_PATIENTS.ToString(), 0);

                var proRecord = new PRO_OR_GET_ALL_PATIENTS_RequestRecord[1];
                proRecord[0] = new PRO_OR_GET_ALL_PATIENTS_RequestRecord();
                // The patient list is requested per doctor, with DOCTOR_ID taken from the current
                // session user.
                proRecord[0].DOCTOR_ID = SessionUser.FID;
                var proRecord2 = new PRO_OR_GET_ALL_PATIENTS_Request(proRecord);
                var response = serv.PRO_OR_GET_ALL_PATIENTS(proRecord2);

                // A null or empty reply falls through to the null return, the same result as an
                // exception, so callers cannot tell the two apart.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var dataTemp = response.response.ToList();
                    // When asked, the list is written to savePath as XML before it is returned; an
                    // exception there is caught below and the method returns null.
                    if (isSaveToXml)
                    {
                        XmlSerialize serialize = new XmlSerialize();
                        serialize.SerializeToXml<List<PRO_OR_GET_ALL_PATIENTS_ResponseRecord>>(dataTemp, savePath, true);
                    }

                    return dataTemp;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetALLPatients.PRO_OR_GET_ALL_PATIENTS  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }


        /// <summary>
        /// Returns the patient list as JSON, or an empty string when GetALLPatients gives null or
        /// an empty list; the XML arguments are passed through unchanged.
        /// </summary>
        public string GetALLPatientsByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<PRO_OR_GET_ALL_PATIENTS_ResponseRecord> temp = GetALLPatients(savePath, isSaveToXml);
            if (temp != null && temp.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(temp);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 数据关联查询
        /// </summary>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        public List<PRO_OR_MANAGE_SERACH_DATE_ResponseRecord> LinkSearch(string beginDate, string endDate, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The two date strings are sent as given, without parsing; no doctor ID is set,
                // unlike most calls in this class.
                PRO_OR_MANAGE_SERACH_DATE serv = CreateWebService<PRO_OR_MANAGE_SERACH_DATE>(MethodEnum.PRO_OR_MANAGE_SERACH_DATE.ToString(), 0);
                var proRecord = new PRO_OR_MANAGE_SERACH_DATE_RequestRecord[1];
                proRecord[0] = new PRO_OR_MANAGE_SERACH_DATE_RequestRecord();
                proRecord[0].BEGIN_DATE = beginDate;
                proRecord[0].END_DATE = endDate;

                var proRecord2 = new PRO_OR_MANAGE_SERACH_DATE_Request(proRecord);
                var response = serv.PRO_OR_MANAGE_SERACH_DATE(proRecord2);

                // Same pattern as GetALLPatients: a non-empty reply becomes a list and can be
                // saved as XML, and anything else ends in null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var dataTemp = response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize serialize = new XmlSerialize();
                        serialize.SerializeToXml<List<PRO_OR_MANAGE_SERACH_DATE_ResponseRecord>>(dataTemp, savePath, true);
                    }

                    return dataTemp;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_LinkSearch.PRO_OR_MANAGE_SERACH_DATE 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of LinkSearch, with an empty string for a null or empty result.
        /// </summary>
        public string LinkSearchByJson(string beginDate, string endDate, string savePath = "", bool isSaveToXml = false)
        {
            List<PRO_OR_MANAGE_SERACH_DATE_ResponseRecord> temp = LinkSearch(beginDate, endDate, savePath, isSaveToXml);
            if (temp != null && temp.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(temp);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 获取数据关联信息
        /// </summary>
        public List<PRO_OR_SER_MANAGER_LINK_ResponseRecord> SearchLinkBySno(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The single request record is sent with no fields set, so the query carries
                // neither a serial number nor a doctor ID.
                PRO_OR_SER_MANAGER_LINK serv = CreateWebService<PRO_OR_SER_MANAGER_LINK>(MethodEnum.PRO_OR_SER_MANAGER_LINK.ToString(), 0);

                var proRecords = new[] { new PRO_OR_SER_MANAGER_LINK_RequestRecord() };
                var proRecord = new PRO_OR_SER_MANAGER_LINK_Request(proRecords);
                var response = serv.PRO_OR_SER_MANAGER_LINK(proRecord);
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var dataTemp = response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize serialize = new XmlSerialize();
                        serialize.SerializeToXml<List<PRO_OR_SER_MANAGER_LINK_ResponseRecord>>(dataTemp, savePath, true);
                    }
                    return dataTemp;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_SearchLink.PRO_OR_SER_MANAGER_LINK  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of SearchLinkBySno, with an empty string for a null or empty result.
        /// </summary>
        public string SearchLinkBySnoByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<PRO_OR_SER_MANAGER_LINK_ResponseRecord> temp = SearchLinkBySno(savePath, isSaveToXml);
            if (temp != null && temp.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(temp);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 删除病例资料
        /// </summary>
        /// <param name="fsortid">病例资料ID</param>
        public void DelPatientSorts(string fsortid)
        {
            // Has no try/catch, unlike the other methods here, so a service or network exception
            // reaches the caller.
            PRO_OR_DEL_DOC_PATIENT_SORTS serv = CreateWebService<PRO_OR_DEL_DOC_PATIENT_SORTS>(MethodEnum.PRO_OR_DEL_DOC_PATIENT_SORTS.ToString(), 0);

            var proRecords = new[] { new PRO_OR_DEL_DOC_PATIENT_SORTS_RequestRecord() };
            proRecords[0].FDOCTOR_ID = SessionUser.FID;
            proRecords[0].FSORT_ID = fsortid;

            var proRecord = new PRO_OR_DEL_DOC_PATIENT_SORTS_Request(proRecords);
            var response = serv.PRO_OR_DEL_DOC_PATIENT_SORTS(proRecord);
        }

        /// <summary>
        /// 获取所有病例资料
        /// </summary>
        public List<PRO_OR_QUERY_DOC_PATIENT_SORTS_ResponseRecord> SearchPatientSort(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Lists the sorts belonging to the current doctor; an empty reply or a caught
                // error yields null.
                PRO_OR_QUERY_DOC_PATIENT_SORTS serv = CreateWebService<PRO_OR_QUERY_DOC_PATIENT_SORTS>(MethodEnum.PRO_OR_QUERY_DOC_PATIENT_SORTS.ToString(), 0);

                var proRecords = new[] { new PRO_OR_QUERY_DOC_PATIENT_SORTS_RequestRecord() };
                proRecords[0].FDOCTOR_ID = SessionUser.FID;
                var proRecord = new PRO_OR_QUERY_DOC_PATIENT_SORTS_Request(proRecords);

                var response = serv.PRO_OR_QUERY_DOC_PATIENT_SORTS(proRecord);
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var dataTemp = response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize serialize = new XmlSerialize();
                        serialize.SerializeToXml<List<PRO_OR_QUERY_DOC_PATIENT_SORTS_ResponseRecord>>(dataTemp, savePath, true);
                    }
                    return dataTemp;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_SearchPatientSort.PRO_OR_QUERY_DOC_PATIENT_SORTS 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of SearchPatientSort, with an empty string for a null or empty result.
        /// </summary>
        public string SearchPatientSortByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<PRO_OR_QUERY_DOC_PATIENT_SORTS_ResponseRecord> temp = SearchPatientSort(savePath, isSaveToXml);
            if (temp != null && temp.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(temp);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 修改病例资料
        /// </summary>
        /// <param name="sortId">病例资料ID</param>
        /// <param name="sortName">病例资料名字</param>
        public void UpdatePatientSort(string sortId, string sortName, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Sends the sort ID, its new name and the doctor ID in one record; the reply is
                // not read and errors are only logged.
                PRO_OR_UPDATE_DOC_PATIENT_SORTS serv = CreateWebService<PRO_OR_UPDATE_DOC_PATIENT_SORTS>(MethodEnum.PRO_OR_UPDATE_DOC_PATIENT_SORTS.ToString(), 0);

                var proRecords = new[]{
                new PRO_OR_UPDATE_DOC_PATIENT_SORTS_RequestRecord()
                };
                proRecords[0].FDOCTOR_ID = SessionUser.FID;
                proRecords[0].FSORT_ID = sortId;
                proRecords[0].FSORT_NAME = sortName;
                var proRecord = new PRO_OR_UPDATE_DOC_PATIENT_SORTS_Request(proRecords);
                var response = serv.PRO_OR_UPDATE_DOC_PATIENT_SORTS(proRecord);
            }
            catch (Exception ex)
            {
                _log.Error("Ser_UpdatePatientSort.PRO_OR_UPDATE_DOC_PATIENT_SORTS  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

    }
}
