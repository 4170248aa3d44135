/*
 * Fetches records from the proc_sta_get_all service for one number, falling back to the
 * HospitalNumber of PatientRuntimeInfo.PEntity when none is given. GetSTAAll catches and logs
 * errors and returns null on failure or when there is no data. GetSTAAllDown runs the same steps
 * without a try block, so errors reach its caller. Both write the list to XML whenever a save path
 * is supplied.
 */
using log4net;
using BraveTra.Engine.Ser_Get_StaAll;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveTra.Engine
{
    public class OP : Commonality
    {
        private ILog _log = LogManager.GetLogger(typeof(OP));
        /// <summary>
        /// 获取生命体征
        /// </summary>
        /// <param name="sno">住院号</param>
        /// <returns>list</returns>
        public List<BraveTra.Engine.Ser_Get_StaAll.proc_sta_get_all_ResponseRecord> GetSTAAll(string sno, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                List<proc_sta_get_all_ResponseRecord> _listData = null;
                proc_sta_get_all client = CreateWebService<proc_sta_get_all>("proc_sta_get_all", 0);
                var request = new proc_sta_get_all_RequestRecord[1];
                request[0] = new proc_sta_get_all_RequestRecord();
                // A null or empty sno is replaced by the HospitalNumber of
                // PatientRuntimeInfo.PEntity, so that entity must be set before such a call.
                if (string.IsNullOrEmpty(sno))
                {
                    request[0].FACTSNO = PatientRuntimeInfo.PEntity.HospitalNumber;
                }
                else
                {
                    request[0].FACTSNO = sno;
                }
                var param = new proc_sta_get_all_Request(request);
                proc_sta_get_all_Response response = client.proc_sta_get_all(param);
                if (response.response != null && response.response.Length > 0)
                {
                    _listData = response.response.ToList();
                    // There is no save flag here: a non-empty savePath alone triggers the XML
                    // write, and false is passed as the serializer's third argument.
                    if (!string.IsNullOrEmpty(savePath))
                    {
                        new XmlSerialize().SerializeToXml<List<proc_sta_get_all_ResponseRecord>>(_listData, savePath, false);
                    }
                    return _listData;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, and the method falls through to return null, the same
                // value as for an empty answer.
                _log.Error("调用Ser_Get_StaAll.proc_sta_get_all报错：" + ex.Message + "\r\n" + ex.StackTrace);

            }
            return null;

        }
        /// <summary>
        /// 获取生命体征
        /// </summary>
        /// <param name="sno">住院号</param>
        /// <returns>list</returns>
        public List<BraveTra.Engine.Ser_Get_StaAll.proc_sta_get_all_ResponseRecord> GetSTAAllDown(string sno, string savePath)
        {
            // Same request steps as GetSTAAll but with no try block. A failure in creating the
            // client, in the call or in the XML write propagates to the caller instead of being
            // logged.
            List<proc_sta_get_all_ResponseRecord> _listData = null;
            proc_sta_get_all client = CreateWebService<proc_sta_get_all>("proc_sta_get_all", 0);
            var request = new proc_sta_get_all_RequestRecord[1];
            request[0] = new proc_sta_get_all_RequestRecord();
            if (string.IsNullOrEmpty(sno))
            {
                request[0].FACTSNO = PatientRuntimeInfo.PEntity.HospitalNumber;
            }
            else
            {
                request[0].FACTSNO = sno;
            }
            var param = new proc_sta_get_all_Request(request);
            proc_sta_get_all_Response response = client.proc_sta_get_all(param);
            // Zero records or a null array return null; savePath is then ignored and no file is
            // written.
            if (response.response != null && response.response.Length > 0)
            {
                _listData = response.response.ToList();
                if (!string.IsNullOrEmpty(savePath))
                {
                    new XmlSerialize().SerializeToXml<List<proc_sta_get_all_ResponseRecord>>(_listData, savePath, false);
                }
                return _listData;
            }
            else
                return null;

        }
    }
}
