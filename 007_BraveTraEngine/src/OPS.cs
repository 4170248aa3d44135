/*
 * Wraps two remote services keyed by a string: PROC_OR_GETOPHIS, sent as FACTSNO, and
 * PROC_OR_LB_GETOPFILELIST, sent as FOPID. Each call builds a single-record request, sends it
 * through the client from CreateWebService and converts the answer array into a list, which can be
 * saved to XML. The ByJson methods call the list methods without saving and serialize the result.
 * GetOPOfflineData reads a saved XML file back into the same record list without contacting the
 * service. The list methods log errors and return null, while GetOPHISDown lets errors reach its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveTra.Engine.Ser_GetOpHisInfo;
using log4net;
using System.Xml.Serialization;
using Newtonsoft.Json;
namespace BraveTra.Engine
{
    public class OPS : Commonality
    {
        private ILog _log = LogManager.GetLogger(typeof(OPS));

        /// <summary>
        /// Sends param as FACTSNO and returns the records. When isSaveToXml is set, the list is
        /// first written to savePath.
        /// </summary>
        public List<PROC_OR_GETOPHIS_ResponseRecord> GetOPHIS(string param, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_GETOPHIS client = CreateWebService<PROC_OR_GETOPHIS>("PROC_OR_GETOPHIS", 0);
                var request = new PROC_OR_GETOPHIS_RequestRecord[1];
                request[0] = new PROC_OR_GETOPHIS_RequestRecord();
                request[0].FACTSNO = param;
                var param1 = new PROC_OR_GETOPHIS_Request(request);
                PROC_OR_GETOPHIS_Response response = client.PROC_OR_GETOPHIS(param1);
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    List<PROC_OR_GETOPHIS_ResponseRecord> ph = response.response.ToList();
                    if (isSaveToXml)
                        new XmlSerialize().SerializeToXml<List<PROC_OR_GETOPHIS_ResponseRecord>>(ph, savePath, true);

                    return ph;
                }
            }
            catch (Exception ex)
            {
                // A logged error and a no-data answer both return null, so callers cannot tell
                // them apart from the result.
                _log.Error("Ser_GetOpHisInfo.PROC_OR_GETOPHIS接口错误：" + ex.Message + "\r\n" + ex.StackTrace);

            }
            return null;
        }
        /// <summary>
        /// 获取手术信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<PROC_OR_GETOPHIS_ResponseRecord> GetOPHISDown(string param)
        {
            // Same steps as GetOPHIS but without logging, saving or a try block. Exceptions
            // propagate, and only an empty answer yields null.
            PROC_OR_GETOPHIS client = CreateWebService<PROC_OR_GETOPHIS>("PROC_OR_GETOPHIS", 0);
            var request = new PROC_OR_GETOPHIS_RequestRecord[1];
            request[0] = new PROC_OR_GETOPHIS_RequestRecord();
            request[0].FACTSNO = param;
            var param1 = new PROC_OR_GETOPHIS_Request(request);
            PROC_OR_GETOPHIS_Response response = client.PROC_OR_GETOPHIS(param1);
            if (response != null && response.response != null && response.response.Length > 0)
            {
                List<PROC_OR_GETOPHIS_ResponseRecord> ph = response.response.ToList();
                return ph;
            }
            else
                return null;
        }
        /// <summary>
        /// 获取Json格式手术
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string GetOPHISByJson(string param)
        {
            // The empty save path and the false flag keep this call from writing a file.
            List<PROC_OR_GETOPHIS_ResponseRecord> data = GetOPHIS(param, "", false);
            // Null and zero records both give string.Empty rather than an empty JSON array.
            if (data != null && data.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(data);
            }
            else
                return string.Empty;
        }



        public List<PROC_OR_GETOPHIS_ResponseRecord> GetOPOfflineData(string lcssXmlPath)
        {
            // Reads the file at lcssXmlPath with the same true flag that GetOPHIS passes when
            // writing. A list saved by GetOPHIS with isSaveToXml can therefore be loaded here
            // without a service call.
            List<PROC_OR_GETOPHIS_ResponseRecord> _listdata = new XmlSerialize().DeserializeToModel<List<PROC_OR_GETOPHIS_ResponseRecord>>(lcssXmlPath, true);                     
            return _listdata;
        }

        /// <summary>
        /// 获取手术文件列表
        /// </summary>
        /// <param name="fopid">fopid编号(对应手术编号)</param>
        /// <param name="savePath">保存XML路径</param>
        /// <param name="isSaveToXml">是否保存XML</param>
        /// <returns></returns>
        public List<Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_ResponseRecord> GetHISFileList(string fopid, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST client = CreateWebService<Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST>("PROC_OR_LB_GETOPFILELIST", 0);
                var request = new Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_RequestRecord[1];
                request[0] = new Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_RequestRecord();
                request[0].FOPID = fopid;
                // FTYPE is fixed to "1" on every call; callers only choose FOPID.
                request[0].FTYPE = "1";
                var param = new Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_Request(request);
                Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_Response response = client.PROC_OR_LB_GETOPFILELIST(param);
                // The file list is returned only when at least one record arrives. Otherwise, and
                // after a logged exception, the method returns null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    List<Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_ResponseRecord> lb = response.response.ToList();
                    if (isSaveToXml)
                        new XmlSerialize().SerializeToXml<List<Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_ResponseRecord>>(lb, savePath, true);

                    return lb;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST接口错误：" + ex.Message + "\r\n" + ex.StackTrace);

            }
            return null;
        }

        /// <summary>
        /// 获取手术文件列表Json格式
        /// </summary>
        /// <param name="fopid"></param>
        /// <returns></returns>
        public string GetHISFileListByJson(string fopid)
        {
            // No file is written here; the JSON text is built from the records that GetHISFileList
            // returns.
            List<Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST_ResponseRecord> data = GetHISFileList(fopid, "", false);
            if (data != null && data.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(data);
            }
            else
                return string.Empty;
        }

    }
}
