/*
 * Fetches two kinds of three-measurement chart records, the chart rows and the raw vital-sign
 * rows, and hands them out as typed lists or JSON strings. Each list getter picks its source from
 * PatientRuntimeInfo.IsOutPatient. Outpatients go through OutWebservice, and in-patients call a
 * generated web service client built by CreateWebService. The in-patient path can also write the
 * result to an XML file. The matching Deserialize methods read such a file back as JSON.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_ThreeSingle;
using BraveTra.Engine.Ser_ThreeSingle02;
using BraveTra.Engine.WebService.Out;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveTra.Engine.WebService
{
    /// <summary>
    /// 三测单数据查询
    /// </summary>
    public class ThreeSingle:Commonality
    {
        /// <summary>
        /// Logger shared by both list getters; failures are only recorded here, never rethrown.
        /// </summary>
        private ILog _log = log4net.LogManager.GetLogger(typeof(ThreeSingle));

        /// <summary>
        /// 三测单数据查询
        /// </summary>
        /// <returns></returns>
        public List<PROC_THREE_SINGLE_01_ResponseRecord> GetThreeSingle(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Outpatients take a different service whose record type differs from the
                // in-patient one.
                if (PatientRuntimeInfo.IsOutPatient)
                {
                    var ser_Three_Out = new OutWebservice().GetThreeSingle_Out(sno, savePath, isSaveToXml);
                    if (ser_Three_Out != null && ser_Three_Out.Count > 0)
                    {
                        // The list goes out to JSON and back in, so values carry over to the
                        // in-patient record type by matching property names. A null or empty
                        // outpatient result falls through to the final null.
                        return JavaScriptConvert.DeserializeObject<List<PROC_THREE_SINGLE_01_ResponseRecord>>(JavaScriptConvert.SerializeObject(ser_Three_Out));
                    }
                }
                else
                {
                    // The client comes from the Commonality base class, keyed by the service name.
                    var pROC_THREE_SINGLE_01 = CreateWebService<PROC_THREE_SINGLE_01>("PROC_THREE_SINGLE_01", 0);
                    PROC_THREE_SINGLE_01_RequestRecord[] arrRecords = new PROC_THREE_SINGLE_01_RequestRecord[1];
                    arrRecords[0] = new PROC_THREE_SINGLE_01_RequestRecord();
                    // With no serial number given, the current patient's HospitalNumber is queried
                    // instead. GetThreeSingleButton has no such fallback.
                    if (string.IsNullOrEmpty(sno))
                    {
                        arrRecords[0].FACTSNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                    }
                    else
                    {
                        arrRecords[0].FACTSNO = sno;
                    }
                    PROC_THREE_SINGLE_01_Request request = new PROC_THREE_SINGLE_01_Request(arrRecords);

                    PROC_THREE_SINGLE_01_Response response = pROC_THREE_SINGLE_01.PROC_THREE_SINGLE_01(request);

                    // A null response, a null array or zero records all end in a null return, not
                    // an empty list.
                    if (response != null && response.response != null && response.response.Length > 0)
                    {
                        var list = response.response.ToList<PROC_THREE_SINGLE_01_ResponseRecord>();
                        // This file-saving step sits only in the in-patient branch. The outpatient
                        // branch passes savePath and isSaveToXml on to OutWebservice.
                        if (isSaveToXml)
                        {
                            new XmlSerialize().SerializeToXml<List<PROC_THREE_SINGLE_01_ResponseRecord>>(list, savePath, true);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from XML saving, is logged with its stack trace,
                // and the method returns null.
                _log.Error("Ser_ThreeSingle.PROC_THREE_SINGLE_01 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Reads a record list from an XML file, such as one written by GetThreeSingle. It returns
        /// the records as JSON, or "[]" when the file yields null or no records.
        /// </summary>
        public string DeserializeThreeSingle(string path)
        {
            var list = new XmlSerialize().DeserializeToModel<List<PROC_THREE_SINGLE_01_ResponseRecord>>(path, true);
            if (list != null && list.Count > 0)
                return JavaScriptConvert.SerializeObject(list);
            return "[]";
        }

        /// <summary>
        /// 三测单数据查询
        /// </summary>
        /// <returns></returns>
        public string GetThreeSingleByJson(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            // Null (failure or no data) and an empty list both become "[]", so callers of the JSON
            // form cannot tell an error from an empty chart.
            var list = GetThreeSingle(sno, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }

        /// <summary>
        /// 三测单查询体征原数据
        /// </summary>
        /// <param name="sno">患者住院流水号</param>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存到本地xml文件</param>
        /// <returns></returns>
        public List<PROC_THREE_SINGLE_02_ResponseRecord> GetThreeSingleButton(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                if (PatientRuntimeInfo.IsOutPatient)
                {
                    var ser_ThreeButton_Out = new OutWebservice().GetThreeSingleButton_Out(sno, savePath, isSaveToXml);
                    if (ser_ThreeButton_Out != null && ser_ThreeButton_Out.Count > 0)
                    {
                        return JavaScriptConvert.DeserializeObject<List<PROC_THREE_SINGLE_02_ResponseRecord>>(JavaScriptConvert.SerializeObject(ser_ThreeButton_Out));
                    }
                }
                else
                {
                    // Builds a one-record request like GetThreeSingle, but against the second
                    // service.
                    var pROC_THREE_SINGLE_02 = CreateWebService<PROC_THREE_SINGLE_02>("PROC_THREE_SINGLE_02", 0);
                    PROC_THREE_SINGLE_02_RequestRecord[] arrRecords = new PROC_THREE_SINGLE_02_RequestRecord[1];
                    arrRecords[0] = new PROC_THREE_SINGLE_02_RequestRecord();
                    // The serial number is sent as given; a null or empty value is not replaced
                    // with the current patient's number.
                    arrRecords[0].FACTSNO = sno;
                    PROC_THREE_SINGLE_02_Request request = new PROC_THREE_SINGLE_02_Request(arrRecords);
                    PROC_THREE_SINGLE_02_Response response = pROC_THREE_SINGLE_02.PROC_THREE_SINGLE_02(request);
                    // Same rule as GetThreeSingle: a missing or empty response gives null.
                    if (response != null && response.response != null && response.response.Length > 0)
                    {
                        var list = response.response.ToList<PROC_THREE_SINGLE_02_ResponseRecord>();
                        if (isSaveToXml)
                        {
                            new XmlSerialize().SerializeToXml<List<PROC_THREE_SINGLE_02_ResponseRecord>>(list, savePath, true);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed the same way as in GetThreeSingle, and the method returns
                // null.
                _log.Error("Ser_ThreeSingle02.PROC_THREE_SINGLE_02接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 三测单查询体征原数据
        /// </summary>
        /// <param name="sno">患者住院流水号</param>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存到本地xml文件</param>
        /// <returns></returns>
        public string GetThreeSingleButtonByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            // Wraps GetThreeSingleButton; a null or empty result is turned into the literal "[]".
            var list = GetThreeSingleButton(sno, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(list);
            }
            return "[]";
        }

        /// <summary>
        /// 反序列化三测单体征xml数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string DeserializeThreeSingle02(string path)
        {
            // Counterpart of DeserializeThreeSingle for files holding the vital-sign record type.
            // An empty or null list again gives "[]".
            var list = new XmlSerialize().DeserializeToModel<List<PROC_THREE_SINGLE_02_ResponseRecord>>(path, true);
            if (list != null && list.Count > 0)
                return JavaScriptConvert.SerializeObject(list);
            return "[]";
        }
    }
}
