/*
 * Calls three template operations: list templates, fetch details for one FID, and save a template.
 * The list and details methods build a one-record request, call the operation and return the
 * records, or null when the response is empty or an exception is logged. Neither writes XML.
 * SaveModul sends a request the caller has already built and does not read the response contents.
 */
using log4net;
using BraveTra.Engine.Ser_ModelDetails;
using BraveTra.Engine.Ser_ModelList;
using BraveTra.Engine.Ser_SaveModul;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveTra.Engine
{
    public class WebSingleDisease : Commonality
    {
        /// <summary>
        /// Written only from the catch blocks, so failures show up in the log and the callers see
        /// null.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(WebSingleDisease));

        /// <summary>
        /// 获取模板列表
        /// </summary>
        /// <returns></returns>
        public List<pro_sh_dis_templet_list_ResponseRecord> GetModuleListInfo()
        {
            try
            {
                pro_sh_dis_templet_list client_pro_sh_dis_templet_list = CreateWebService<pro_sh_dis_templet_list>(
              "pro_sh_dis_templet_list");
                // A single default request record is sent, so the list call carries no filter.
                pro_sh_dis_templet_list_Request pro_sh_dis_templet_list_Request = new pro_sh_dis_templet_list_Request(new pro_sh_dis_templet_list_RequestRecord[]
                {
                   new pro_sh_dis_templet_list_RequestRecord()
                });
                pro_sh_dis_templet_list_Response pro_sh_dis_templet_list_response = client_pro_sh_dis_templet_list.pro_sh_dis_templet_list(pro_sh_dis_templet_list_Request);

                // Null response, null array and empty array all lead to the null return, so an
                // empty template list looks the same as a failure.
                if (pro_sh_dis_templet_list_response != null && pro_sh_dis_templet_list_response.response != null && pro_sh_dis_templet_list_response.response.Length > 0)
                {
                    List<pro_sh_dis_templet_list_ResponseRecord> list = pro_sh_dis_templet_list_response.response.ToList<pro_sh_dis_templet_list_ResponseRecord>();

                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_ModelList.pro_sh_dis_templet_list 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 获取详情
        /// </summary>
        /// <param name="strFid"></param>
        /// <returns></returns>
        public List<pro_sh_dis_templet_detail_ResponseRecord> GetModelDetails(string strFid)
        {
            try
            {
                pro_sh_dis_templet_detail client_pro_sh_dis_templet_detail = CreateWebService<pro_sh_dis_templet_detail>(
              "pro_sh_dis_templet_detail");
                // The request holds one record whose only set field is the caller's strFid.
                pro_sh_dis_templet_detail_Request pro_sh_dis_templet_detail_Request = new pro_sh_dis_templet_detail_Request(new pro_sh_dis_templet_detail_RequestRecord[]
                {
                   new pro_sh_dis_templet_detail_RequestRecord()
                   {
                       // strFid is passed without a null or empty check; how the service treats
                       // such a value is up to the service.
                       FID=strFid
                   }
                });

                pro_sh_dis_templet_detail_Response pro_sh_dis_templet_detail_response = client_pro_sh_dis_templet_detail.pro_sh_dis_templet_detail(pro_sh_dis_templet_detail_Request);

                // When no detail records come back, or the call throws, the method returns null.
                if (pro_sh_dis_templet_detail_response != null && pro_sh_dis_templet_detail_response.response != null && pro_sh_dis_templet_detail_response.response.Length > 0)
                {
                    List<pro_sh_dis_templet_detail_ResponseRecord> list = pro_sh_dis_templet_detail_response.response.ToList<pro_sh_dis_templet_detail_ResponseRecord>();

                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_ModelDetails 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool SaveModul(pro_sh_dis_templet_new_Request request)
        {
            try
            {
                pro_sh_dis_templet_new client_pro_sh_dis_templet_new = CreateWebService<pro_sh_dis_templet_new>(
              "pro_sh_dis_templet_new");
                // The request object is sent unchanged, and the response is checked only for being
                // present and non-empty.
                pro_sh_dis_templet_new_Response pro_sh_dis_templet_list_response = client_pro_sh_dis_templet_new.pro_sh_dis_templet_new(request);

                if (pro_sh_dis_templet_list_response != null && pro_sh_dis_templet_list_response.response != null && pro_sh_dis_templet_list_response.response.Length > 0)
                {

                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_SaveModul.pro_sh_dis_templet_new 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return true;
        }
    }
}
