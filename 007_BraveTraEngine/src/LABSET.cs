/*
 * Fetches lab set records from two web services, either unfiltered or filtered by a department
 * code, as typed lists or JSON strings. Each list method creates a proxy through the inherited
 * CreateWebService and sends a single request record. It turns a non-empty response array into a
 * list, optionally writes it to XML at savePath, and returns it. An empty reply or a caught
 * exception gives null. The ByJson wrappers serialize that list and return String.Empty when there
 * is nothing to serialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveTra.Engine
{
    /// <summary>
    /// LIS检验检查数据接口
    /// </summary>
    public class LABSET : Commonality
    {
        /// <summary>
        /// Per-class logger; each catch block writes the message and stack trace here before the
        /// method returns null.
        /// </summary>
        log4net.ILog _log = log4net.LogManager.GetLogger(typeof(LABSET));
        #region 获获取检验明细


        /// <summary>
        /// Calls PROC_OR_GETLABSET with no filter. The single request record is sent with no field
        /// set, and unlike the LAB methods, no shared patient state is read.
        /// </summary>
        public List<BraveTra.Engine.Ser_GetLaBset.PROC_OR_GETLABSET_ResponseRecord> GetLaBset(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_GetLaBset.PROC_OR_GETLABSET wsGuest = CreateWebService<Ser_GetLaBset.PROC_OR_GETLABSET>("PROC_OR_GETLABSET");
                BraveTra.Engine.Ser_GetLaBset.PROC_OR_GETLABSET_RequestRecord[] request = new BraveTra.Engine.Ser_GetLaBset.PROC_OR_GETLABSET_RequestRecord[] { new Ser_GetLaBset.PROC_OR_GETLABSET_RequestRecord() };
                Ser_GetLaBset.PROC_OR_GETLABSET_Request reqs = new BraveTra.Engine.Ser_GetLaBset.PROC_OR_GETLABSET_Request(request);
                Ser_GetLaBset.PROC_OR_GETLABSET_Response proc_or_result_Response = wsGuest.PROC_OR_GETLABSET(reqs);
                // A null reply, a null array or zero rows all fall through to return null, as does
                // any exception logged below.
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetLaBset.PROC_OR_GETLABSET_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
                    // XML is written only when rows came back.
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
                _log.Error("Ser_GetLaBset.PROC_OR_GETLABSET 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// Returns String.Empty, not "[]", when GetLaBset yields null or no rows, so callers must
        /// check for an empty string before parsing.
        /// </summary>
        public string GetLaBsetByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetLaBset.PROC_OR_GETLABSET_ResponseRecord> orgRecordList = GetLaBset(savePath, isSaveToXml);
            if (orgRecordList != null && orgRecordList.Count > 0)
            {
                return Newtonsoft.Json.JavaScriptConvert.SerializeObject(orgRecordList);
            }
            return String.Empty;
        }

        #endregion

        /// <summary>
        /// 按照检验科室获取检验项目字典
        /// </summary>
        /// <param name="FDEPTCODE">检验科室编码</param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_ResponseRecord> GetLABSETBYDEPTCODE(string FDEPTCODE, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE wsGuest = CreateWebService<BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE>("PROC_OR_GETLABSETBYDEPTCODE");
                BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_RequestRecord[] request = new BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_RequestRecord[] { new BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_RequestRecord() };
                // The department code is the only filter sent. A null or empty FDEPTCODE is passed
                // through unchanged, and the rows returned for it depend on the service.
                request[0].FDEPTCODE = FDEPTCODE;
                BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_Request reqs = new BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_Request(request);
                BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_Response proc_or_result_Response = wsGuest.PROC_OR_GETLABSETBYDEPTCODE(reqs);
                if (proc_or_result_Response != null && proc_or_result_Response.response != null && proc_or_result_Response.response.Length > 0)
                {
                    List<BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_ResponseRecord> proc_or_result_ResponseRecordLst = proc_or_result_Response.response.ToList();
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
                _log.Error("Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// Works like GetLaBsetByJson but filtered by FDEPTCODE. String.Empty means no rows or a
        /// logged failure.
        /// </summary>
        public string GetLABSETBYDEPTCODEByJson(string FDEPTCODE, string savePath = "", bool isSaveToXml = false)
        {
            List<BraveTra.Engine.Ser_GetLABSETBYDEPTCODE.PROC_OR_GETLABSETBYDEPTCODE_ResponseRecord> orgRecordList = GetLABSETBYDEPTCODE(FDEPTCODE, savePath, isSaveToXml);
            if (orgRecordList != null && orgRecordList.Count > 0)
            {
                return Newtonsoft.Json.JavaScriptConvert.SerializeObject(orgRecordList);
            }
            return String.Empty;
        }

    }
}
