/*
 * Fetches inpatient record lists from a set of web-service procedures, with one public method per
 * procedure and a ByJson twin for each. Every list method gets a typed proxy from the inherited
 * CreateWebService and sends a one-element request array keyed by the caller's serial number. A
 * non-empty reply array becomes a List, which can first be written out through XmlSerialize. Any
 * exception on that path is logged through the shared _log and turned into a null return. Each
 * ByJson method calls its list twin and serializes the result with Newtonsoft's JavaScriptConvert,
 * mapping null to string.Empty. The methods keep no state between calls, so they can be called in
 * any order.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_EMR_GetALL;
using BraveTra.Engine.Ser_EMRGetAnesthesia;
using BraveTra.Engine.Ser_EMRGetCourseAfterOper;
using BraveTra.Engine.Ser_EMRGetCourseGeneral;
using BraveTra.Engine.Ser_EMRGetDeath;
using BraveTra.Engine.Ser_EMRGetDeathDiscuss;
using BraveTra.Engine.Ser_EMRGetDischarge;
using BraveTra.Engine.Ser_EMRGetDiscussCases;
using BraveTra.Engine.Ser_EMRGetDiscussPreoper;
using BraveTra.Engine.Ser_EMRGetDoctorRound;
using BraveTra.Engine.Ser_EMRGetExamAgreement;
using BraveTra.Engine.Ser_EMRGetExamSheet;
using BraveTra.Engine.Ser_EMRGetInRecord;
using BraveTra.Engine.Ser_EMRGetInRecord24Death;
using BraveTra.Engine.Ser_EMRGetInRecordFor24;
using BraveTra.Engine.Ser_EMRGetNurseGeneral;
using BraveTra.Engine.Ser_EMRGetNurseICU;
using BraveTra.Engine.Ser_EMRGetOperAgreement;
using BraveTra.Engine.Ser_EMRGetOperation;
using BraveTra.Engine.Ser_EMRGetOperNurse;
using BraveTra.Engine.Ser_EMRGetSave;
using BraveTra.Engine.Ser_EMRGetShift;
using BraveTra.Engine.Ser_EMRGetStandOrder;
using BraveTra.Engine.Ser_EMRGetSummary;
using BraveTra.Engine.Ser_EMRGetSummaryPreoper;
using BraveTra.Engine.Ser_EMRGetTemOrder;
using BraveTra.Engine.Ser_EMRGetTransfer;
using BraveTra.Engine.Ser_GetCourse;
using BraveTra.Engine.Ser_GetZYORInfo;
using System;
using System.Collections.Generic;
using System.Linq;
namespace BraveTra.Engine
{
    /// <summary>
    /// Every fetch method here relies on CreateWebService, inherited from Commonality, for a typed
    /// proxy per procedure. The procedure name is passed as a string that matches the generic type
    /// name letter for letter, so the two must be changed together.
    /// </summary>
    public class EMRService:Commonality
    {
        /// <summary>
        /// Each EMRService instance has one logger, named after the EMRService type, and log4net
        /// returns the same logger for the same name. Every catch block below writes to it at Error
        /// level.
        /// </summary>
        log4net.ILog _log = log4net.LogManager.GetLogger(typeof(EMRService));
        /// <summary>
        /// 获取当前住院全病程记录信息
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public List<proc_emr_get_all_ResponseRecord> EMRGetAll(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Everything from creating the proxy to the optional XML write is inside this try. A
            // failure at any step, including the save, ends in the log entry below and a null
            // return, and no exception reaches the caller.
            try
            {
                // Gets the proxy for proc_emr_get_all. The string argument equals the generic type
                // name, as it does in every method of this class, and the second argument is 0
                // everywhere.
                var servicer = CreateWebService<proc_emr_get_all>("proc_emr_get_all", 0);
                // The request always holds exactly one record, so each call asks about one serial
                // number.
                proc_emr_get_all_RequestRecord[] records = new proc_emr_get_all_RequestRecord[1];
                records[0] = new proc_emr_get_all_RequestRecord();
                // sno is copied into FACT_SNO unchanged, with no trim or null check here. An empty
                // or null value is sent as it is, and the service's answer to it decides the
                // outcome.
                records[0].FACT_SNO = sno;
                proc_emr_get_all_Request request = new proc_emr_get_all_Request(records);
                // Synchronous call: it blocks until the service replies or throws, and a throw
                // goes to the catch below.
                var response = servicer.proc_emr_get_all(request);
                // Three guards are checked in order: no reply object, no record array, or a
                // zero-length array. Each one skips to the null return, so an empty reply is
                // reported as null, not as an empty list.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    // Copies the reply array into a new List in the same order. For example, a
                    // reply of three records gives a list with Count 3.
                    var list = response.response.ToList();
                    // The save runs before the return, so when isSaveToXml is true the caller gets
                    // the list only after the write has finished. If the write throws, the fetched
                    // records are dropped and the method returns null.
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // savePath is passed on without a check; with the default empty string it
                        // is still passed whenever saving is requested.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    // Reached only when there is at least one record, so a non-null result from
                    // this method always has Count of at least 1.
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log entry holds the proxy namespace and procedure name, then the exception
                // message, a CRLF and the stack trace. That lets each entry be traced back to the
                // failing call.
                _log.Error("Ser_EMR_GetALL.proc_emr_get_all接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            // One return serves both the failure case and the no-records case, so the return value
            // alone cannot tell them apart; the log can.
            return null;
        }

        /// <summary>
        /// 获取当前住院全病程记录信息（Json）
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetAllByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Passes savePath and isSaveToXml straight through, so with saving turned on the JSON
            // call also writes the XML file.
            var result = EMRGetAll(sno, savePath, isSaveToXml);
            // A null from EMRGetAll, whether from a caught error or an empty reply, ends in
            // string.Empty.
            if (result != null && result.Count > 0)
            {
                // SerializeObject turns the list into a JSON array with one object per record, so
                // two records give an array of two objects. This call has no try around it, so a
                // serialization exception reaches the caller.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者麻醉评估与计划
        /// </summary>
        public List<proc_emr_get_anesthesia_ResponseRecord> EMRGetAnesthesia(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern as EMRGetAll, here against proc_emr_get_anesthesia; any exception
            // inside leads to a log entry and a null return.
            try
            {
                var servicer = CreateWebService<proc_emr_get_anesthesia>("proc_emr_get_anesthesia", 0);
                proc_emr_get_anesthesia_RequestRecord[] records = new proc_emr_get_anesthesia_RequestRecord[1];
                records[0] = new proc_emr_get_anesthesia_RequestRecord();
                // The serial number goes into FACT_SNO of the single request record.
                records[0].FACT_SNO = sno;
                proc_emr_get_anesthesia_Request request = new proc_emr_get_anesthesia_Request(records);
                var response = servicer.proc_emr_get_anesthesia(request);
                // A null reply, a null array and a zero-length array all fall through to null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Written before the return; if the write throws, the catch drops the
                        // fetched records.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix Ser_EMRGetAnesthesia.proc_emr_get_anesthesia marks which
                // procedure failed.
                _log.Error("Ser_EMRGetAnesthesia.proc_emr_get_anesthesia接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者麻醉评估与计划
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetAnesthesiaByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // The save flags are forwarded, so the XML file is written here as well when
            // requested.
            var result = EMRGetAnesthesia(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Gives a JSON array of the anesthesia records; an empty string means either no
                // records or a logged failure.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者手术后病程记录
        /// </summary>
        public List<proc_emr_get_course_after_oper_ResponseRecord> EMRGetCourseAfterOper(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Fetches from proc_emr_get_course_after_oper in the same way; the whole call,
            // including the save, is guarded by this try.
            try
            {
                // The procedure name string matches the proxy type name exactly.
                var servicer = CreateWebService<proc_emr_get_course_after_oper>("proc_emr_get_course_after_oper", 0);
                proc_emr_get_course_after_oper_RequestRecord[] records = new proc_emr_get_course_after_oper_RequestRecord[1];
                records[0] = new proc_emr_get_course_after_oper_RequestRecord();
                // One request record, keyed by FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_course_after_oper_Request request = new proc_emr_get_course_after_oper_Request(records);
                var response = servicer.proc_emr_get_course_after_oper(request);
                // An empty or missing reply leads to null, not to an empty list.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The XML write finishes before the list is returned.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log names Ser_EMRGetCourseAfterOper and the procedure before the message and
                // stack trace.
                _log.Error("Ser_EMRGetCourseAfterOper.proc_emr_get_course_after_oper接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者手术后病程记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetCourseAfterOperByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Delegates to EMRGetCourseAfterOper with the same arguments, including the save
            // flags.
            var result = EMRGetCourseAfterOper(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The records become a JSON array, one object per record, in reply order.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者一般病程记录
        /// </summary>
        public List<proc_emr_get_course_general_ResponseRecord> EMRGetCourseGeneral(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_course_general, a separate procedure from
            // the one EMRGetCourse calls.
            try
            {
                var servicer = CreateWebService<proc_emr_get_course_general>("proc_emr_get_course_general", 0);
                proc_emr_get_course_general_RequestRecord[] records = new proc_emr_get_course_general_RequestRecord[1];
                records[0] = new proc_emr_get_course_general_RequestRecord();
                // sno is sent unchanged in the single request record.
                records[0].FACT_SNO = sno;
                proc_emr_get_course_general_Request request = new proc_emr_get_course_general_Request(records);
                var response = servicer.proc_emr_get_course_general(request);
                // Only a reply with at least one record gets past this check.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The save happens inside the try, so a failed write is logged and turns
                        // the result into null.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log entry is prefixed with
                // Ser_EMRGetCourseGeneral.proc_emr_get_course_general.
                _log.Error("Ser_EMRGetCourseGeneral.proc_emr_get_course_general接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者一般病程记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetCourseGeneralByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards all three arguments, so saving can be triggered from the JSON path too.
            var result = EMRGetCourseGeneral(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Serializes the non-empty list; null from the fetch ends in string.Empty.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 獲取當前住院患者死亡記錄
        /// </summary>
        public List<proc_emr_get_death_ResponseRecord> EMRGetDeath(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_death.
            try
            {
                var servicer = CreateWebService<proc_emr_get_death>("proc_emr_get_death", 0);
                proc_emr_get_death_RequestRecord[] records = new proc_emr_get_death_RequestRecord[1];
                records[0] = new proc_emr_get_death_RequestRecord();
                // A single request record carrying the serial number in FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_death_Request request = new proc_emr_get_death_Request(records);
                var response = servicer.proc_emr_get_death(request);
                // A reply with no records goes to the null return below.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The XML output is written before the records are handed back.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix Ser_EMRGetDeath.proc_emr_get_death points to this procedure.
                _log.Error("Ser_EMRGetDeath.proc_emr_get_death接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 獲取當前住院患者死亡記錄
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetDeathByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Calls EMRGetDeath, so any XML side effect happens before the JSON is built.
            var result = EMRGetDeath(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // One JSON object per death record, in the order the reply listed them.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 獲取當前住院患者死亡病例討論記錄
        /// </summary>
        public List<proc_emr_get_death_discuss_ResponseRecord> EMRGetDeathDiscuss(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_death_discuss.
            try
            {
                var servicer = CreateWebService<proc_emr_get_death_discuss>("proc_emr_get_death_discuss", 0);
                proc_emr_get_death_discuss_RequestRecord[] records = new proc_emr_get_death_discuss_RequestRecord[1];
                records[0] = new proc_emr_get_death_discuss_RequestRecord();
                // FACT_SNO takes the caller's value unchanged.
                records[0].FACT_SNO = sno;
                proc_emr_get_death_discuss_Request request = new proc_emr_get_death_discuss_Request(records);
                var response = servicer.proc_emr_get_death_discuss(request);
                // Null or empty replies all end in null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // A failed save is caught along with any service error.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log entry starts with Ser_EMRGetDeathDiscuss.proc_emr_get_death_discuss.
                _log.Error("Ser_EMRGetDeathDiscuss.proc_emr_get_death_discuss接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 獲取當前住院患者死亡病例討論記錄
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetDeathDiscussByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Both save flags pass through to the list method.
            var result = EMRGetDeathDiscuss(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Turns the discussion records into a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者出院记录
        /// </summary>
        public List<proc_emr_get_discharge_ResponseRecord> EMRGetDischarge(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_discharge.
            try
            {
                var servicer = CreateWebService<proc_emr_get_discharge>("proc_emr_get_discharge", 0);
                proc_emr_get_discharge_RequestRecord[] records = new proc_emr_get_discharge_RequestRecord[1];
                records[0] = new proc_emr_get_discharge_RequestRecord();
                // One request record; a different serial number needs a separate call.
                records[0].FACT_SNO = sno;
                proc_emr_get_discharge_Request request = new proc_emr_get_discharge_Request(records);
                var response = servicer.proc_emr_get_discharge(request);
                // Three null or empty checks guard the conversion below.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional XML copy of the discharge records, written before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix names Ser_EMRGetDischarge and proc_emr_get_discharge.
                _log.Error("Ser_EMRGetDischarge.proc_emr_get_discharge接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者出院记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetDischargeByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Delegates with the same arguments; string.Empty comes back when no list was
            // produced.
            var result = EMRGetDischarge(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // A non-empty list becomes a JSON array of discharge records.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者手术讨论(术前小结)
        /// </summary>
        public List<proc_emr_get_discuss_cases_ResponseRecord> EMRGetDiscussCases(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_discuss_cases.
            try
            {
                var servicer = CreateWebService<proc_emr_get_discuss_cases>("proc_emr_get_discuss_cases", 0);
                proc_emr_get_discuss_cases_RequestRecord[] records = new proc_emr_get_discuss_cases_RequestRecord[1];
                records[0] = new proc_emr_get_discuss_cases_RequestRecord();
                // Keyed by FACT_SNO, like the other EMR procedures in this class.
                records[0].FACT_SNO = sno;
                proc_emr_get_discuss_cases_Request request = new proc_emr_get_discuss_cases_Request(records);
                var response = servicer.proc_emr_get_discuss_cases(request);
                // A zero-length reply array is treated like no reply at all.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Saved through XmlSerialize before the return; errors here are swallowed
                        // by the catch.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged with Ser_EMRGetDiscussCases.proc_emr_get_discuss_cases as the prefix.
                _log.Error("Ser_EMRGetDiscussCases.proc_emr_get_discuss_cases接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者手术讨论(术前小结)
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetDiscussCasesByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // The JSON form of EMRGetDiscussCases, with the same saving behaviour.
            var result = EMRGetDiscussCases(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Each record becomes one JSON object in an array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者术前讨论
        /// </summary>
        public List<proc_emr_get_discuss_preoper_ResponseRecord> EMRGetDiscussPreoper(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_discuss_preoper, a different procedure from
            // proc_emr_get_discuss_cases.
            try
            {
                var servicer = CreateWebService<proc_emr_get_discuss_preoper>("proc_emr_get_discuss_preoper", 0);
                proc_emr_get_discuss_preoper_RequestRecord[] records = new proc_emr_get_discuss_preoper_RequestRecord[1];
                records[0] = new proc_emr_get_discuss_preoper_RequestRecord();
                // The single request record carries sno in FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_discuss_preoper_Request request = new proc_emr_get_discuss_preoper_Request(records);
                var response = servicer.proc_emr_get_discuss_preoper(request);
                // Without at least one record, control falls through to null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The write comes before the return inside the guarded block.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix is Ser_EMRGetDiscussPreoper.proc_emr_get_discuss_preoper.
                _log.Error("Ser_EMRGetDiscussPreoper.proc_emr_get_discuss_preoper接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者术前讨论
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetDiscussPreoperByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards the save flags to EMRGetDiscussPreoper.
            var result = EMRGetDiscussPreoper(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The pre-operation discussion records are serialized as a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者主治医生查房记录
        /// </summary>
        public List<proc_emr_get_doctor_round_ResponseRecord> EMRGetDoctorRound(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_doctor_round.
            try
            {
                var servicer = CreateWebService<proc_emr_get_doctor_round>("proc_emr_get_doctor_round", 0);
                proc_emr_get_doctor_round_RequestRecord[] records = new proc_emr_get_doctor_round_RequestRecord[1];
                records[0] = new proc_emr_get_doctor_round_RequestRecord();
                // FACT_SNO is the only field set on the request record here.
                records[0].FACT_SNO = sno;
                proc_emr_get_doctor_round_Request request = new proc_emr_get_doctor_round_Request(records);
                var response = servicer.proc_emr_get_doctor_round(request);
                // Null reply, null array or empty array: the method returns null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Writes the rounds list when asked, before returning it.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged under the Ser_EMRGetDoctorRound.proc_emr_get_doctor_round prefix.
                _log.Error("Ser_EMRGetDoctorRound.proc_emr_get_doctor_round接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者主治医生查房记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetDoctorRoundByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Calls the list method, which may also write XML.
            var result = EMRGetDoctorRound(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Gives a JSON array with one entry per round record.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者检查同意书
        /// </summary>
        public List<proc_emr_get_exam_agreement_ResponseRecord> EMRGetExamAgreement(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Same fetch pattern, against proc_emr_get_exam_agreement.
            try
            {
                var servicer = CreateWebService<proc_emr_get_exam_agreement>("proc_emr_get_exam_agreement", 0);
                proc_emr_get_exam_agreement_RequestRecord[] records = new proc_emr_get_exam_agreement_RequestRecord[1];
                records[0] = new proc_emr_get_exam_agreement_RequestRecord();
                // One request record keyed by the serial number.
                records[0].FACT_SNO = sno;
                proc_emr_get_exam_agreement_Request request = new proc_emr_get_exam_agreement_Request(records);
                var response = servicer.proc_emr_get_exam_agreement(request);
                // Empty replies become null here, as in every list method.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The XML save runs inside the try, so its failure ends in null.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix identifies Ser_EMRGetExamAgreement.proc_emr_get_exam_agreement.
                _log.Error("Ser_EMRGetExamAgreement.proc_emr_get_exam_agreement接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者检查同意书
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetExamAgreementByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // JSON wrapper over EMRGetExamAgreement; the arguments pass through unchanged.
            var result = EMRGetExamAgreement(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The agreement records are rendered as a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者检查护理单
        /// </summary>
        public List<proc_emr_get_exam_sheet_ResponseRecord> EMRGetExamSheet(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_exam_sheet.
                var servicer = CreateWebService<proc_emr_get_exam_sheet>("proc_emr_get_exam_sheet", 0);
                proc_emr_get_exam_sheet_RequestRecord[] records = new proc_emr_get_exam_sheet_RequestRecord[1];
                records[0] = new proc_emr_get_exam_sheet_RequestRecord();
                // The caller's sno goes into FACT_SNO as it is.
                records[0].FACT_SNO = sno;
                proc_emr_get_exam_sheet_Request request = new proc_emr_get_exam_sheet_Request(records);
                var response = servicer.proc_emr_get_exam_sheet(request);
                // At least one record is needed to reach the list conversion.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional write of the exam sheet list before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged with the Ser_EMRGetExamSheet.proc_emr_get_exam_sheet prefix.
                _log.Error("Ser_EMRGetExamSheet.proc_emr_get_exam_sheet接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者检查护理单
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetExamSheetByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Save flags are forwarded, so calling this method can create the XML file.
            var result = EMRGetExamSheet(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // One JSON object per exam sheet record.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者入院记录
        /// </summary>
        public List<proc_emr_get_in_record_ResponseRecord> EMRGetInRecord(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_in_record.
                var servicer = CreateWebService<proc_emr_get_in_record>("proc_emr_get_in_record", 0);
                proc_emr_get_in_record_RequestRecord[] records = new proc_emr_get_in_record_RequestRecord[1];
                records[0] = new proc_emr_get_in_record_RequestRecord();
                // The single request record holds FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_in_record_Request request = new proc_emr_get_in_record_Request(records);
                var response = servicer.proc_emr_get_in_record(request);
                // Null and empty replies both lead to the null return.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The list is written before it is returned; a write error is logged and
                        // the result becomes null.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix is Ser_EMRGetInRecord.proc_emr_get_in_record.
                _log.Error("Ser_EMRGetInRecord.proc_emr_get_in_record接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者入院记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetInRecordByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Delegates to EMRGetInRecord, not to EMRGetInRecordFor24.
            var result = EMRGetInRecord(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The admission records become a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者死亡记录（24小时内入出院死亡）
        /// </summary>
        public List<proc_emr_get_in_record_24_death_ResponseRecord> EMRGetInRecord24Death(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_in_record_24_death.
                var servicer = CreateWebService<proc_emr_get_in_record_24_death>("proc_emr_get_in_record_24_death", 0);
                proc_emr_get_in_record_24_death_RequestRecord[] records = new proc_emr_get_in_record_24_death_RequestRecord[1];
                records[0] = new proc_emr_get_in_record_24_death_RequestRecord();
                // FACT_SNO carries the caller's serial number.
                records[0].FACT_SNO = sno;
                proc_emr_get_in_record_24_death_Request request = new proc_emr_get_in_record_24_death_Request(records);
                var response = servicer.proc_emr_get_in_record_24_death(request);
                // An empty reply gives null, as elsewhere.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Saved through XmlSerialize inside the guarded block.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged with Ser_EMRGetInRecord24Death.proc_emr_get_in_record_24_death so it is
                // not confused with the other in_record procedures.
                _log.Error("Ser_EMRGetInRecord24Death.proc_emr_get_in_record_24_death接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者死亡记录（24小时内入出院死亡）
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetInRecord24DeathByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // The JSON twin of EMRGetInRecord24Death, with the same arguments.
            var result = EMRGetInRecord24Death(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Serializes the returned records as a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者入院记录
        /// </summary>
        public List<proc_emr_get_in_record_24_ResponseRecord> EMRGetInRecordFor24(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Calls proc_emr_get_in_record_24, a different proxy from the one EMRGetInRecord
                // uses, although both methods carry the same summary text.
                var servicer = CreateWebService<proc_emr_get_in_record_24>("proc_emr_get_in_record_24", 0);
                proc_emr_get_in_record_24_RequestRecord[] records = new proc_emr_get_in_record_24_RequestRecord[1];
                records[0] = new proc_emr_get_in_record_24_RequestRecord();
                // One request record keyed by FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_in_record_24_Request request = new proc_emr_get_in_record_24_Request(records);
                var response = servicer.proc_emr_get_in_record_24(request);
                // A zero-length reply falls through to null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional XML write before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix Ser_EMRGetInRecordFor24.proc_emr_get_in_record_24 tells this call
                // apart from EMRGetInRecord.
                _log.Error("Ser_EMRGetInRecordFor24.proc_emr_get_in_record_24接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者入院记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetInRecordFor24ByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Delegates to EMRGetInRecordFor24 with the save flags.
            var result = EMRGetInRecordFor24(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // A JSON array of the records from proc_emr_get_in_record_24.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取患者护理记录
        /// </summary>
        public List<proc_emr_get_nurse_general_ResponseRecord> EMRGetNurseGeneral(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_nurse_general.
                var servicer = CreateWebService<proc_emr_get_nurse_general>("proc_emr_get_nurse_general", 0);
                proc_emr_get_nurse_general_RequestRecord[] records = new proc_emr_get_nurse_general_RequestRecord[1];
                records[0] = new proc_emr_get_nurse_general_RequestRecord();
                // FACT_SNO takes sno unchanged.
                records[0].FACT_SNO = sno;
                proc_emr_get_nurse_general_Request request = new proc_emr_get_nurse_general_Request(records);
                var response = servicer.proc_emr_get_nurse_general(request);
                // Missing or empty replies end in null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The nursing records are written before being returned.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged under Ser_EMRGetNurseGeneral.proc_emr_get_nurse_general.
                _log.Error("Ser_EMRGetNurseGeneral.proc_emr_get_nurse_general接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取患者护理记录
        /// </summary>
        public string EMRGetNurseGeneralByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Calls EMRGetNurseGeneral with savePath and isSaveToXml, so it can also trigger the
            // XML save.
            var result = EMRGetNurseGeneral(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // One JSON object per nursing record; string.Empty otherwise.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者重症护理记录
        /// </summary>
        public List<proc_emr_get_nurse_icu_ResponseRecord> EMRGetNurseICU(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_nurse_icu, which is separate from the
                // general nursing procedure.
                var servicer = CreateWebService<proc_emr_get_nurse_icu>("proc_emr_get_nurse_icu", 0);
                proc_emr_get_nurse_icu_RequestRecord[] records = new proc_emr_get_nurse_icu_RequestRecord[1];
                records[0] = new proc_emr_get_nurse_icu_RequestRecord();
                // The single request record carries the serial number.
                records[0].FACT_SNO = sno;
                proc_emr_get_nurse_icu_Request request = new proc_emr_get_nurse_icu_Request(records);
                var response = servicer.proc_emr_get_nurse_icu(request);
                // Without records, the method returns null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The write happens before the return, inside the try.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix is Ser_EMRGetNurseICU.proc_emr_get_nurse_icu.
                _log.Error("Ser_EMRGetNurseICU.proc_emr_get_nurse_icu接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者重症护理记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetNurseICUByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards everything to EMRGetNurseICU.
            var result = EMRGetNurseICU(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The ICU records are rendered as a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者手术/操作同意书
        /// </summary>
        public List<proc_emr_get_oper_agreement_ResponseRecord> EMRGetOperAgreement(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_oper_agreement.
                var servicer = CreateWebService<proc_emr_get_oper_agreement>("proc_emr_get_oper_agreement", 0);
                proc_emr_get_oper_agreement_RequestRecord[] records = new proc_emr_get_oper_agreement_RequestRecord[1];
                records[0] = new proc_emr_get_oper_agreement_RequestRecord();
                // FACT_SNO is the request key.
                records[0].FACT_SNO = sno;
                proc_emr_get_oper_agreement_Request request = new proc_emr_get_oper_agreement_Request(records);
                var response = servicer.proc_emr_get_oper_agreement(request);
                // Null, no array or a zero-length array all give null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Saved before the return; a save error ends in null.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix names Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement.
                _log.Error("Ser_EMRGetOperAgreement.proc_emr_get_oper_agreement 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者手术/操作同意书
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetOperAgreementByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // JSON wrapper with the same save behaviour as the list method.
            var result = EMRGetOperAgreement(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // A JSON array of the agreement records.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者手术/操作记录单
        /// </summary>
        public List<proc_emr_get_operation_ResponseRecord> EMRGetOperation(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_operation.
                var servicer = CreateWebService<proc_emr_get_operation>("proc_emr_get_operation", 0);
                proc_emr_get_operation_RequestRecord[] records = new proc_emr_get_operation_RequestRecord[1];
                records[0] = new proc_emr_get_operation_RequestRecord();
                // One request record keyed by the caller's serial number.
                records[0].FACT_SNO = sno;
                proc_emr_get_operation_Request request = new proc_emr_get_operation_Request(records);
                var response = servicer.proc_emr_get_operation(request);
                // Only non-empty replies are converted.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional XML copy written before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged with the Ser_EMRGetOperation.proc_emr_get_operation prefix.
                _log.Error("Ser_EMRGetOperation.proc_emr_get_operation 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者手术/操作记录单
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetOperationByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Delegates with all three arguments.
            var result = EMRGetOperation(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The operation records become a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者手术护理记录
        /// </summary>
        public List<proc_emr_get_oper_nurse_ResponseRecord> EMRGetOperNurse(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_oper_nurse.
                var servicer = CreateWebService<proc_emr_get_oper_nurse>("proc_emr_get_oper_nurse", 0);
                proc_emr_get_oper_nurse_RequestRecord[] records = new proc_emr_get_oper_nurse_RequestRecord[1];
                records[0] = new proc_emr_get_oper_nurse_RequestRecord();
                // sno goes into FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_oper_nurse_Request request = new proc_emr_get_oper_nurse_Request(records);
                var response = servicer.proc_emr_get_oper_nurse(request);
                // An empty reply leads to null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Written inside the guarded block before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix is Ser_EMRGetOperNurse.proc_emr_get_oper_nurse.
                _log.Error("Ser_EMRGetOperNurse.proc_emr_get_oper_nurse  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者手术护理记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetOperNurseByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Calls EMRGetOperNurse, passing the save flags through.
            var result = EMRGetOperNurse(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // One JSON object per operation nursing record.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者抢救记录
        /// </summary>
        public List<proc_emr_get_save_ResponseRecord> EMRGetSave(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_save; the procedure name stays as
                // spelled, independent of the method's purpose.
                var servicer = CreateWebService<proc_emr_get_save>("proc_emr_get_save", 0);
                proc_emr_get_save_RequestRecord[] records = new proc_emr_get_save_RequestRecord[1];
                records[0] = new proc_emr_get_save_RequestRecord();
                // The single request record carries FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_save_Request request = new proc_emr_get_save_Request(records);
                var response = servicer.proc_emr_get_save(request);
                // No records means a null result.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The XML write precedes the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged under Ser_EMRGetSave.proc_emr_get_save.
                _log.Error("Ser_EMRGetSave.proc_emr_get_save接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者抢救记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetSaveByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // The JSON twin of EMRGetSave.
            var result = EMRGetSave(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Serializes the records as a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者交班记录
        /// </summary>
        public List<proc_emr_get_shfit_ResponseRecord> EMRGetShift(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The name string must match the proc_emr_get_shfit type exactly as spelled, not
                // the method name EMRGetShift.
                var servicer = CreateWebService<proc_emr_get_shfit>("proc_emr_get_shfit", 0);
                proc_emr_get_shfit_RequestRecord[] records = new proc_emr_get_shfit_RequestRecord[1];
                records[0] = new proc_emr_get_shfit_RequestRecord();
                // One request record keyed by FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_shfit_Request request = new proc_emr_get_shfit_Request(records);
                var response = servicer.proc_emr_get_shfit(request);
                // Null and empty replies give null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional save before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix pairs Ser_EMRGetShift with proc_emr_get_shfit, so search for that
                // spelling when reading the log.
                _log.Error("Ser_EMRGetShift.proc_emr_get_shfit  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者交班记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetShiftByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards the arguments to EMRGetShift.
            var result = EMRGetShift(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The records become a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者长期医嘱
        /// </summary>
        public List<proc_emr_get_stand_order_ResponseRecord> EMRGetStandOrder(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_stand_order.
                var servicer = CreateWebService<proc_emr_get_stand_order>("proc_emr_get_stand_order", 0);
                proc_emr_get_stand_order_RequestRecord[] records = new proc_emr_get_stand_order_RequestRecord[1];
                records[0] = new proc_emr_get_stand_order_RequestRecord();
                // FACT_SNO carries sno unchanged.
                records[0].FACT_SNO = sno;
                proc_emr_get_stand_order_Request request = new proc_emr_get_stand_order_Request(records);
                var response = servicer.proc_emr_get_stand_order(request);
                // Replies without records fall through to null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Written before the return, inside the try.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged with Ser_EMRGetStandOrder.proc_emr_get_stand_order.
                _log.Error("Ser_EMRGetStandOrder.proc_emr_get_stand_order  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者长期医嘱
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetStandOrderByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Delegates to EMRGetStandOrder with the save flags.
            var result = EMRGetStandOrder(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // One JSON object per order record.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者术后首次病程
        /// </summary>
        public List<proc_emr_get_summary_ResponseRecord> EMRGetSummary(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_summary.
                var servicer = CreateWebService<proc_emr_get_summary>("proc_emr_get_summary", 0);
                proc_emr_get_summary_RequestRecord[] records = new proc_emr_get_summary_RequestRecord[1];
                records[0] = new proc_emr_get_summary_RequestRecord();
                // One request record with the serial number.
                records[0].FACT_SNO = sno;
                proc_emr_get_summary_Request request = new proc_emr_get_summary_Request(records);
                var response = servicer.proc_emr_get_summary(request);
                // An empty reply gives null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional XML write before the records are returned.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix is Ser_EMRGetSummary.proc_emr_get_summary.
                _log.Error("Ser_EMRGetSummary.proc_emr_get_summary  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者术后首次病程
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetSummaryByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // The JSON twin of EMRGetSummary.
            var result = EMRGetSummary(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // A JSON array of the summary records.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者术前小结(首次病程)
        /// </summary>
        public List<proc_emr_get_summary_preoper_ResponseRecord> EMRGetSummaryPreoper(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_summary_preoper, a different procedure
                // from proc_emr_get_summary.
                var servicer = CreateWebService<proc_emr_get_summary_preoper>("proc_emr_get_summary_preoper", 0);
                proc_emr_get_summary_preoper_RequestRecord[] records = new proc_emr_get_summary_preoper_RequestRecord[1];
                records[0] = new proc_emr_get_summary_preoper_RequestRecord();
                // FACT_SNO is set from sno.
                records[0].FACT_SNO = sno;
                proc_emr_get_summary_preoper_Request request = new proc_emr_get_summary_preoper_Request(records);
                var response = servicer.proc_emr_get_summary_preoper(request);
                // No records means null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Saved before the return; a save failure is logged and gives null.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged under Ser_EMRGetSummaryPreoper.proc_emr_get_summary_preoper.
                _log.Error("Ser_EMRGetSummaryPreoper.proc_emr_get_summary_preoper  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者术前小结(首次病程)
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetSummaryPreoperByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards to EMRGetSummaryPreoper.
            var result = EMRGetSummaryPreoper(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // Serializes the pre-operation summaries as a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者临时医嘱
        /// </summary>
        public List<proc_emr_get_temp_order_ResponseRecord> EMRGetTemOrder(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The method is named EMRGetTemOrder, but the string and type are
                // proc_emr_get_temp_order, and the two must stay identical.
                var servicer = CreateWebService<proc_emr_get_temp_order>("proc_emr_get_temp_order", 0);
                proc_emr_get_temp_order_RequestRecord[] records = new proc_emr_get_temp_order_RequestRecord[1];
                records[0] = new proc_emr_get_temp_order_RequestRecord();
                // One request record keyed by FACT_SNO.
                records[0].FACT_SNO = sno;
                proc_emr_get_temp_order_Request request = new proc_emr_get_temp_order_Request(records);
                var response = servicer.proc_emr_get_temp_order(request);
                // Null or empty replies end in null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional save before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix pairs Ser_EMRGetTemOrder with proc_emr_get_temp_order.
                _log.Error("Ser_EMRGetTemOrder.proc_emr_get_temp_order  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者临时医嘱
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetTemOrderByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Delegates to EMRGetTemOrder, passing the save flags through.
            var result = EMRGetTemOrder(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The order records become a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者转科记录
        /// </summary>
        public List<proc_emr_get_transfer_ResponseRecord> EMRGetTransfer(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same fetch pattern, against proc_emr_get_transfer.
                var servicer = CreateWebService<proc_emr_get_transfer>("proc_emr_get_transfer", 0);
                proc_emr_get_transfer_RequestRecord[] records = new proc_emr_get_transfer_RequestRecord[1];
                records[0] = new proc_emr_get_transfer_RequestRecord();
                // sno goes into FACT_SNO of the only request record.
                records[0].FACT_SNO = sno;
                proc_emr_get_transfer_Request request = new proc_emr_get_transfer_Request(records);
                var response = servicer.proc_emr_get_transfer(request);
                // A zero-length reply is reported as null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Written before the return, inside the try.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged with Ser_EMRGetTransfer.proc_emr_get_transfer.
                _log.Error("Ser_EMRGetTransfer.proc_emr_get_transfer  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者转科记录
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetTransferByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // The JSON twin of EMRGetTransfer.
            var result = EMRGetTransfer(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // One JSON object per transfer record.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取当前住院患者病程记录信息
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件地址</param>
        public List<proc_emr_getcourse_ResponseRecord> EMRGetCourse(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Calls proc_emr_getcourse, whose name has no underscore between get and course.
                // It is separate from the general and after-operation course procedures above.
                var servicer = CreateWebService<proc_emr_getcourse>("proc_emr_getcourse", 0);
                proc_emr_getcourse_RequestRecord[] records = new proc_emr_getcourse_RequestRecord[1];
                records[0] = new proc_emr_getcourse_RequestRecord();
                // Keyed by FACT_SNO like the other EMR calls.
                records[0].FACT_SNO = sno;
                proc_emr_getcourse_Request request = new proc_emr_getcourse_Request(records);
                var response = servicer.proc_emr_getcourse(request);
                // Without records, control falls through to null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // Optional XML write before the return.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The log prefix is Ser_GetCourse.proc_emr_getcourse, which differs from the
                // method name.
                _log.Error("Ser_GetCourse.proc_emr_getcourse  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取当前住院患者病程记录信息
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string EMRGetCourseByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards the arguments to EMRGetCourse.
            var result = EMRGetCourse(sno, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The course records are rendered as a JSON array.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取医嘱信息
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public List<PROC_OR_GETZYORDERS_ResponseRecord> GetZYORInfo(string FIN_SNO, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The upper-case PROC_OR_GETZYORDERS proxy is built the same way, with the string
                // matching the type name.
                var servicer = CreateWebService<PROC_OR_GETZYORDERS>("PROC_OR_GETZYORDERS", 0);
                PROC_OR_GETZYORDERS_RequestRecord[] records = new PROC_OR_GETZYORDERS_RequestRecord[1];
                records[0] = new PROC_OR_GETZYORDERS_RequestRecord();
                // Unlike every other method here, the key goes into FIN_SNO rather than FACT_SNO,
                // so the caller's value must be the kind this procedure expects.
                records[0].FIN_SNO = FIN_SNO;
                PROC_OR_GETZYORDERS_Request request = new PROC_OR_GETZYORDERS_Request(records);
                var response = servicer.PROC_OR_GETZYORDERS(request);
                // An empty or missing reply gives null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var list = response.response.ToList();
                    if (isSaveToXml)
                    {
                        var serializer = new XmlSerialize();
                        // The order list is written before it is returned; a write error turns the
                        // result into null.
                        serializer.SerializeToXml(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // Logged under Ser_GetZYORInfo.PROC_OR_GETZYORDERS.
                _log.Error("Ser_GetZYORInfo.PROC_OR_GETZYORDERS 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取医嘱信息
        /// </summary>
        /// <param name="savePath">需要存储到的文件夹地址</param>
        /// <param name="isSaveToXml">是否需要将获取到的记录存储到本地文件</param>
        public string GetZYORInfoByJson(string FIN_SNO, string savePath = "", bool isSaveToXml = false)
        {
            // Passes FIN_SNO and the save flags to GetZYORInfo.
            var result = GetZYORInfo(FIN_SNO, savePath, isSaveToXml);
            if (result != null && result.Count > 0)
            {
                // The order records become a JSON array; string.Empty means no records or a logged
                // failure.
                var json = JavaScriptConvert.SerializeObject(result);
                return json;
            }
            return string.Empty;
        }
    }
}
