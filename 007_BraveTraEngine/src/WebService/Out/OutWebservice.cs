using System;
using System.Collections.Generic;
using System.Linq;
using BraveTra.Engine.Ser_LIS_OUT;
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_ThreeSingle01_OUT;
using BraveTra.Engine.Ser_ThreeSingle02_OUT;
using BraveTra.Engine.Ser_GetPatient_OUT;
using BraveTra.Engine.Ser_Labmicro_Out;
using BraveTra.Engine.Ser_Eaxm_Previous;
using BraveTra.Engine.Ser_GetExam;
using BraveTra.Engine.Ser_Eaxm_OUT;
using BraveTra.Engine.Ser_Advice_OUT;
using BraveTra.Engine.Ser_PatientInfo_OUT;
using BraveTra.Engine.Ser_EMR_OUT;
using BraveTra.Engine.Ser_STA_OUT;

namespace BraveTra.Engine.WebService.Out
{
    /// <summary>
    /// Gets CreateWebService from Commonality, and every proxy in this class is built through it
    /// using the procedure name and 0. Every failure path that logs writes to the _log field below.
    /// </summary>
    public class OutWebservice : Commonality
    {
        /// <summary>
        /// Shared by every catch block. Each entry is the procedure name followed by the exception
        /// message and stack trace.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(OutWebservice));

