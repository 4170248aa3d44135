/*
 * Requests a gather task on a background thread and later reads that task's status. The task
 * identifier returned by the gather service is stored in RuntimeInfo.GatherGuid, and GetTaskStatus
 * sends that stored value. GetTaskStatus therefore reflects a task only after a FillMining thread
 * has finished setting it.
 */
using log4net;
using BraveTra.Engine.Ser_GatherData;
using BraveTra.Engine.Ser_GatherTaskStatus;
using System;
using System.Threading;
using System.Windows;

namespace BraveTra.Engine
{
    public class GATHER: Commonality
    {
        private ILog _log = LogManager.GetLogger(typeof(GATHER));

        /// <summary>
        /// Static, so all instances share one proxy. It is built on the first FillMining run that
        /// finds it null and reused afterward.
        /// </summary>
        private static GaterWebService gwsc = null;


        /// <summary>
        /// Returns at once while the request runs on a new thread. An empty hospitalNumber falls
        /// back to the current patient's FID.
        /// </summary>
        public void FillMining(string hospitalNumber = "")
        {
            new Thread(() =>
            {
                try
                {
                    hospitalNumber = string.IsNullOrEmpty(hospitalNumber) ? PatientRuntimeInfo.PEntity.FID : hospitalNumber;
                    if (gwsc == null)
                    {
                        // Keeps the scheme and host part of HIMAPadrress. The search for '/'
                        // starts at index 8, past the slashes after the scheme, so a path slash at
                        // index 16 keeps characters 0 to 15. With no such slash, Substring throws
                        // and the catch logs it.
                        string hospital_url = Setting.NetWorkSetting.HIMAPadrress.Substring(0, Setting.NetWorkSetting.HIMAPadrress.IndexOf('/', 8));
                        Uri uri = new Uri(hospital_url + "/himapws/services/gather?wsdl");
                        gwsc = CreateWebService<GaterWebService>(uri, 0);

                    }
                    gatherTaskRequest request = new gatherTaskRequest();
                    request.orgCode = Setting.CommonSetting.Oganization;
                    request.supplyId = hospitalNumber;
                    gatherTaskResponse response = gwsc.gatherTask(request);
                    RuntimeInfo.GatherGuid = response.gatherTaskReturn;

                    if (string.IsNullOrEmpty(RuntimeInfo.GatherGuid))
                    {
                        MessageBox.Show("补采接口发生异常");
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("调用补采流程出错：" + ex.Message + "\r\n" + ex.StackTrace);
                }

            }).Start();
        }



        /// <summary>
        /// 获取自定义任务状态
        /// </summary>
        /// <returns></returns>
        public PROC_OR_GATHERTASK_ResponseRecord[] GetTaskStatus()
        {
            PROC_OR_GATHERTASK instance;
            PROC_OR_GATHERTASK_RequestRecord[] obj;
            PROC_OR_GATHERTASK_Request proc_emr_getpatientlist_Request;
            PROC_OR_GATHERTASK_Response proc_emr_getpatientlist_Response;

            try
            {
                instance = CreateWebService<PROC_OR_GATHERTASK>("PROC_OR_GATHERTASK", 0);

                obj = new PROC_OR_GATHERTASK_RequestRecord[1]
                {
                    new PROC_OR_GATHERTASK_RequestRecord()
                    {
                        GUID = RuntimeInfo.GatherGuid
                    }
                };

                proc_emr_getpatientlist_Request = new PROC_OR_GATHERTASK_Request(obj);
                proc_emr_getpatientlist_Response = instance.PROC_OR_GATHERTASK(proc_emr_getpatientlist_Request);

                return proc_emr_getpatientlist_Response.response;
            }
            catch
            {
                return null;
            }

        }

    }
}
