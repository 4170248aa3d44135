/*
 * Fetches patient and medical order records from external web services and hands them back as
 * typed lists or as JSON text. Each inpatient lookup builds a one-element request array holding a
 * single number, calls a proxy from the inherited CreateWebService, and copies the response array
 * into a list; a null or empty response gives null. When PatientRuntimeInfo.IsOutPatient is set,
 * GetPatientInfo and GetOrders call OutWebservice instead and convert its records to the inpatient
 * record type through a JSON round-trip. XmlSerialize can optionally write the fetched list to
 * disk. The ByJson methods wrap the list methods and return an empty string when nothing came
 * back.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_GetPatientInfo;
using BraveTra.Engine.Ser_OR_GetOrders;
using BraveTra.Engine.WebService.Out;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BraveTra.Engine
{
    /// <summary>
    /// Inherits CreateWebService from Commonality and reads the shared PatientRuntimeInfo state, so
    /// the current patient must be set before the methods that fall back to it are called.
    /// </summary>
    public class EHR : Commonality
    {
        /// <summary>
        /// One logger per EHR instance, used by the catch blocks to record interface failures with
        /// message and stack trace.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(EHR));

        #region 获取患者信息 Ser_GetPatientInfo
        /// <summary>
        /// 获取患者信息
        /// </summary>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存到硬盘</param>
        /// <param name="sno">住院号</param>
        /// <returns></returns>
        public List<PROC_OR_GETPATIENTINFO_ResponseRecord> GetPatientInfo(string savePath = "", bool isSaveToXml = false, string sno = null)
        {
            // Any exception, whether from proxy creation, the call or the XML save, is logged and
            // turns into a null return rather than reaching the caller.
            try
            {
                //获取门诊住院标识
                if (!PatientRuntimeInfo.IsOutPatient)
                {
                    // The proxy comes from the inherited CreateWebService under the service name;
                    // the request wraps an array with exactly one record.
                    PROC_OR_GETPATIENTINFO wsObject = this.CreateWebService<PROC_OR_GETPATIENTINFO>("PROC_OR_GETPATIENTINFO");
                    PROC_OR_GETPATIENTINFO_RequestRecord[] inPutPara = new PROC_OR_GETPATIENTINFO_RequestRecord[1];
                    inPutPara[0] = new PROC_OR_GETPATIENTINFO_RequestRecord();
                    // An empty or null sno falls back to the current patient's hospital number, so
                    // callers can omit it for the active patient.
                    if (string.IsNullOrEmpty(sno))
                    {
                        inPutPara[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                    }
                    else
                    {
                        inPutPara[0].FACT_SNO = sno;
                    }
                    PROC_OR_GETPATIENTINFO_Request millIn = new PROC_OR_GETPATIENTINFO_Request(inPutPara);
                    PROC_OR_GETPATIENTINFO_Response result = wsObject.PROC_OR_GETPATIENTINFO(millIn);
                    // All three checks are needed: a missing response object, a null array or a
                    // zero-length array each skip to the null return below.
                    if (result != null && result.response != null && result.response.Length > 0)
                    {
                        List<PROC_OR_GETPATIENTINFO_ResponseRecord> resultList = result.response.ToList();
                        if (isSaveToXml)
                        {
                            XmlSerialize xz = new XmlSerialize();
                            // The list is written before it is returned, so a failed save lands in
                            // the catch and the caller gets null even though the data was fetched.
                            xz.SerializeToXml<List<PROC_OR_GETPATIENTINFO_ResponseRecord>>(resultList, savePath, true);
                        }
                        return resultList;
                    }
                }
                else
                {
                    // The outpatient branch passes sno through unchanged, with no fallback to the
                    // hospital number here, and handles saving inside OutWebservice.
                    List<Ser_PatientInfo_OUT.PROC_OR_GETPATIENTINFO_OUT_ResponseRecord> outResult = new OutWebservice().GetPatientInfo_Out(sno, savePath, isSaveToXml);
                    string info = JavaScriptConvert.SerializeObject(outResult);
                    // Serializing the outpatient records and deserializing them as inpatient
                    // records matches properties by name, so only fields with the same names carry
                    // over.
                    return JavaScriptConvert.DeserializeObject<List<PROC_OR_GETPATIENTINFO_ResponseRecord>>(info);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetPatientInfo.PROC_OR_GETPATIENTINFO 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            // Reached when the response is empty, when an exception was caught, or when the
            // inpatient branch found nothing.
            return null;
        }

        /// <summary>
        /// 获取下传患者信息
        /// </summary>
        /// <param name="sno">住院号</param>
        public List<PROC_OR_GETPATIENTINFO_ResponseRecord> GetPatientInfoDown(string sno)
        {
            // Same request as the inpatient branch of GetPatientInfo, but it ignores IsOutPatient,
            // never saves, and has no try block, so service errors propagate to the caller.
            PROC_OR_GETPATIENTINFO wsObject = this.CreateWebService<PROC_OR_GETPATIENTINFO>("PROC_OR_GETPATIENTINFO");
            PROC_OR_GETPATIENTINFO_RequestRecord[] inPutPara = new PROC_OR_GETPATIENTINFO_RequestRecord[1];
            inPutPara[0] = new PROC_OR_GETPATIENTINFO_RequestRecord();
            if (string.IsNullOrEmpty(sno))
            {
                inPutPara[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
            }
            else
            {
                inPutPara[0].FACT_SNO = sno;
            }
            PROC_OR_GETPATIENTINFO_Request millIn = new PROC_OR_GETPATIENTINFO_Request(inPutPara);
            PROC_OR_GETPATIENTINFO_Response result = wsObject.PROC_OR_GETPATIENTINFO(millIn);

            if (result != null && result.response != null && result.response.Length > 0)
            {
                List<PROC_OR_GETPATIENTINFO_ResponseRecord> resultList = result.response.ToList();
                return resultList;
            }
            // A null or empty response gives null, the same as GetPatientInfo.
            return null;
        }


        /// <summary>
        /// 返回Json
        /// </summary>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存到硬盘</param>
        /// <returns></returns>
        public string GetPatientInfoByJson(string savePath = "", bool isSaveToXml = false)
        {
            // No sno is passed, so the inpatient path queries the current patient's hospital
            // number and the outpatient path receives null.
            List<PROC_OR_GETPATIENTINFO_ResponseRecord> ent = GetPatientInfo(savePath, isSaveToXml);
            if (ent != null && ent.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(ent);
            }
            // Null and an empty list both become an empty string, so callers cannot tell a failed
            // call from a patient with no records.
            return string.Empty;
        }
        #endregion

        #region 获取基本病人信息 Ser_GetPetientBaseInfo
        /// <summary>
        /// 获取基本病人信息
        /// </summary>
        /// <param name="sno">住院号</param>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存</param>
        /// <returns></returns>
        public List<Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord> GetPetientBaseInfo(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            // Mirrors GetPatientInfo with the proxy and record types from the
            // Ser_GetPetientBaseInfo namespace under the same service name, but it has no
            // outpatient branch.
            try
            {
                Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO wsObject = this.CreateWebService<Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO>("PROC_OR_GETPATIENTINFO");
                Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_RequestRecord[] inPutPara = new Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_RequestRecord[1];
                inPutPara[0] = new Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_RequestRecord();
                // As in GetPatientInfo, an empty sno uses the current patient's hospital number.
                if (string.IsNullOrEmpty(sno))
                {
                    inPutPara[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                }
                else
                {
                    inPutPara[0].FACT_SNO = sno;
                }
                Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_Request millIn = new Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_Request(inPutPara);
                Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_Response result = wsObject.PROC_OR_GETPATIENTINFO(millIn);
                if (result != null && result.response != null && result.response.Length > 0)
                {
                    List<Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord> resultList = result.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize xz = new XmlSerialize();
                        xz.SerializeToXml<List<Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord>>(resultList, savePath, true);
                    }
                    // Returned after the optional XML save; an empty response falls through to the
                    // null below.
                    return resultList;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 返回Json
        /// </summary>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存到硬盘</param>
        /// <returns></returns>
        public string GetPetientBaseInfoByJson(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            // Forwards all three arguments, so an explicit sno here overrides the current patient.
            List<Ser_GetPetientBaseInfo.PROC_OR_GETPATIENTINFO_ResponseRecord> ent = GetPetientBaseInfo(sno, savePath, isSaveToXml);
            if (ent != null && ent.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(ent);
            }
            return string.Empty;
        }
        #endregion

        #region 获取医嘱信息 Ser_OR_GetOrders
        /// <summary>
        /// 获取医嘱
        /// </summary>
        /// <param name="fInSno">住院流水号</param>
        /// <returns></returns>
        public List<PROC_OR_GETZYORDERS_ResponseRecord> GetOrders(string fInSno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Outpatients are routed to the outpatient orders service; the inpatient proxy is
                // never created on this path.
                if (PatientRuntimeInfo.IsOutPatient)
                {
                    List<Ser_Advice_OUT.PROC_OR_GETORDERS_OUT_ResponseRecord> outResult = new OutWebservice().GetAdvice_Out(fInSno, savePath, isSaveToXml);
                    // A null outpatient result skips the conversion and falls through to the null
                    // return.
                    if (outResult != null)
                    {
                        string xmlText = JavaScriptConvert.SerializeObject(outResult);
                        // The same by-name JSON conversion as in GetPatientInfo, here into
                        // inpatient order records.
                        return JavaScriptConvert.DeserializeObject<List<PROC_OR_GETZYORDERS_ResponseRecord>>(xmlText);
                    }
                }
                else
                {
                    PROC_OR_GETZYORDERS wsObject = this.CreateWebService<PROC_OR_GETZYORDERS>("PROC_OR_GETZYORDERS");
                    PROC_OR_GETZYORDERS_RequestRecord[] inPutPara = new PROC_OR_GETZYORDERS_RequestRecord[1];
                    inPutPara[0] = new PROC_OR_GETZYORDERS_RequestRecord();
                    // Unlike the patient lookups there is no fallback: fInSno is sent as given,
                    // even when empty.
                    inPutPara[0].FIN_SNO = fInSno;
                    PROC_OR_GETZYORDERS_Request millIn = new PROC_OR_GETZYORDERS_Request(inPutPara);
                    PROC_OR_GETZYORDERS_Response result = wsObject.PROC_OR_GETZYORDERS(millIn);
                    if (result != null && result.response != null && result.response.Length > 0)
                    {
                        List<PROC_OR_GETZYORDERS_ResponseRecord> resultList = result.response.ToList();
                        if (isSaveToXml)
                        {
                            XmlSerialize xz = new XmlSerialize();
                            xz.SerializeToXml<List<PROC_OR_GETZYORDERS_ResponseRecord>>(resultList, savePath, true);
                        }
                        return resultList;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from both branches end up here and the method returns null.
                _log.Error("Ser_OR_GetOrders.PROC_OR_GETZYORDERS 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 获取医嘱信息
        /// </summary>
        /// <param name="fInSno">住院序列号</param>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存到硬盘</param>
        public List<PROC_OR_GETZYORDERS_ResponseRecord> GetOrdersDown(string fInSno, string savePath = "", bool isSaveToXml = false)
        {
            // Inpatient-only version of GetOrders with no try block, so exceptions from the
            // service or the XML save reach the caller.
            PROC_OR_GETZYORDERS wsObject = this.CreateWebService<PROC_OR_GETZYORDERS>("PROC_OR_GETZYORDERS");
            PROC_OR_GETZYORDERS_RequestRecord[] inPutPara = new PROC_OR_GETZYORDERS_RequestRecord[1];
            inPutPara[0] = new PROC_OR_GETZYORDERS_RequestRecord();
            inPutPara[0].FIN_SNO = fInSno;
            PROC_OR_GETZYORDERS_Request millIn = new PROC_OR_GETZYORDERS_Request(inPutPara);
            PROC_OR_GETZYORDERS_Response result = wsObject.PROC_OR_GETZYORDERS(millIn);
            if (result != null && result.response != null && result.response.Length > 0)
            {
                List<PROC_OR_GETZYORDERS_ResponseRecord> resultList = result.response.ToList();
                if (isSaveToXml)
                {
                    XmlSerialize xz = new XmlSerialize();
                    xz.SerializeToXml<List<PROC_OR_GETZYORDERS_ResponseRecord>>(resultList, savePath, true);
                }
                return resultList;
            }
            return null;
        }

        /// <summary>
        /// Reads a previously saved order list back from the XML file at path through XmlSerialize,
        /// the counterpart of the save in GetOrders; isDe is not read.
        /// </summary>
        public List<PROC_OR_GETZYORDERS_ResponseRecord> SerializeOrders(string path, bool isDe)
        {
            List<PROC_OR_GETZYORDERS_ResponseRecord> xz = new XmlSerialize().DeserializeToModel<List<PROC_OR_GETZYORDERS_ResponseRecord>>(path, true);
            return xz;
        }

        /// <summary>
        /// 返回Json
        /// </summary>
        /// <param name="savePath">保存路径</param>
        /// <param name="isSaveToXml">是否保存到硬盘</param>
        /// <returns></returns>
        public string GetOrdersByJson(string fInSno, string savePath = "", bool isSaveToXml = false)
        {
            // Honors IsOutPatient through GetOrders, so the JSON shape is always the inpatient
            // order record whichever service answered.
            List<PROC_OR_GETZYORDERS_ResponseRecord> ent = GetOrders(fInSno, savePath, isSaveToXml);
            if (ent != null && ent.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(ent);
            }
            return string.Empty;
        }
        #endregion
    }
}