        /// <summary>
        /// 检验接口
        /// </summary>
        /// <returns></returns>
        public List<PROC_OR_GETLABDETAIL_OUT_ResponseRecord> GetAllLIS_Out(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // A new proxy is created on every call and is not cached, so every fetch method
                // pays the proxy setup cost again.
                PROC_OR_GETLABDETAIL_OUT webService = CreateWebService<PROC_OR_GETLABDETAIL_OUT>("PROC_OR_GETLABDETAIL_OUT", 0);

                // The procedure takes an array of request records, but this method and every
                // method below send exactly one.
                PROC_OR_GETLABDETAIL_OUT_RequestRecord[] requests = new PROC_OR_GETLABDETAIL_OUT_RequestRecord[1];
                requests[0] = new PROC_OR_GETLABDETAIL_OUT_RequestRecord();
                // A null or empty sno falls back to the loaded patient's HospitalNumber. If
                // PEntity is null, the resulting NullReferenceException is caught below and the
                // method returns null.
                if (string.IsNullOrEmpty(sno))
                {
                    requests[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                }
                else
                {
                    requests[0].FACT_SNO = sno;
                }

                // Fills TYPE from the current patient state: "3001", "2001" or empty (see
                // GetSearchType).
                requests[0].TYPE = GetSearchType();

                PROC_OR_GETLABDETAIL_OUT_Request request = new PROC_OR_GETLABDETAIL_OUT_Request(requests);
                PROC_OR_GETLABDETAIL_OUT_Response responses = webService.PROC_OR_GETLABDETAIL_OUT(request);
                // A null wrapper, a null array and a zero-length array all end at the final null
                // return. Callers therefore see the same null for "no records" as for a logged
                // failure.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    // The list is both what gets saved and what gets returned, so the file holds
                    // exactly the records the caller receives.
                    var respons = responses.response.ToList();
                    //用于程序测试数据
                    if (isSaveToXml)
                    {
                        // Passes true as the third argument, as the other save calls do except the
                        // one in GetStat_OUT.
                        XmlSerialize xmlSerialize = new XmlSerialize();
                        xmlSerialize.SerializeToXml<List<PROC_OR_GETLABDETAIL_OUT_ResponseRecord>>(respons, savePath, true);
                    }

                    return respons;
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown. After logging, control falls through to return
                // null.
                _log.Error("Ser_LIS_OUT.PROC_OR_GETLABDETAIL_OUT接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// 获取检验返回字符串
        /// </summary>
        /// <returns></returns>
        public string GetAllLIS_OutByJson(string fsno = null, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards fsno as sno, so an empty fsno also falls back to the current patient's
            // HospitalNumber.
            var responses = GetAllLIS_Out(fsno, savePath, isSaveToXml);
            // A null result and an empty result both give string.Empty here, not "[]" as the
            // Deserialize methods return.
            if (responses != null && responses.Count>0)
            {
                // Serializes the whole record list with Newtonsoft.Json's JavaScriptConvert into a
                // JSON array string.
                return JavaScriptConvert.SerializeObject(responses);
            }
            return string.Empty;
        }

        /// <summary>
        /// EMR接口调用
        /// </summary>
        /// <returns></returns>
        public proc_emr_get_all_out_Response EMRGetAll_Out(string sno)
        {
            try
            {
                // Follows the same proxy and request pattern as GetAllLIS_Out, with two
                // differences: there is no fallback to the current patient, and the raw response
                // wrapper is returned.
                proc_emr_get_all_out webService = CreateWebService<proc_emr_get_all_out>("proc_emr_get_all_out", 0);

                proc_emr_get_all_out_RequestRecord[] requests = new proc_emr_get_all_out_RequestRecord[1];
                requests[0] = new proc_emr_get_all_out_RequestRecord();
                // sno is sent exactly as given. A null or empty value goes to the service
                // unchanged and is not replaced with HospitalNumber.
                requests[0].FACT_SNO = sno;
                requests[0].TYPE = GetSearchType();

                proc_emr_get_all_out_Request request = new proc_emr_get_all_out_Request(requests);
                proc_emr_get_all_out_Response responses = webService.proc_emr_get_all_out(request);
                // Returns the wrapper whatever it contains, even when its response array is null
                // or empty. Callers must check the array themselves.
                return responses;
            }
            catch (Exception e)
            {
                _log.Error("Ser_EMR_OUT.proc_emr_get_all_out接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }

            // Reached only when an exception was caught and logged.
            return null;
        }

        /// <summary>
        /// Maps PEntity.State to the TYPE code sent by most fetch methods. "0" or "2" gives "3001",
        /// "1" gives "2001", and any other value, including null, gives "". For example, a patient
        /// with State "2" is queried with TYPE "3001". A null PEntity throws here, and the calling
        /// method's catch handles it where one exists.
        /// </summary>
        private string GetSearchType()
        {
            string type = "";
            // String comparison with ==, so a State of " 0" or "00" does not match and falls
            // through to the empty code.
            if (PatientRuntimeInfo.PEntity.State == "0" || PatientRuntimeInfo.PEntity.State == "2") //门诊,体检
            {
                type = "3001";
            }
            else if (PatientRuntimeInfo.PEntity.State == "1") //病人
            {
                type = "2001";
            }

            return type;
        }

        /// <summary>
        /// 首页接口
        /// </summary>
        /// <returns></returns>
        public List<Ser_STA_OUT.proc_sta_get_all_out_ResponseRecord> GetStat_OUT(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same single-record pattern, but this procedure's request field is named FACTSNO
                // rather than FACT_SNO.
                proc_sta_get_all_out webService = CreateWebService<proc_sta_get_all_out>("proc_sta_get_all_out", 0);

                Ser_STA_OUT.proc_sta_get_all_out_RequestRecord[] requests = new Ser_STA_OUT.proc_sta_get_all_out_RequestRecord[1];
                requests[0] = new Ser_STA_OUT.proc_sta_get_all_out_RequestRecord();
                // Empty sno falls back to the current patient's HospitalNumber, as in
                // GetAllLIS_Out.
                if (string.IsNullOrEmpty(sno))
                {
                    requests[0].FACTSNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                }
                else
                {
                    requests[0].FACTSNO = sno;
                }

                requests[0].TYPE = GetSearchType();

                proc_sta_get_all_out_Request request = new proc_sta_get_all_out_Request(requests);
                proc_sta_get_all_out_Response responses = webService.proc_sta_get_all_out(request);
                // An empty or missing response array leads to the null return after the catch
                // block.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    var response = responses.response.ToList();
                    if(isSaveToXml)
                    {
                        XmlSerialize xmlSerialize = new XmlSerialize();
                        // This save passes false as the third argument, where the other save calls
                        // in this class pass true.
                        xmlSerialize.SerializeToXml<List<proc_sta_get_all_out_ResponseRecord>>(response, savePath, false);
                    }

                    return response;
                }
            }
            catch (Exception e)
            {
                // The failure is logged and then the method returns null, just as it does for an
                // empty result.
                _log.Error("Ser_STA_OUT.proc_sta_get_all_out接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 病人接口
        /// </summary>
        /// <returns></returns>
        public List<BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_ResponseRecord> GetPatientInfo_Out(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // There is no try/catch in this method. Exceptions from creating the proxy, from a
            // null PEntity or from the service call reach the caller instead of being logged and
            // turned into null.
            PROC_OR_GETPATIENTINFO_OUT webService = CreateWebService<PROC_OR_GETPATIENTINFO_OUT>("PROC_OR_GETPATIENTINFO_OUT", 0);

            BraveTra.Engine.Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_RequestRecord[] requests = new Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_RequestRecord[1];
            requests[0] = new Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_RequestRecord();

            // Empty sno falls back to the current patient's HospitalNumber.
            if (string.IsNullOrEmpty(sno))
            {
                requests[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
            }
            else
            {
                requests[0].FACT_SNO = sno;
            }

            requests[0].TYPE = GetSearchType();

            PROC_OR_GETPATIENTINFO_OUT_Request request = new PROC_OR_GETPATIENTINFO_OUT_Request(requests);
            PROC_OR_GETPATIENTINFO_OUT_Response responses = webService.PROC_OR_GETPATIENTINFO_OUT(request);
            // Only a non-empty response array produces a list. Anything else returns null.
            if (responses != null && responses.response != null && responses.response.Length > 0)
            {
                var respons = responses.response.ToList();
                //用于程序测试数据
                if (isSaveToXml)
                {
                    XmlSerialize xmlSerialize = new XmlSerialize();
                    // Writes the patient records to savePath, but only when isSaveToXml is true.
                    xmlSerialize.SerializeToXml<List<PROC_OR_GETPATIENTINFO_OUT_ResponseRecord>>(respons, savePath, true);
                }

                return respons;
            }

            return null;
        }

        /// <summary>
        /// 医嘱接口
        /// </summary>
        /// <returns></returns>
        public List<Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_ResponseRecord> GetAdvice_Out(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The orders procedure names its patient-number field FIN_SNO instead of FACT_SNO
                // or FACTSNO.
                PROC_OR_GETORDERS_OUT webService = CreateWebService<PROC_OR_GETORDERS_OUT>("PROC_OR_GETORDERS_OUT", 0);

                Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_RequestRecord[] requests = new Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_RequestRecord[1];
                requests[0] = new Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_RequestRecord();
                // Null or empty sno falls back to the current patient's HospitalNumber.
                if (string.IsNullOrEmpty(sno))
                {
                    requests[0].FIN_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                }
                else
                {
                    requests[0].FIN_SNO = sno;
                }

                requests[0].TYPE = GetSearchType();

                Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_Request request = new Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_Request(requests);
                Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_Response responses = webService.PROC_OR_GETORDERS_OUT(request);
                // An empty result returns null, so callers cannot tell "no orders" apart from a
                // logged failure.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    var respons = responses.response.ToList();
                    //用于程序测试数据
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSerialize = new XmlSerialize();
                        // The file written here has the list shape that SerializeAdvice reads
                        // back.
                        xmlSerialize.SerializeToXml<List<PROC_OR_GETORDERS_OUT_ResponseRecord>>(respons, savePath, true);
                    }

                    return respons;
                }
            }
            catch (Exception e)
            {
                // Logs and falls through to the null return.
                _log.Error("Ser_Advice_OUT.PROC_OR_GETORDERS_OUT 接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 反序列化医嘱数据
        /// </summary>
        /// <returns></returns>
        public List<PROC_OR_GETORDERS_OUT_ResponseRecord> SerializeAdvice(string path, bool isDe)
        {
            // Reads an orders list back from path, as written by GetAdvice_Out with isSaveToXml.
            // The isDe argument is not passed on. The true argument matches the one used when
            // saving.
            XmlSerialize xmlSerialize = new XmlSerialize();
            // Any exception raised while reading the file is not caught in this method.
            var Dorders = xmlSerialize.DeserializeToModel<List<PROC_OR_GETORDERS_OUT_ResponseRecord>>(path, true);
            return Dorders;
        }

        /// <summary>
        /// 检查接口(存储到文档中)
        /// </summary>
        /// <returns></returns>
        public BraveTra.Engine.Ser_Eaxm_OUT.PROC_OR_EXAM_OUT_Response GetExam_Out(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // This method returns the whole response wrapper instead of a list of records.
                PROC_OR_EXAM_OUT webService = CreateWebService<PROC_OR_EXAM_OUT>("PROC_OR_EXAM_OUT", 0);

                BraveTra.Engine.Ser_Eaxm_OUT.PROC_OR_EXAM_OUT_RequestRecord[] requests = new Ser_Eaxm_OUT.PROC_OR_EXAM_OUT_RequestRecord[1];
                requests[0] = new Ser_Eaxm_OUT.PROC_OR_EXAM_OUT_RequestRecord();
                // Uses the same empty-sno fallback as the other fetch methods, written as a
                // conditional expression.
                requests[0].FACTSNO = string.IsNullOrEmpty(sno) ? PatientRuntimeInfo.PEntity.HospitalNumber : sno;

                requests[0].TYPE = GetSearchType();

                BraveTra.Engine.Ser_Eaxm_OUT.PROC_OR_EXAM_OUT_Request request = new Ser_Eaxm_OUT.PROC_OR_EXAM_OUT_Request(requests);
                BraveTra.Engine.Ser_Eaxm_OUT.PROC_OR_EXAM_OUT_Response responses = webService.PROC_OR_EXAM_OUT(request);


                // The wrapper is returned only when its array holds at least one record. Otherwise
                // the method returns null.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    if (isSaveToXml)
                        new XmlSerialize().SerializeToXml<PROC_OR_EXAM_OUT_Response>(responses, savePath, true);
                    return responses;
                }

            }
            catch (Exception ex)
            {
                // After logging, the method returns null.
                _log.Error("Ser_Eaxm_OUT.PROC_OR_EXAM_OUT接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }



        /// <summary>
        /// 获取往次检查
        /// </summary>
        /// <returns></returns>
        public List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord> GetEaxm_Previous(string param, string savePath = "", bool isSaveToXml = false,string type="")
        {
            try
            {
                // param is the patient number here. It is sent without any fallback to the current
                // patient.
                PROC_OR_GETEXAM_ORTHER webService = CreateWebService<PROC_OR_GETEXAM_ORTHER>("PROC_OR_GETEXAM_ORTHER", 0);

                BraveTra.Engine.Ser_Eaxm_Previous.PROC_OR_GETEXAM_ORTHER_RequestRecord[] requests = new PROC_OR_GETEXAM_ORTHER_RequestRecord[1];
                requests[0] = new PROC_OR_GETEXAM_ORTHER_RequestRecord();
                requests[0].FACTSNO = param;
                // A non-empty type overrides GetSearchType. For example, passing "2001" queries
                // with that code whatever the current patient's State is.
                if (!string.IsNullOrEmpty(type))
                    requests[0].TYPE = type;
                else
                    requests[0].TYPE = GetSearchType();

                PROC_OR_GETEXAM_ORTHER_Request request = new PROC_OR_GETEXAM_ORTHER_Request(requests);
                PROC_OR_GETEXAM_ORTHER_Response responses = webService.PROC_OR_GETEXAM_ORTHER(request);
                // Null or empty responses return null.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    // A JSON round trip converts the service's record type into
                    // PROC_OR_GETEHRCOMMEXAM_ResponseRecord. Newtonsoft.Json matches properties by
                    // name, so any field with no counterpart in the target type is dropped.
                    var returnResult = JavaScriptConvert.DeserializeObject<List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(
                        JavaScriptConvert.SerializeObject(responses.response.ToList()));
                    if (isSaveToXml)
                        new XmlSerialize().SerializeToXml<List<PROC_OR_GETEHRCOMMEXAM_ResponseRecord>>(returnResult, savePath, true);

                    return returnResult;
                }
            }
            catch (Exception e)
            {
                // Covers failures in both the service call and the JSON conversion.
                _log.Error("Ser_Eaxm_Previous.PROC_OR_GETEXAM_ORTHER接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }

            return null;

        }




        /// <summary>
        /// 微生物接口
        /// </summary>
        /// <returns></returns>
        public List<proc_or_get_labmicro_out_ResponseRecord> GetLabmicro_Out(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Microbiology lab procedure. It uses the same single-record pattern, with the
                // patient number in FACT_SNO.
                proc_or_get_labmicro_out webService = CreateWebService<proc_or_get_labmicro_out>("proc_or_get_labmicro_out", 0);

                BraveTra.Engine.Ser_Labmicro_Out.proc_or_get_labmicro_out_RequestRecord[] requests = new proc_or_get_labmicro_out_RequestRecord[1];
                requests[0] = new proc_or_get_labmicro_out_RequestRecord();
                // Empty sno falls back to the current patient's HospitalNumber.
                requests[0].FACT_SNO = string.IsNullOrEmpty(sno) ? PatientRuntimeInfo.PEntity.HospitalNumber : sno;
                requests[0].TYPE = GetSearchType();

                proc_or_get_labmicro_out_Request request = new proc_or_get_labmicro_out_Request(requests);
                proc_or_get_labmicro_out_Response responses = webService.proc_or_get_labmicro_out(request);
                // An empty response array leads to the null return.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    var respons = responses.response.ToList();
                    //用于程序测试数据
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSerialize = new XmlSerialize();
                        // Writes the microbiology list that SerializeLabmicro reads back.
                        xmlSerialize.SerializeToXml<List<proc_or_get_labmicro_out_ResponseRecord>>(respons, savePath, true);
                    }

                    return respons;
                }
            }
            catch (Exception e)
            {
                // Logs and falls through to the null return.
                _log.Error("Ser_Labmicro_Out.proc_or_get_labmicro_out 接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 反序列化数据
        /// </summary>
        /// <returns></returns>
        public List<proc_or_get_labmicro_out_ResponseRecord> SerializeLabmicro(string path, bool isDe)
        {
            // Reads a microbiology list back from path. The isDe argument is not used in the call,
            // and file errors are not caught here.
            XmlSerialize xmlSerialize = new XmlSerialize();
            var labMicros = xmlSerialize.DeserializeToModel<List<proc_or_get_labmicro_out_ResponseRecord>>(path, true);
            return labMicros;
        }

        /// <summary>
        /// 列表查询
        /// </summary>
        /// <returns></returns>
        public List<PROC_OR_GETOUTPATIENTLIST_ResponseRecord> SerachPatient_Out( string name = "", string type = "", string ID = "", string startDate = "", string endDate = "")
        {
            try
            {
                // Searches the outpatient list by name, ID, type and date range rather than by one
                // patient number. It never returns null.
                PROC_OR_GETOUTPATIENTLIST webService = CreateWebService<PROC_OR_GETOUTPATIENTLIST>("PROC_OR_GETOUTPATIENTLIST", 0);

                PROC_OR_GETOUTPATIENTLIST_RequestRecord[] requests = new Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_RequestRecord[1];
                requests[0] = new Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_RequestRecord();
                //默认时间等于今日前一年
                if (string.IsNullOrEmpty(startDate))
                {
                    startDate = DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd");
                    endDate = DateTime.Now.ToString("yyyy-MM-dd");
                }
                requests[0].EDATE = endDate;
                requests[0].SDATE = startDate;
                requests[0].NAME = name;
                // An empty ID is sent as "0000" and never as an empty string.
                if (string.IsNullOrEmpty(ID)) ID = "0000";
                requests[0].ID = ID;
                // TYPE comes straight from the caller and is not derived from the patient state.
                // An empty type is sent as is.
                requests[0].TYPE = type;

                PROC_OR_GETOUTPATIENTLIST_Request request = new Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST_Request(requests);
                PROC_OR_GETOUTPATIENTLIST_Response responses = webService.PROC_OR_GETOUTPATIENTLIST(request);
                // An empty result falls to the new empty list below instead of returning null.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {                    
                    var respons = responses.response.ToList();
                    return respons;
                }

                //返回new 出来的集合不能为空 页面序列化会出问题
                return new List<PROC_OR_GETOUTPATIENTLIST_ResponseRecord>();
            }
            catch (Exception e)
            {
                // A failure is logged and also returns an empty list, so callers cannot tell an
                // error apart from zero matches.
                _log.Error("Ser_GetPatient_OUT.PROC_OR_GETOUTPATIENTLIST"+e.Message + "\r\n" + e.StackTrace);
                return new List<PROC_OR_GETOUTPATIENTLIST_ResponseRecord>();
            }
        }

        /// <summary>
        /// 首页三测单数据
        /// </summary>
        /// <param name="sno"></param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<PROC_THREE_SINGLE_01_OUT_ResponseRecord> GetThreeSingle_Out(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Front-page three-measurement data. The request sets only FACTSNO and never sets
                // TYPE.
                PROC_THREE_SINGLE_01_OUT webService = CreateWebService<PROC_THREE_SINGLE_01_OUT>("PROC_THREE_SINGLE_01_OUT", 0);

                BraveTra.Engine.Ser_ThreeSingle01_OUT.PROC_THREE_SINGLE_01_OUT_RequestRecord[] requests = new PROC_THREE_SINGLE_01_OUT_RequestRecord[1];
                requests[0] = new PROC_THREE_SINGLE_01_OUT_RequestRecord();
                // Empty sno falls back to the current patient's HospitalNumber.
                if (string.IsNullOrEmpty(sno))
                {
                    requests[0].FACTSNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                }
                else
                {
                    requests[0].FACTSNO = sno;
                }
                
                // TYPE is left at the record's default, so the current patient's State does not
                // affect this query.
                PROC_THREE_SINGLE_01_OUT_Request request = new PROC_THREE_SINGLE_01_OUT_Request(requests);
                PROC_THREE_SINGLE_01_OUT_Response responses = webService.PROC_THREE_SINGLE_01_OUT(request);
                // An empty response array leads to the null return.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    var respons = responses.response.ToList();
                    //用于程序测试数据
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSerialize = new XmlSerialize();
                        // Writes the list shape that DeserializeThreeSingleOut reads back.
                        xmlSerialize.SerializeToXml<List<PROC_THREE_SINGLE_01_OUT_ResponseRecord>>(respons, savePath,true);
                    }
                    
                    return respons;
                }
            }
            catch (Exception e)
            {
                // Logs and falls through to the null return.
                _log.Error("Ser_ThreeSingle01_OUT.PROC_THREE_SINGLE_01_OUT 接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 体温单数据
        /// </summary>
        /// <param name="sno"></param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<PROC_THREE_SINGLE_02_OUT_ResponseRecord> GetThreeSingleButton_Out(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Temperature-chart procedure. It uses neither the current patient's
                // HospitalNumber nor TYPE.
                PROC_THREE_SINGLE_02_OUT webService = CreateWebService<PROC_THREE_SINGLE_02_OUT>("PROC_THREE_SINGLE_02_OUT", 0);

                BraveTra.Engine.Ser_ThreeSingle02_OUT.PROC_THREE_SINGLE_02_OUT_RequestRecord[] requests = new PROC_THREE_SINGLE_02_OUT_RequestRecord[1];
                requests[0] = new PROC_THREE_SINGLE_02_OUT_RequestRecord();
                // sno is sent exactly as given, even when it is null or empty.
                requests[0].FACTSNO = sno;               

                PROC_THREE_SINGLE_02_OUT_Request request = new PROC_THREE_SINGLE_02_OUT_Request(requests);
                PROC_THREE_SINGLE_02_OUT_Response responses = webService.PROC_THREE_SINGLE_02_OUT(request);
                // An empty response array leads to the null return.
                if (responses != null && responses.response != null && responses.response.Length > 0)
                {
                    var respons = responses.response.ToList();
                    //用于程序测试数据
                    if (isSaveToXml)
                    {
                        XmlSerialize xmlSerialize = new XmlSerialize();
                        // Writes the list shape that DeserializeThreeSingle02Out reads back.
                        xmlSerialize.SerializeToXml<List<PROC_THREE_SINGLE_02_OUT_ResponseRecord>>(respons, savePath, true);
                    }
                    return respons;
                }
            }
            catch (Exception e)
            {
                // Logs and falls through to the null return.
                _log.Error("Ser_ThreeSingle02_OUT.PROC_THREE_SINGLE_02_OUT接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <returns></returns>
        public string DeserializeThreeSingleOut(string path)
        {
            // Reads a saved three-measurement list from path and returns it as JSON text. Errors
            // while reading the file are not caught here.
            XmlSerialize xmlSerialize = new XmlSerialize();
            var response = xmlSerialize.DeserializeToModel<List<PROC_THREE_SINGLE_01_OUT_ResponseRecord>>(path, true);
            // A null or empty list gives the literal "[]", so callers always receive a JSON array
            // string.
            if (response != null && response.Count > 0)
                return JavaScriptConvert.SerializeObject(response);
            return "[]";
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <returns></returns>
        public string DeserializeThreeSingle02Out(string path)
        {
            // Same as DeserializeThreeSingleOut, but for the temperature-chart record type written
            // by GetThreeSingleButton_Out.
            XmlSerialize xmlSerialize = new XmlSerialize();
            // The true argument matches the one the save call used.
            var response = xmlSerialize.DeserializeToModel<List<PROC_THREE_SINGLE_02_OUT_ResponseRecord>>(path, true);
            if (response != null && response.Count > 0)
                return JavaScriptConvert.SerializeObject(response);
            return "[]"; 
        }


        
    }
}
