/*
 * Fetches lab result details for a patient, and the lab items for the user's department, either as
 * lists or as JSON strings. GetAllLISData chooses its source from PatientRuntimeInfo.IsOutPatient.
 * Outpatients go through a separate outpatient service whose result is converted to the inpatient
 * record type. Inpatients are queried by serial number, falling back to the current patient's
 * hospital number. Caught failures are logged and become null, and the ByJson methods turn null or
 * empty lists into an empty string; GetAllLISDataDown repeats the inpatient query without the
 * outpatient branch, error handling or XML output.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_GetAllLISData;
using BraveTra.Engine.Ser_GetLISFillterSource;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace BraveTra.Engine
{
    public class LISService : Commonality
    {
        /// <summary>
        /// Used by the catch blocks below to log the message and stack trace instead of rethrowing.
        /// </summary>
        ILog _log = LogManager.GetLogger(typeof(LISService));

        /// <summary>
        /// 检验检查结果
        /// </summary>
        /// <param name="sno">如果sno不为空，则以该sno查询，否则还是以当前病人位置查询</param>
        public List<PROC_OR_GETLABDETAIL_ResponseRecord> GetAllLISData(string sno = null, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The outpatient flag comes from shared runtime state, not from sno, so a given
                // sno goes to whichever service matches the current patient.
                if (PatientRuntimeInfo.IsOutPatient)
                {//门诊病人
                    // sno, savePath and isSaveToXml are passed on as given; any XML saving for
                    // outpatients happens inside that service, not in this method.
                    var outData = new BraveTra.Engine.WebService.Out.OutWebservice().GetAllLIS_Out(sno, savePath, isSaveToXml);
                    if (outData != null)
                    {
                        // Round-trips through JSON to turn the outpatient records into the
                        // inpatient record type: properties are matched by name and unmatched ones
                        // are dropped. A null result falls through to the final null return.
                        var tempJson = JavaScriptConvert.SerializeObject(outData);
                        return JavaScriptConvert.DeserializeObject<List<PROC_OR_GETLABDETAIL_ResponseRecord>>(tempJson);
                    }
                }
                else
                {//住院病人
                    PROC_OR_GETLABDETAIL serv = CreateWebService<PROC_OR_GETLABDETAIL>(MethodEnum.PROC_OR_GETLABDETAIL.ToString(), 0);
                    var proRecord = new PROC_OR_GETLABDETAIL_RequestRecord[1];
                    proRecord[0] = new PROC_OR_GETLABDETAIL_RequestRecord();
                    // A null or empty sno falls back to the current patient's hospital number.
                    if (string.IsNullOrEmpty(sno))
                    {
                        proRecord[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                    }
                    else
                    {
                        proRecord[0].FACT_SNO = sno;
                    }
                    var proRecord2 = new PROC_OR_GETLABDETAIL_Request(proRecord);
                    var response = serv.PROC_OR_GETLABDETAIL(proRecord2);
                    // A non-empty reply becomes a list and can be saved to savePath as XML; an
                    // empty reply ends in null.
                    if (response != null && response.response != null && response.response.Length > 0)
                    {
                        var dataTemp = response.response.ToList();
                        if (isSaveToXml)
                        {
                            XmlSerialize serialize = new XmlSerialize();
                            serialize.SerializeToXml<List<PROC_OR_GETLABDETAIL_ResponseRecord>>(dataTemp, savePath, true);
                        }
                        return dataTemp;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetAllLISData.PROC_OR_GETLABDETAIL接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 专供消息下载功能使用
        /// </summary>
        public List<PROC_OR_GETLABDETAIL_ResponseRecord> GetAllLISDataDown(string sno)
        {
            // Always uses the inpatient service, whatever IsOutPatient says, and has no try/catch,
            // so errors reach the caller.
            PROC_OR_GETLABDETAIL serv = CreateWebService<PROC_OR_GETLABDETAIL>(MethodEnum.PROC_OR_GETLABDETAIL.ToString(), 0);
            var proRecord = new PROC_OR_GETLABDETAIL_RequestRecord[1];
            proRecord[0] = new PROC_OR_GETLABDETAIL_RequestRecord();
            if (string.IsNullOrEmpty(sno))
            {
                proRecord[0].FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber;
            }
            else
            {
                proRecord[0].FACT_SNO = sno;
            }
            var proRecord2 = new PROC_OR_GETLABDETAIL_Request(proRecord);
            var response = serv.PROC_OR_GETLABDETAIL(proRecord2);
            // Returns null for an empty reply; nothing is written to XML here.
            if (response != null && response.response != null && response.response.Length > 0)
            {
                var dataTemp = response.response.ToList();
                return dataTemp;
            }
            return null;
        }

        /// <summary>
        /// JSON form of GetAllLISData, with an empty string for a null or empty result.
        /// </summary>
        public string GetAllLISDataByJson(string fsno = null, string savePath = "", bool isSaveToXml = false)
        {
            List<PROC_OR_GETLABDETAIL_ResponseRecord> temp = GetAllLISData(fsno, savePath, isSaveToXml);
            if (temp != null && temp.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(temp);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 获取检验结果项目的筛选项
        /// </summary>
        public List<PROC_OR_GETLABITEMBYDEPTCODE_ResponseRecord> GetLISFillterSource(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Queries lab items by the session user's department code rather than by patient;
                // an empty reply or a caught error yields null.
                PROC_OR_GETLABITEMBYDEPTCODE serv = CreateWebService<PROC_OR_GETLABITEMBYDEPTCODE>(MethodEnum.PROC_OR_GETLABITEMBYDEPTCODE.ToString(), 0);

                var proRecord = new PROC_OR_GETLABITEMBYDEPTCODE_RequestRecord[1];
                proRecord[0] = new PROC_OR_GETLABITEMBYDEPTCODE_RequestRecord();
                proRecord[0].FDEPTCODE = SessionUser.DeptCode;
                var proRecord2 = new PROC_OR_GETLABITEMBYDEPTCODE_Request(proRecord);
                var response = serv.PROC_OR_GETLABITEMBYDEPTCODE(proRecord2);

                if (response != null && response.response != null && response.response.Length > 0)
                {
                    var dataTemp = response.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize serialize = new XmlSerialize();
                        serialize.SerializeToXml<List<PROC_OR_GETLABITEMBYDEPTCODE_ResponseRecord>>(dataTemp, savePath, true);
                    }
                    return dataTemp;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetLISFillterSource.PROC_OR_GETLABITEMBYDEPTCODE接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of GetLISFillterSource, with an empty string for a null or empty result.
        /// </summary>
        public string GetLISFillterSourceByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<PROC_OR_GETLABITEMBYDEPTCODE_ResponseRecord> temp = GetLISFillterSource(savePath, isSaveToXml);
            if (temp != null && temp.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(temp);
            }
            else
                return string.Empty;
        }

        
    }
}
