/*
 * Fetches department statistics from the PROC_DEPT_STA operation, using the request, check and
 * optional XML save pattern of the patient queries. GetDeptStaByJson wraps the list query and
 * returns "[]" when there is no data.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveTra.Engine
{
    public class SYS : Commonality
    {
        /// <summary>
        /// The logger is used only in the catch block, so a failed call shows up only in the log
        /// and as a null return.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(SYS));

        #region 获取科室统计信息

        /// <summary>
        /// 获取科室统计信息
        /// </summary>
        /// <param name="savePath">xml 存储文件路径</param>
        /// <param name="isSaveToXml">是否存储在xml文件</param>
        /// <returns></returns>
        public List<Ser_GetDeptSta.PROC_DEPT_STA_ResponseRecord> GetDeptSta(string savePath = "", bool isSaveToXml = false)
        {
            try
            {

                Ser_GetDeptSta.PROC_DEPT_STA client_PROC_OR_GETPDEPTSTA = CreateWebService<Ser_GetDeptSta.PROC_DEPT_STA>("PROC_DEPT_STA");
                // The single request record has no fields set, so no department or user filter
                // goes to the service.
                Ser_GetDeptSta.PROC_DEPT_STA_Request proc_DEPT_STA_Request = new Ser_GetDeptSta.PROC_DEPT_STA_Request(new Ser_GetDeptSta.PROC_DEPT_STA_RequestRecord[]
                {
                   new Ser_GetDeptSta.PROC_DEPT_STA_RequestRecord()
                   {
                   }
                });
                Ser_GetDeptSta.PROC_DEPT_STA_Response proc_OR_GETPDEPTSTA_response = client_PROC_OR_GETPDEPTSTA.PROC_DEPT_STA(proc_DEPT_STA_Request);

                // Null response, null array and zero records all fall through to the null return
                // after the try.
                if (proc_OR_GETPDEPTSTA_response != null && proc_OR_GETPDEPTSTA_response.response != null && proc_OR_GETPDEPTSTA_response.response.Length > 0)
                {
                    List<Ser_GetDeptSta.PROC_DEPT_STA_ResponseRecord> list = proc_OR_GETPDEPTSTA_response.response.ToList<Ser_GetDeptSta.PROC_DEPT_STA_ResponseRecord>();
                    if (isSaveToXml)
                    {
                        // The XML write happens inside the try, so if it throws, the caller gets
                        // null instead of the fetched list.
                        new XmlSerialize().SerializeToXml<List<Ser_GetDeptSta.PROC_DEPT_STA_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetDeptSta.PROC_DEPT_STA 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 获取科室统计信息
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public string GetDeptStaByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<Ser_GetDeptSta.PROC_DEPT_STA_ResponseRecord> response = GetDeptSta(savePath, isSaveToXml);
            if (response != null && response.Count > 0)
            {
                    return JavaScriptConvert.SerializeObject(response);
            }
            // Unlike the ByJson methods in PAT, the no-data result here is "[]", which parses as
            // an empty JSON array.
            return "[]";
	        }
        #endregion      
    }
        
    
}
