/*
 * Fetches file lists, lab detail records and a department's patient list from web services through
 * generated proxies. Each lookup builds a one-element request array from its arguments or from
 * session and patient state, calls a proxy from the inherited CreateWebService, and returns the
 * records. It can write them to XML at savePath first. In most lookups a null or empty reply and
 * any logged exception both give null, and the ByJson methods turn that into string.Empty. Two
 * methods convert the records instead of returning them: one into PatientEntity objects, the other
 * into HistoryVideoPathModel objects.
 */
using log4net;
using Newtonsoft.Json;
using BraveTra.Engine.Ser_GetHisFileList;
using BraveTra.Engine.Ser_GetHisLISData;
using BraveTra.Engine.Ser_GetHisPatientList;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveTra.Engine
{
    public class HIS:Commonality
    {
        private ILog _log = LogManager.GetLogger(typeof(HIS));


        /// <summary>
        /// Sends FOPID and FTYPE together in one request record and returns the records as a list.
        /// Null comes back for a null reply, a null or empty array, or any exception. A failure
        /// while writing the XML also gives null, because the save runs inside the try.
        /// </summary>
        public List<PROC_OR_LB_GETOPFILELIST_ResponseRecord> GetHisFileList(string FOPID,string FTYPE, string savePath = "", bool isSaveToXml = false)
        {
            
            try
            {
                PROC_OR_LB_GETOPFILELIST instance = CreateWebService<PROC_OR_LB_GETOPFILELIST>("PROC_OR_LB_GETOPFILELIST", 0);

                PROC_OR_LB_GETOPFILELIST_RequestRecord[] obj = new PROC_OR_LB_GETOPFILELIST_RequestRecord[1]{
                    new PROC_OR_LB_GETOPFILELIST_RequestRecord(){
                        FOPID=FOPID,
                        FTYPE=FTYPE
                    }};

                PROC_OR_LB_GETOPFILELIST_Request proc_emr_getpatientlist_Request = new PROC_OR_LB_GETOPFILELIST_Request(obj);
                PROC_OR_LB_GETOPFILELIST_Response proc_emr_getpatientlist_Response = instance.PROC_OR_LB_GETOPFILELIST(proc_emr_getpatientlist_Request);

                if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                {
                    List<PROC_OR_LB_GETOPFILELIST_ResponseRecord> servicePatEntityList = proc_emr_getpatientlist_Response.response.ToList();

                    if (isSaveToXml)
                    {
                        new XmlSerialize().SerializeToXml<List<PROC_OR_LB_GETOPFILELIST_ResponseRecord>>(servicePatEntityList, savePath, true);
                    }

                    return servicePatEntityList;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisFileList.PROC_OR_LB_GETOPFILELIST  接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Unlike the EXAM wrappers, this forwards savePath and isSaveToXml, so producing the JSON
        /// can also write the XML file. Null and an empty list give string.Empty.
        /// </summary>
        public string GetHisFileListByJson(string FOPID, string FTYPE, string savePath = "", bool isSaveToXml = false)
        {
            List<PROC_OR_LB_GETOPFILELIST_ResponseRecord> servicePatEntityList = (GetHisFileList(FOPID, FTYPE, savePath, isSaveToXml));
            if (servicePatEntityList != null && servicePatEntityList.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(servicePatEntityList);
            }
            return string.Empty;
        }


        /// <summary>
        /// Queries the same procedure as GetHisFileList with FTYPE fixed to "1", then converts the
        /// records with SerToModelConvert.SerResponseToModelList. Nothing here catches exceptions,
        /// so proxy or service failures reach the caller. A null reply or an empty array gives
        /// null.
        /// </summary>
        public List<HistoryVideoPathModel> GetHistoryVedioList(string opId)
        {
            PROC_OR_LB_GETOPFILELIST instance;
            PROC_OR_LB_GETOPFILELIST_RequestRecord[] obj;
            PROC_OR_LB_GETOPFILELIST_Request proc_emr_getpatientlist_Request;
            PROC_OR_LB_GETOPFILELIST_Response proc_emr_getpatientlist_Response;

            instance = CreateWebService<PROC_OR_LB_GETOPFILELIST>("PROC_OR_LB_GETOPFILELIST", 0);

            obj = new PROC_OR_LB_GETOPFILELIST_RequestRecord[1]{
                    new PROC_OR_LB_GETOPFILELIST_RequestRecord(){
                        FOPID=opId,
                        FTYPE="1"
                    }};

            proc_emr_getpatientlist_Request = new PROC_OR_LB_GETOPFILELIST_Request(obj);
            proc_emr_getpatientlist_Response = instance.PROC_OR_LB_GETOPFILELIST(proc_emr_getpatientlist_Request);

            if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
            {
                return SerToModelConvert.SerResponseToModelList<PROC_OR_LB_GETOPFILELIST_ResponseRecord, HistoryVideoPathModel>(proc_emr_getpatientlist_Response.response);
            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// 得到检验的key-value数据
        /// </summary>
        public List<PROC_OR_GETLABDETAIL_ResponseRecord> GetHisLISData(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_GETLABDETAIL instance = CreateWebService<PROC_OR_GETLABDETAIL>("PROC_OR_GETLABDETAIL", 0);

                PROC_OR_GETLABDETAIL_RequestRecord[] obj = new PROC_OR_GETLABDETAIL_RequestRecord[1]{
                    new PROC_OR_GETLABDETAIL_RequestRecord(){
                        FACT_SNO = PatientRuntimeInfo.PEntity.HospitalNumber
                    }};

                PROC_OR_GETLABDETAIL_Request proc_emr_getpatientlist_Request = new PROC_OR_GETLABDETAIL_Request(obj);
                PROC_OR_GETLABDETAIL_Response proc_emr_getpatientlist_Response = instance.PROC_OR_GETLABDETAIL(proc_emr_getpatientlist_Request);

                if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                {
                    List<PROC_OR_GETLABDETAIL_ResponseRecord> servicePatEntityList = proc_emr_getpatientlist_Response.response.ToList();

                    if (isSaveToXml)
                    {
                        new XmlSerialize().SerializeToXml<List<PROC_OR_GETLABDETAIL_ResponseRecord>>(servicePatEntityList, savePath, true);
                    }

                    return servicePatEntityList;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisLISData.PROC_OR_GETLABDETAIL 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Forwards the save arguments to GetHisLISData. Returns string.Empty when that yields null
        /// or no records.
        /// </summary>
        public string GetHisLISDataByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<PROC_OR_GETLABDETAIL_ResponseRecord> servicePatEntityList = (GetHisLISData(savePath, isSaveToXml));
            if (servicePatEntityList != null && servicePatEntityList.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(servicePatEntityList);
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取科室患者列表（his）通用方法
        /// </summary>   
        public List<PatientEntity> GetPatientApplyList()
        {
            List<PatientEntity> serviceOpRoomEntityList = new List<PatientEntity>();
            try
            {
                PROC_OR_GETPATIENTLIST instance = CreateWebService<PROC_OR_GETPATIENTLIST>("PROC_OR_GETPATIENTLIST", 0);

                PROC_OR_GETPATIENTLIST_RequestRecord[] obj = new PROC_OR_GETPATIENTLIST_RequestRecord[1]
                {
                        new PROC_OR_GETPATIENTLIST_RequestRecord()
                        {
                            DEPTCODE = SessionUser.DeptCode
                        }
                };

                PROC_OR_GETPATIENTLIST_Request proc_emr_getopfile_Request = new PROC_OR_GETPATIENTLIST_Request(obj);
                PROC_OR_GETPATIENTLIST_Response proc_emr_getopfile_Response = instance.PROC_OR_GETPATIENTLIST(proc_emr_getopfile_Request);
                if (proc_emr_getopfile_Response != null && proc_emr_getopfile_Response.response.Length > 0)
                {
                    serviceOpRoomEntityList.Clear();
                    foreach (PROC_OR_GETPATIENTLIST_ResponseRecord response in proc_emr_getopfile_Response.response)
                    {
                        PatientEntity serviceOpRoomEntity = new PatientEntity();
                        serviceOpRoomEntity.Name = response.NAME;
                        serviceOpRoomEntity.Sex = response.SEX;
                        serviceOpRoomEntity.HospitalNumber = response.INSNO;
                        serviceOpRoomEntity.Status = response.INSTATE;
                        serviceOpRoomEntity.Date = response.INDATE;
                        serviceOpRoomEntity.DeptCode = response.DEPTCODE;
                        serviceOpRoomEntity.DeptName = response.DEPTNAME;
                        serviceOpRoomEntity.BedNumber = response.BEDNO;
                        // INSNO feeds both HospitalNumber and FID, so either property of a listed
                        // patient holds the same number.
                        serviceOpRoomEntity.FID = response.INSNO;
                        serviceOpRoomEntity.BloodType = response.FABO;
                        serviceOpRoomEntity.Age = response.AGE;
                        serviceOpRoomEntity.FOPID = response.FOPID;
                        serviceOpRoomEntity.CLINIC_DIAGNOSE = response.CLINICDIAGNOSE;
                        serviceOpRoomEntity.HOUSE_DOC_CODE = response.HOUSEDOCCODE;
                        serviceOpRoomEntity.HOUSE_DOC_NAME = response.HOUSEDOCNAME;
                        serviceOpRoomEntity.IDENNO = response.IDENNO;
                        serviceOpRoomEntity.IN_SOURCE = response.INSOURCE;
                        serviceOpRoomEntity.IN_TIMES = response.INTIMES;
                        serviceOpRoomEntity.PERSIONID = response.PERSIONID;
                        serviceOpRoomEntity.FOPNO = response.FOPNO;
                        serviceOpRoomEntity.FOPNAME = response.FOPNAME;
                        serviceOpRoomEntity.FORID = response.FORID;
                        serviceOpRoomEntity.FORNAME = response.FORNAME;
                        serviceOpRoomEntity.PRE_DATE = response.PREDATE;
                        serviceOpRoomEntity.WardNO = response.WARDNO;
                        serviceOpRoomEntityList.Add(serviceOpRoomEntity);
                    }
                }
                return serviceOpRoomEntityList;
            }
            catch (Exception ex)
            {
                _log.Error("调用Ser_GetHisPatientList.PROC_OR_GETPATIENTLIST webService时发生错误：" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Runs the same department query as GetPatientApplyList but returns the raw records, with
        /// optional XML saving and the usual null results. Here a reply with no records gives null
        /// rather than an empty list.
        /// </summary>
        public List<PROC_OR_GETPATIENTLIST_ResponseRecord> GetHisPatientList(string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_GETPATIENTLIST instance = CreateWebService<PROC_OR_GETPATIENTLIST>("PROC_OR_GETPATIENTLIST", 0);

                PROC_OR_GETPATIENTLIST_RequestRecord[] obj = new PROC_OR_GETPATIENTLIST_RequestRecord[1]{
                    new PROC_OR_GETPATIENTLIST_RequestRecord(){
                        DEPTCODE=SessionUser.DeptCode
                    }};

                PROC_OR_GETPATIENTLIST_Request proc_emr_getpatientlist_Request = new PROC_OR_GETPATIENTLIST_Request(obj);
                PROC_OR_GETPATIENTLIST_Response proc_emr_getpatientlist_Response = instance.PROC_OR_GETPATIENTLIST(proc_emr_getpatientlist_Request);

                if (proc_emr_getpatientlist_Response != null && proc_emr_getpatientlist_Response.response != null && proc_emr_getpatientlist_Response.response.Length > 0)
                {
                    List<PROC_OR_GETPATIENTLIST_ResponseRecord> servicePatEntityList = proc_emr_getpatientlist_Response.response.ToList();

                    if (isSaveToXml)
                    {
                        new XmlSerialize().SerializeToXml<List<PROC_OR_GETPATIENTLIST_ResponseRecord>>(servicePatEntityList, savePath, true);
                    }

                    return servicePatEntityList;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetHisPatientList.PROC_OR_GETPATIENTLIST 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Forwards the save arguments and returns string.Empty when GetHisPatientList yields null
        /// or no records.
        /// </summary>
        public string GetHisPatientListByJson(string savePath = "", bool isSaveToXml = false)
        {
            List<PROC_OR_GETPATIENTLIST_ResponseRecord> servicePatEntityList = (GetHisPatientList(savePath, isSaveToXml));
            if (servicePatEntityList != null && servicePatEntityList.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(servicePatEntityList);
            }
            return string.Empty;
        }
    }
}
