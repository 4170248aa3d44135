/*
 * Wraps several remote operations that return patient and department records, each reached through
 * a client from the inherited CreateWebService, keyed by the operation name. Each query method
 * builds a request holding one record, filled from SessionUser or from the caller's argument. It
 * calls the operation and returns the response array as a list, and can first write that list to
 * an XML file. An empty response or any caught exception gives null, and exceptions are logged.
 * The ByJson methods call the matching query and serialize its list. The entity methods map
 * records onto PatientEntity, running the query themselves when handed null.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveTra.Engine
{
    /// <summary>
    /// 病案接口
    /// </summary>
    public class PAT : Commonality
    {
        /// <summary>
        /// The logger is written only from the catch blocks, so a failed call is visible only in
        /// the log and as a null return.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(PAT));

        #region 获取科室病人
        /// <summary>
        /// 科室病人查询
        /// </summary>
        /// <param name="savePath">xml 存储文件路径</param>
        /// <param name="isSaveToXml">是否存储在xml文件</param>
        /// <returns></returns>
        public List<Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_ResponseRecord> GetINDeptPatient(string savePath = "", bool isSaveToXml = false)
        {
            // The try covers client creation, the remote call and the optional XML write, so a
            // failure in any of them is logged and turned into a null return instead of reaching
            // the caller.
            try
            {
                // The string passed to CreateWebService is the operation name, and it matches the
                // client type and the method called below.
                Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT client_PROC_OR_GETINDEPTPATIENT = CreateWebService<Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT>("PROC_OR_GETINDEPTPATIENT");
                Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_Request proc_OR_GETINDEPTPATIENT_Request = new Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_Request(new Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_RequestRecord[]
                {
                   new Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_RequestRecord()
                   {
                       // The department code comes from SessionUser at call time, so the result
                       // depends on whatever session user is set before this method runs.
                       DEPTCODE = SessionUser.DeptCode
                   }
                });
                Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_Response proc_OR_GETINDEPTPATIENT_response = client_PROC_OR_GETINDEPTPATIENT.PROC_OR_GETINDEPTPATIENT(proc_OR_GETINDEPTPATIENT_Request);

                // A null response, a null array and a zero-length array all fall through to return
                // null, so callers cannot tell "no patients" apart from a failed call.
                if (proc_OR_GETINDEPTPATIENT_response != null && proc_OR_GETINDEPTPATIENT_response.response != null && proc_OR_GETINDEPTPATIENT_response.response.Length > 0)
                {
                    List<Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_ResponseRecord> list = proc_OR_GETINDEPTPATIENT_response.response.ToList<Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_ResponseRecord>();
                    if (isSaveToXml)
                    {
                        // The XML write runs before the return and inside the try, so if writing
                        // to savePath throws, the fetched list is discarded and the method returns
                        // null.
                        new XmlSerialize().SerializeToXml<List<Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error(" Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            // Reached both when the service returns nothing and after a logged exception.
            return null;
        }
        /// <summary>
        /// 科室病人查询,返回Json
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public string GetINDeptPatientByJson(string savePath = "", bool isSaveToXml = false)
        {
            // The save arguments are passed through, so asking for JSON can also write the XML
            // file as a side effect.
            List<Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_ResponseRecord> response = GetINDeptPatient(savePath, isSaveToXml);
            // A null list and an empty list are treated the same way.
            if (response != null && response.Count > 0)
            {
                // The list is serialized to a JSON array with Newtonsoft's JavaScriptConvert,
                // keeping the response record's property names.
                return JavaScriptConvert.SerializeObject(response);
            }
            // The no-data result here is an empty string, not "[]", so callers must check for
            // empty text before parsing it as JSON.
            return string.Empty;
        }
        #endregion

        #region 获取医生病人
        /// <summary>
        /// 获取医生病人
        /// </summary>
        /// <param name="savePath">xml 存储文件路径</param>
        /// <param name="isSaveToXml">是否存储在xml文件</param>
        /// <returns></returns>
        public List<Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_ResponseRecord> GetINDeptPatientPath(string savePath = "", bool isSaveToXml = false)
        {
            // Follows the same try, call, check and return-null pattern as GetINDeptPatient,
            // against a different operation.
            try
            {
                Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT client_PROC_OR_GETDOCTORPATIENT = CreateWebService<Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT>("PROC_OR_GETDOCTORPATIENT");
                Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Request proc_OR_GETDOCTORPATIENT_Request = new Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Request(new Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_RequestRecord[]
                {
                   new Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_RequestRecord()
                   {
                       // Both the doctor id (the session user's code) and the department code come
                       // from SessionUser, so the query is scoped to the signed-in user within
                       // their department.
                       DOCTORID =SessionUser.UserCode,
                       DEPTCODE=SessionUser.DeptCode
                   }
                });
                Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_Response proc_OR_GETDOCTORPATIENT_response = client_PROC_OR_GETDOCTORPATIENT.PROC_OR_GETDOCTORPATIENT(proc_OR_GETDOCTORPATIENT_Request);

                // Null response, null array and empty array all end in the null return below.
                if (proc_OR_GETDOCTORPATIENT_response != null && proc_OR_GETDOCTORPATIENT_response.response != null && proc_OR_GETDOCTORPATIENT_response.response.Length > 0)
                {
                    List<Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_ResponseRecord> list = proc_OR_GETDOCTORPATIENT_response.response.ToList<Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_ResponseRecord>();
                    if (isSaveToXml)
                    {
                        // Saving happens inside the try, so a failed write makes the method return
                        // null even though the call succeeded.
                        new XmlSerialize().SerializeToXml<List<Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error(" Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取医生病人,返回Json
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public string GetINDeptPatientPathByJson(string savePath = "", bool isSaveToXml = false)
        {
            // Passes savePath and isSaveToXml through, so the XML side effect happens here too.
            List<Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_ResponseRecord> response = GetINDeptPatientPath(savePath, isSaveToXml);
            if (response != null && response.Count > 0)
            {
                // Serialized with Newtonsoft's JavaScriptConvert; an empty or failed query yields
                // an empty string instead.
                return JavaScriptConvert.SerializeObject(response);
            }
            return string.Empty;
        }
        #endregion

        #region 解析相应信息
        /// <summary>
        /// 根据响应病人列表，转换成病人实体列表
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public List<PatientEntity> GetPatientEntityList(List<Ser_GetINDeptPatient.PROC_OR_GETINDEPTPATIENT_ResponseRecord> response = null)
        {
            // Only null triggers a fresh department query, run with defaults so no XML is written.
            // An empty list passed in is kept as is and maps to an empty result.
            if (response == null)
            {
                response = GetINDeptPatient();
            }
            // The result list is created before the check, so this method never returns null: a
            // failed query and an empty query both yield an empty list.
            List<PatientEntity> entities = new List<PatientEntity>();
            if (response != null && response.Count > 0)
            {
                foreach (var res in response)
                {
                    PatientEntity pe = new PatientEntity();
                    pe.Name = res.NAME;
                    pe.Sex = res.SEX;
                    // INSNO is copied into both HospitalNumber and FID, so those two fields always
                    // hold the same value on entities built here.
                    pe.HospitalNumber = res.INSNO;
                    pe.Status = res.INSTATE;
                    pe.Date = res.INDATE;
                    pe.DeptCode = res.DEPTCODE;
                    pe.DeptName = res.DEPTNAME;
                    pe.BedNumber = res.BEDNO;
                    pe.FID = res.INSNO;
                    pe.BloodType = res.FABO;
                    pe.Age = res.AGE;
                    // The remaining assignments copy fields one to one, only changing to the
                    // entity's naming.
                    pe.FOPID = res.FOPID;
                    pe.CLINIC_DIAGNOSE = res.CLINICDIAGNOSE;
                    pe.HOUSE_DOC_CODE = res.HOUSEDOCCODE;
                    pe.HOUSE_DOC_NAME = res.HOUSEDOCNAME;
                    pe.IDENNO = res.IDENNO;
                    pe.IN_SOURCE = res.INSOURCE;
                    pe.IN_TIMES = res.INTIMES;
                    pe.OPS_DOC_NAME = res.OPSDOCNAME;
                    pe.FOPNO = res.FOPNO;
                    pe.FOPNAME = res.FOPNAME;
                    pe.FORID = res.FORID;
                    pe.FORNAME = res.FORNAME;
                    pe.PRE_DATE = res.PREDATE;
                    pe.WardNO = res.WARDNO;
                    pe.PERSIONID = res.PERSIONID;

                    // Entities keep the response order, and duplicate records stay duplicated.
                    entities.Add(pe);
                }
            }
            return entities;
        }
        /// <summary>
        /// 根据响应病人列表，转换成病人实体列表
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public List<PatientEntity> GetPatientEntityListPath(List<Ser_GetPatientPath.PROC_OR_GETDOCTORPATIENT_ResponseRecord> response = null)
        {
            // A null argument makes this method run GetINDeptPatientPath itself, so the result
            // then depends on the session user's code and department.
            if (response == null)
            {
                response = GetINDeptPatientPath();
            }
            // As in GetPatientEntityList, a failed or empty query gives an empty list, never null.
            List<PatientEntity> entities = new List<PatientEntity>();
            if (response != null && response.Count > 0)
            {
                foreach (var res in response)
                {
                    PatientEntity pe = new PatientEntity();
                    pe.Name = res.NAME;
                    pe.Sex = res.SEX;
                    // INSNO feeds both HospitalNumber and FID here too, matching the department
                    // mapping.
                    pe.HospitalNumber = res.INSNO;
                    pe.Status = res.INSTATE;
                    pe.Date = res.INDATE;
                    pe.DeptCode = res.DEPTCODE;
                    pe.DeptName = res.DEPTNAME;
                    pe.BedNumber = res.BEDNO;
                    pe.FID = res.INSNO;
                    pe.BloodType = res.FABO;
                    pe.Age = res.AGE;
                    pe.FOPID = res.FOPID;
                    pe.CLINIC_DIAGNOSE = res.CLINICDIAGNOSE;
                    pe.HOUSE_DOC_CODE = res.HOUSEDOCCODE;
                    pe.HOUSE_DOC_NAME = res.HOUSEDOCNAME;
                    pe.IDENNO = res.IDENNO;
                    pe.IN_SOURCE = res.INSOURCE;
                    pe.IN_TIMES = res.INTIMES;
                    pe.OPS_DOC_NAME = res.OPSDOCNAME;
                    pe.FOPNO = res.FOPNO;
                    pe.FOPNAME = res.FOPNAME;
                    pe.FORID = res.FORID;
                    pe.FORNAME = res.FORNAME;
                    pe.PRE_DATE = res.PREDATE;
                    pe.WardNO = res.WARDNO;
                    pe.PERSIONID = res.PERSIONID;

                    // State is left unset in this mapping, unlike the download list, which sets it
                    // to "0".
                    entities.Add(pe);
                }
            }
            return entities;
        }
        #endregion

        #region 获取下载的地址列表病人
        /// <summary>
        /// 获取地址病人
        /// </summary>
        /// <returns></returns>
        public List<PatientEntity> GetDwonloadPatient()
        {
            // Unlike the two entity methods above, this one does the query and the mapping in one
            // step and cannot take a list supplied by the caller.
            try
            {
                Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST client_PROC_OR_DOWNLOADSERVICE_LIST = CreateWebService<Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST>("PROC_OR_DOWNLOADSERVICE_LIST");
                // The request carries a single record with no fields set, so nothing from
                // SessionUser or the caller limits the query.
                Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST_Request proc_OR_DOWNLOADSERVICE_LIST_Request = new Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST_Request(new Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST_RequestRecord[]
                {
                   new Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST_RequestRecord()
                   {
                   }
                });
                Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST_Response proc_OR_DOWNLOADSERVICE_LIST_response = client_PROC_OR_DOWNLOADSERVICE_LIST.PROC_OR_DOWNLOADSERVICE_LIST(proc_OR_DOWNLOADSERVICE_LIST_Request);

                // Null response or empty array falls through to return null, unlike
                // GetPatientEntityList, which returns an empty list in that case.
                if (proc_OR_DOWNLOADSERVICE_LIST_response != null && proc_OR_DOWNLOADSERVICE_LIST_response.response != null && proc_OR_DOWNLOADSERVICE_LIST_response.response.Length > 0)
                {
                    // The list is created only once data is known to exist, which is why the empty
                    // case gives null and not an empty list.
                    List<PatientEntity> entities = new List<PatientEntity>();
                    foreach (var res in proc_OR_DOWNLOADSERVICE_LIST_response.response)
                    {
                        PatientEntity pe = new PatientEntity();
                        pe.Name = res.NAME;
                        pe.Sex = res.SEX;
                        // Same field mapping as the other two entity methods, including INSNO
                        // feeding both HospitalNumber and FID.
                        pe.HospitalNumber = res.INSNO;
                        pe.Status = res.INSTATE;
                        pe.Date = res.INDATE;
                        pe.DeptCode = res.DEPTCODE;
                        pe.DeptName = res.DEPTNAME;
                        pe.BedNumber = res.BEDNO;
                        pe.FID = res.INSNO;
                        pe.BloodType = res.FABO;
                        pe.Age = res.AGE;
                        pe.FOPID = res.FOPID;
                        pe.CLINIC_DIAGNOSE = res.CLINICDIAGNOSE;
                        pe.HOUSE_DOC_CODE = res.HOUSEDOCCODE;
                        pe.HOUSE_DOC_NAME = res.HOUSEDOCNAME;
                        pe.IDENNO = res.IDENNO;
                        pe.IN_SOURCE = res.INSOURCE;
                        pe.IN_TIMES = res.INTIMES;
                        pe.OPS_DOC_NAME = res.OPSDOCNAME;
                        pe.FOPNO = res.FOPNO;
                        pe.FOPNAME = res.FOPNAME;
                        pe.FORID = res.FORID;
                        pe.FORNAME = res.FORNAME;
                        pe.PRE_DATE = res.PREDATE;
                        pe.WardNO = res.WARDNO;
                        pe.PERSIONID = res.PERSIONID;
                        // Only this method sets State, to "0", on every entity it builds.
                        pe.State = "0";
                        entities.Add(pe);
                    }

                    return entities;
                }
            }
            catch (Exception ex)
            {
                _log.Error(" Ser_PatientDownload.PROC_OR_DOWNLOADSERVICE_LIST 接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            // Also returned when the call or the mapping throws, after the error is logged.
            return null;
        }
        #endregion

        #region 获取门诊病人
        /// <summary>
        /// 获取门诊病人
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_ResponseRecord> GetOPPatientList(string beginDate, string savePath = "", bool isSaveToXml = false)
        {
            // Same pattern as the department query, but the request is driven by the caller's date
            // string, not the session.
            try
            {
                Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST client_PROC_OR_GETOPPATIENTLIST = CreateWebService<Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST>("PROC_OR_GETOPPATIENTLIST");
                Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_Request proc_OR_GETOPPATIENTLIST_Request = new Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_Request(new Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_RequestRecord[]
                {
                   new Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_RequestRecord()
                   {
                       // beginDate is sent as given, with no format or null check here; any
                       // validation is left to the remote operation.
                       BEGINDATE=beginDate
                   }
                });
                Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_Response proc_OR_GETOPPATIENTLIST_response = client_PROC_OR_GETOPPATIENTLIST.PROC_OR_GETOPPATIENTLIST(proc_OR_GETOPPATIENTLIST_Request);

                // Null response, null array or no records all end in a null return.
                if (proc_OR_GETOPPATIENTLIST_response != null && proc_OR_GETOPPATIENTLIST_response.response != null && proc_OR_GETOPPATIENTLIST_response.response.Length > 0)
                {
                    List<Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_ResponseRecord> list = proc_OR_GETOPPATIENTLIST_response.response.ToList<Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_ResponseRecord>();
                    if (isSaveToXml)
                    {
                        // XML is written only when isSaveToXml is true, and a write failure turns
                        // the result into null.
                        new XmlSerialize().SerializeToXml<List<Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 获取门诊病人,返回Json
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public string GetOPPatientListByJson(string beginDate, string savePath = "", bool isSaveToXml = false)
        {
            // beginDate and the save arguments are passed straight to GetOPPatientList.
            List<Ser_GetOPPatientList.PROC_OR_GETOPPATIENTLIST_ResponseRecord> response = GetOPPatientList(beginDate, savePath, isSaveToXml);
            if (response != null && response.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(response);
            }
            // An empty string stands for no data or failure.
            return string.Empty;
        }
        #endregion

        #region 获取所有科室了列表
        /// <summary>
        /// 获取科室列表
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<Ser_GetDeptList.PROC_OR_GETDEPTLIST_ResponseRecord> GetDeptList(string savePath = "", bool isSaveToXml = false)
        {
            // Follows the same call, check, optional save and return-null pattern as the patient
            // queries.
            try
            {
                Ser_GetDeptList.PROC_OR_GETDEPTLIST client_PROC_OR_GETDEPTLIST = CreateWebService<Ser_GetDeptList.PROC_OR_GETDEPTLIST>("PROC_OR_GETDEPTLIST");
                // The request holds one record built with its default values, so no filter is
                // sent.
                Ser_GetDeptList.PROC_OR_GETDEPTLIST_Request proc_OR_GETDEPTLIST_Request = new Ser_GetDeptList.PROC_OR_GETDEPTLIST_Request(new Ser_GetDeptList.PROC_OR_GETDEPTLIST_RequestRecord[]
                {
                   new Ser_GetDeptList.PROC_OR_GETDEPTLIST_RequestRecord()
                });
                Ser_GetDeptList.PROC_OR_GETDEPTLIST_Response proc_OR_GETDEPTLIST_response = client_PROC_OR_GETDEPTLIST.PROC_OR_GETDEPTLIST(proc_OR_GETDEPTLIST_Request);

                // Null response, null array and empty array all fall through to return null.
                if (proc_OR_GETDEPTLIST_response != null && proc_OR_GETDEPTLIST_response.response != null && proc_OR_GETDEPTLIST_response.response.Length > 0)
                {
                    List<Ser_GetDeptList.PROC_OR_GETDEPTLIST_ResponseRecord> list = proc_OR_GETDEPTLIST_response.response.ToList<Ser_GetDeptList.PROC_OR_GETDEPTLIST_ResponseRecord>();
                    if (isSaveToXml)
                    {
                        // The optional XML write runs inside the try, so an exception there makes
                        // the method return null.
                        new XmlSerialize().SerializeToXml<List<Ser_GetDeptList.PROC_OR_GETDEPTLIST_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetDeptList.PROC_OR_GETDEPTLIST接口错误：" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 获取科室列表,返回Json
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public string GetDeptListByJson(string beginDate, string savePath = "", bool isSaveToXml = false)
        {
            // The list comes from GetDeptList with the caller's save arguments, so the XML file
            // can be written here too.
            List<Ser_GetDeptList.PROC_OR_GETDEPTLIST_ResponseRecord> response = GetDeptList(savePath, isSaveToXml);
            if (response != null && response.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(response);
            }
            // An empty string is returned when the list is null or empty.
            return string.Empty;
        }
        #endregion
    }
}
