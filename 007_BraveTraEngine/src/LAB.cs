/*
 * Fetches lab specimen records and several medical-record index datasets from web services,
 * returning each as a typed list or a JSON string. Each list method builds a proxy through the
 * inherited CreateWebService and sends a single request record carrying a patient or specimen key.
 * It copies a non-empty response array into a list, optionally writes it to XML at savePath, and
 * returns it. Most methods take their key from the shared PatientRuntimeInfo state, so that state
 * must be set before calling, and the specimen methods also switch on its outpatient flag. Each
 * ByJson method wraps one list method and serializes its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveTra.Engine.Ser_OR_GetLabMicro;
using BraveTra.Engine.WebService.Out;
using Newtonsoft.Json;

namespace BraveTra.Engine
{
    /// <summary>
    /// LIS检验检查数据接口
    /// </summary>
    public class LAB : Commonality
    {
        /// <summary>
        /// Per-class logger. Every catch block writes the exception message and stack trace here
        /// and then returns null, so the log is the only place a failure can be told apart from an
        /// empty reply.
        /// </summary>
        log4net.ILog _log = log4net.LogManager.GetLogger(typeof(LAB));
        #region 调用获取检验结果接口
        /// <summary>
        /// 获取检验,检验标本信息
        /// </summary>
        /// <param name="sno"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public List<proc_or_get_labmicro_ResponseRecord> GetLabMicro(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Any exception from creating the proxy, calling it or writing XML is caught below, so
            // callers see null instead of an exception.
            try
            {
                // Both conditions are needed for the outpatient route. An outpatient called with
                // the default empty savePath falls through to the proc_or_get_labmicro web service
                // branch instead.
                if (PatientRuntimeInfo.IsOutPatient && !String.IsNullOrEmpty(savePath))
                {
                    OutWebservice ogList = new OutWebservice();
                    // Hands the fetch and the optional XML save to the outpatient service, passing
                    // the same specimen number, path and flag unchanged.
                    ogList.GetLabmicro_Out(sno, savePath, isSaveToXml);
                }
                else
                {
                    // The string names the service for the inherited factory; GetLabMicroDown uses
                    // the same name and so reaches the same service.
                    proc_or_get_labmicro wsGuest = CreateWebService<proc_or_get_labmicro>("proc_or_get_labmicro");
                    // The service takes an array, but exactly one record is sent, and only its
                    // FACT_SNO field is set from sno.
                    proc_or_get_labmicro_RequestRecord[] request = new proc_or_get_labmicro_RequestRecord[] { new proc_or_get_labmicro_RequestRecord() };
                    request[0].FACT_SNO = sno;
                    proc_or_get_labmicro_Request reqs = new proc_or_get_labmicro_Request(request);
                    proc_or_get_labmicro_Response proc_or_result_Response = wsGuest.proc_or_get_labmicro(reqs);
                    // All three checks guard the ToList call. A null reply, a null array or a
                    // zero-length array each skip to the final return, so "no records" and a
                    // logged failure both reach the caller as null.
                    if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                    {
                        List<proc_or_get_labmicro_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                        // XML is written only when records came back, so an empty reply never
                        // creates or overwrites a file at savePath.
                        if (isSaveToXml)
                        {
                            XmlSerialize xmlSer = new XmlSerialize();
                            xmlSer.SerializeToXml(proc_or_result_ResponseRecordLst, savePath, true);
                        }
                        return proc_or_result_ResponseRecordLst;
                    }
                }
                
            }
            catch (Exception ex)
            {
                // The message prefix names the service, so log entries from the different methods
                // here can be told apart.
                _log.Error("Ser_OR_GetLabMicro.proc_or_get_labmicro 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        //下载自制标本接口
        public List<proc_or_get_labmicro_ResponseRecord> GetLabMicroDown(string sno)
        {
            // Sends the same request as the web service branch of GetLabMicro, but it has no
            // outpatient switch, no XML output and no try/catch. A failed call therefore throws to
            // the caller instead of being logged, while an empty reply still returns null.
            proc_or_get_labmicro wsGuest = CreateWebService<proc_or_get_labmicro>("proc_or_get_labmicro");
            proc_or_get_labmicro_RequestRecord[] request = new proc_or_get_labmicro_RequestRecord[] { new proc_or_get_labmicro_RequestRecord() };
            request[0].FACT_SNO = sno;
            proc_or_get_labmicro_Request reqs = new proc_or_get_labmicro_Request(request);
            proc_or_get_labmicro_Response proc_or_result_Response = wsGuest.proc_or_get_labmicro(reqs);
            if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
            {
                List<proc_or_get_labmicro_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                return proc_or_result_ResponseRecordLst;
            }
            return null;
        }


        /// <summary>
        /// 获取检验,微生物标本信息[Json]，web接口调用使用
        /// </summary>
        public string GetLabMicroByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Unlike GetLabMicro, the outpatient route here does not depend on savePath. It
            // serializes the outpatient service's own record type, so the JSON shape can differ
            // from the other branch.
            if(PatientRuntimeInfo.IsOutPatient)
            {
                List<BraveTra.Engine.Ser_Labmicro_Out.proc_or_get_labmicro_out_ResponseRecord> list = new OutWebservice().GetLabmicro_Out(sno, savePath, isSaveToXml);
                // A null or empty outpatient list falls through to the String.Empty return at the
                // end.
                if (list != null && list.Count > 0)
                    return JavaScriptConvert.SerializeObject(list);
            }
            else
            {
                // This runs only when IsOutPatient is false, so GetLabMicro always takes its web
                // service branch here. A null result from an empty reply or a logged exception
                // becomes String.Empty.
                List<proc_or_get_labmicro_ResponseRecord> list = GetLabMicro(sno, savePath, isSaveToXml);
                if (list != null && list.Count > 0)
                {
                    return JavaScriptConvert.SerializeObject(list);
                }
            }
            // An empty string, not "[]", marks no data here. This differs from the medical-record
            // ByJson methods below, so a caller that parses the result as JSON must check for it
            // first.
            return String.Empty;
        }
        #endregion

        /// <summary>
        /// Calls PROC_MR_INDEX_301500101 for the current patient. The only input is
        /// PatientRuntimeInfo.PEntity.HospitalNumber, so if PEntity is null the access throws
        /// inside the try, and the method logs and returns null.
        /// </summary>
        public List<BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_ResponseRecord> GetHisMdidcalRecord(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101 wsGuest = CreateWebService<BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101>("PROC_MR_INDEX_301500101");
                BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_RequestRecord[] request = new BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_RequestRecord[] { new Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_RequestRecord() };
                // FACT_SNO comes from the shared patient entity rather than a parameter, so the
                // rows returned follow whichever patient is current when the call runs.
                request[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_Request reqs = new BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_Request(request);
                Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_Response proc_or_result_Response = wsGuest.PROC_MR_INDEX_301500101(reqs);
                // Uses the same null and empty guard as GetLabMicro: a null reply, a null array or
                // zero rows all end in null.
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                    // The optional XML file is written only for a non-empty result and receives
                    // the same list that is returned.
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSer = new XmlSerialize();
                        xmlSer.SerializeToXml(proc_or_result_ResponseRecordLst, savePath, true);
                    }
                    return proc_or_result_ResponseRecordLst;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// A null or empty list gives "[]". The caller gets an empty JSON array both when the
        /// service has no rows and when a failure was logged.
        /// </summary>
        public string GetHisMdidcalRecordByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetHisMdidcalRecord.PROC_MR_INDEX_301500101_ResponseRecord> list = GetHisMdidcalRecord(savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }

        /// <summary>
        /// Follows the same pattern against PROC_MR_INDEX_301500104, keyed by the current patient's
        /// HospitalNumber. Empty replies and caught exceptions return null.
        /// </summary>
        public List<BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_ResponseRecord> GetHisMR_PatientInfo(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104 wsGuest = CreateWebService<BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104>("PROC_MR_INDEX_301500104");
                BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_RequestRecord[] request = new BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_RequestRecord[] { new Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_RequestRecord() };
                // Reads the shared patient entity at call time, so the request cannot name any
                // patient other than the current one.
                request[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_Request reqs = new BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_Request(request);
                Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_Response proc_or_result_Response = wsGuest.PROC_MR_INDEX_301500104(reqs);
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSer = new XmlSerialize();
                        xmlSer.SerializeToXml(proc_or_result_ResponseRecordLst, savePath, true);
                    }
                    return proc_or_result_ResponseRecordLst;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Serializes the list when it has rows, and otherwise returns "[]".
        /// </summary>
        public string GetHisMR_PatientInfoByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetHisMR_PatientInfo.PROC_MR_INDEX_301500104_ResponseRecord> list = GetHisMR_PatientInfo(savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }

        /// <summary>
        /// Follows the same pattern against PROC_MR_INDEX_301500102, keyed by the current patient's
        /// HospitalNumber. Null means no rows or a logged exception.
        /// </summary>
        public List<BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_ResponseRecord> GetHisMR_PatientOPInfo(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102 wsGuest = CreateWebService<BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102>("PROC_MR_INDEX_301500102");
                BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_RequestRecord[] request = new BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_RequestRecord[] { new Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_RequestRecord() };
                request[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_Request reqs = new BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_Request(request);
                Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_Response proc_or_result_Response = wsGuest.PROC_MR_INDEX_301500102(reqs);
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSer = new XmlSerialize();
                        xmlSer.SerializeToXml(proc_or_result_ResponseRecordLst, savePath, true);
                    }
                    return proc_or_result_ResponseRecordLst;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Returns "[]" when GetHisMR_PatientOPInfo yields null or zero rows.
        /// </summary>
        public string GetHisMR_PatientOPInfoByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetHisMR_PatientOPInfo.PROC_MR_INDEX_301500102_ResponseRecord> list = GetHisMR_PatientOPInfo(savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }

        /// <summary>
        /// Follows the same pattern against PROC_MR_INDEX_301500103, keyed by the current patient's
        /// HospitalNumber. Null means no rows or a logged exception.
        /// </summary>
        public List<BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_ResponseRecord> GetHisMR_PatientDiagInfo(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103 wsGuest = CreateWebService<BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103>("PROC_MR_INDEX_301500103");
                BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_RequestRecord[] request = new BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_RequestRecord[] { new Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_RequestRecord() };
                request[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_Request reqs = new BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_Request(request);
                Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_Response proc_or_result_Response = wsGuest.PROC_MR_INDEX_301500103(reqs);
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSer = new XmlSerialize();
                        xmlSer.SerializeToXml(proc_or_result_ResponseRecordLst, savePath, true);
                    }
                    return proc_or_result_ResponseRecordLst;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Returns "[]" when GetHisMR_PatientDiagInfo yields null or zero rows.
        /// </summary>
        public string GetHisMR_PatientDiagInfoByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetHisMR_PatientDiagInfo.PROC_MR_INDEX_301500103_ResponseRecord> list = GetHisMR_PatientDiagInfo(savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }

        /// <summary>
        /// 新生儿接口信息
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_ResponseRecord> GetHisMR_BabyInfo(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Builds a proxy for PROC_MR_INDEX_301500105. As in the other medical-record
                // methods, the request key comes from the current patient entity and not from a
                // parameter.
                BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105 wsGuest = CreateWebService<BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105>("PROC_MR_INDEX_301500105");
                BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_RequestRecord[] request = new BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_RequestRecord[] { new Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_RequestRecord() };
                request[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_Request reqs = new BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_Request(request);
                Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_Response proc_or_result_Response = wsGuest.PROC_MR_INDEX_301500105(reqs);
                // Null, a missing array or zero rows all fall through to return null, with no XML
                // written.
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSer = new XmlSerialize();
                        xmlSer.SerializeToXml(proc_or_result_ResponseRecordLst, savePath, true);
                    }
                    return proc_or_result_ResponseRecordLst;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Returns "[]" when GetHisMR_BabyInfo yields null or zero rows.
        /// </summary>
        public string GetHisMR_BabyInfoByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetHisMR_BabyInfo.PROC_MR_INDEX_301500105_ResponseRecord> list = GetHisMR_BabyInfo(savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }

        /// <summary>
        /// Follows the same pattern against PROC_MR_INDEX_301500106, keyed by the current patient's
        /// HospitalNumber. Null means no rows or a logged exception.
        /// </summary>
        public List<BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_ResponseRecord> GetHisMR_OtherInfo(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106 wsGuest = CreateWebService<BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106>("PROC_MR_INDEX_301500106");
                BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_RequestRecord[] request = new BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_RequestRecord[] { new Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_RequestRecord() };
                request[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_Request reqs = new BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_Request(request);
                Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_Response proc_or_result_Response = wsGuest.PROC_MR_INDEX_301500106(reqs);
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSer = new XmlSerialize();
                        xmlSer.SerializeToXml(proc_or_result_ResponseRecordLst, savePath, true);
                    }
                    return proc_or_result_ResponseRecordLst;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Returns "[]" when GetHisMR_OtherInfo yields null or zero rows, matching the other
        /// medical-record wrappers.
        /// </summary>
        public string GetHisMR_OtherInfoByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetHisMR_OtherInfo.PROC_MR_INDEX_301500106_ResponseRecord> list = GetHisMR_OtherInfo(savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }
    }
}
