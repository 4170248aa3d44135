/*
 * Wraps a set of SOAP operations for MPL libraries and the MPC records filed under them, each
 * exposed as a typed method plus a ByJson companion. Every typed method asks the inherited
 * CreateWebService for a client by operation name, fills the single record of a one-element
 * request array from its arguments, calls the operation, and returns the response records as a
 * List. When isSaveToXml is true, the same list is written to savePath with XmlSerialize before it
 * is returned. A missing or empty response and any exception caught in the method both yield null,
 * and exceptions are logged through the shared static logger. Each ByJson method calls its typed
 * partner with the same arguments and serializes a non-empty result with JavaScriptConvert;
 * otherwise it returns a fixed sentinel string.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace BraveTra.Engine
{
    /// <summary>
    /// 个人库
    /// </summary>
    public class MPL : Commonality
    {

        /// <summary>
        /// One logger for the class, static and readonly, so every instance and every method writes
        /// to the same log4net category named after MPL; each catch block puts the service and
        /// operation name first in the message so the entries can be told apart.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(MPL));


        #region 个人库接口
        #region 创建病历库

        /// <summary>
        /// 创建病历库，提供个人姓名加患者ID归类病历，多次创建同一个名字时，自动创建多个病历库，并默认按创建时间顺序排列
        /// </summary>
        /// <param name="name">我的库名称</param>
        /// <param name="pid">患者ID，仅仅在不保存时使用</param>
        /// <param name="info">患者基本信息，经过Base64加密的字符串，仅仅在不保存时使用</param>
        /// <param name="lvl">类型，提供categoryInformation以及categoryRecord，目前无需保存MPL_Lvl=categoryRecord</param>
        /// <param name="commonality">类时（文书类型），以下5个提交时建议逐个排列：sysfield（科室共性）,uservate（我的）,systerm（全院共性）,team（医疗组）,person（个人）</param>
        /// <param name="order">排序代码（文书类型内顺序）</param>
        /// <param name="accountID">病历号/工号</param>
        /// <param name="dept">科室</param>
        /// <returns></returns>
        public List<Ser_MPL_Create.proc_mp_createMyPatientLib_ResponseRecord> MPLCreate(string name, string pid, string lvl, string commonality, string order, string accountID, string dept, string info
              , string savePath = "", bool isSaveToXml = false)
        {
            // The try covers client creation, the remote call and the optional XML write, so a
            // failure in any of them, including writing the file after a successful call, ends in
            // the catch and the method returns null instead of the records.
            try
            {
                // CreateWebService is inherited from Commonality and receives both the proxy type
                // and the operation name; every method below repeats this pairing, so adding an
                // operation means keeping the generic type and the string in step.
                Ser_MPL_Create.proc_mp_createMyPatientLib soap = CreateWebService<Ser_MPL_Create.proc_mp_createMyPatientLib>("proc_mp_createMyPatientLib");

                // The array initializer creates exactly one record, so index 0 always exists and
                // only this single record is ever sent.
                Ser_MPL_Create.proc_mp_createMyPatientLib_RequestRecord[] record = { new Ser_MPL_Create.proc_mp_createMyPatientLib_RequestRecord() };
                //我的库名称
                record[0].mpl_name = name;
                record[0].mpl_pid = pid;
                //类型
                record[0].mpl_lvl = lvl;
                //类时（文书类型）
                record[0].mpl_commonality = commonality;

                // Account and department are passed through as given, with no trimming, empty
                // check or null check here, so an empty or null value reaches the service
                // unchanged.
                record[0].mpl_account_id = accountID;
                record[0].mpl_dept = dept;
                // The request constructor takes the whole array rather than one record, which is
                // why even a single set of values travels in a one-element array.
                Ser_MPL_Create.proc_mp_createMyPatientLib_Request request =
                  new Ser_MPL_Create.proc_mp_createMyPatientLib_Request(record);

                // The call blocks until the service replies or the proxy throws; a fault or
                // communication error lands in the catch below.
                Ser_MPL_Create.proc_mp_createMyPatientLib_Response respon = soap.proc_mp_createMyPatientLib(request);
                // Short-circuit order matters: respon is tested before respon.response and that
                // before Length, so a null at any level skips the block instead of throwing. A
                // zero-length array also skips it, so the caller gets null, never an empty list.
                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    // ToList copies the response array into a new List in the same order, so the
                    // caller can change the list without touching the response object.
                    List<Ser_MPL_Create.proc_mp_createMyPatientLib_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        // A new XmlSerialize is created for each call; MPL keeps nothing between
                        // calls.
                        XmlSerialize ser = new XmlSerialize();
                        // The XML is written before the return, so when the flag is set the file
                        // holds exactly the records the caller receives.
                        ser.SerializeToXml<List<Ser_MPL_Create.proc_mp_createMyPatientLib_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                // Message, exception text and stack trace are joined with CRLF; the exception is
                // not rethrown, so callers learn of a failure only from the null result.
                _log.Error("Ser_MPL_Create.proc_mp_createMyPatientLib接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            // Reached both when the response held no records and after a logged exception; the two
            // cases return the same null.
            return null;
        }
        /// <summary>
        /// Passes every argument straight to MPLCreate, including savePath and isSaveToXml, so
        /// asking for JSON can still write the XML file as a side effect.
        /// </summary>
        public string MPLCreateByJson(string name, string pid, string lvl, string commonality, string order, string accountID, string dept, string info
              , string savePath = "", bool isSaveToXml = false)
        {
            var list = MPLCreate(name, pid, lvl, commonality, order, accountID, dept, info,savePath,isSaveToXml);
            if (list != null && list.Count > 0)
            {
                
                // Json.NET's JavaScriptConvert renders the list as one JSON array with one object
                // per response record.
                return JavaScriptConvert.SerializeObject(list);
            }
            // Create returns the string "0" when nothing came back, whereas most ByJson methods
            // here return an empty string, so callers must test for the sentinel of the specific
            // method.
            return "0";
        }

        #endregion

        #region 按照账号查询个人病历库

        /// <summary>
        /// 按照账号查询个人病历库
        /// </summary>
        /// <param name="accountID">病历号/工号</param>
        /// <param name="dept">科室</param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<Ser_MPL_Query.proc_mpl_getMyPatientLib_ResponseRecord> MPLQuery(string accountID, string dept
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Same flow as MPLCreate but against the query operation; account and department
                // are the only search keys sent.
                Ser_MPL_Query.proc_mpl_getMyPatientLib soap = CreateWebService<Ser_MPL_Query.proc_mpl_getMyPatientLib>("proc_mpl_getMyPatientLib");

                Ser_MPL_Query.proc_mpl_getMyPatientLib_RequestRecord[] record = { new Ser_MPL_Query.proc_mpl_getMyPatientLib_RequestRecord() };
                record[0].MPL_ACCOUNT_ID = accountID;
                record[0].MPL_DEPT = dept;
                Ser_MPL_Query.proc_mpl_getMyPatientLib_Request request =
                  new Ser_MPL_Query.proc_mpl_getMyPatientLib_Request(record);
                Ser_MPL_Query.proc_mpl_getMyPatientLib_Response respon = soap.proc_mpl_getMyPatientLib(request);

                // An account with no libraries and a failed call look the same to the caller: a
                // zero-length response skips this block, and both cases end in null.
                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPL_Query.proc_mpl_getMyPatientLib_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        // An empty or failed query writes nothing, so a file left at the same path
                        // by an earlier call stays untouched.
                        ser.SerializeToXml<List<Ser_MPL_Query.proc_mpl_getMyPatientLib_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPL_Query.proc_mpl_getMyPatientLib接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of MPLQuery; unlike MPLCreateByJson and MPLDeleteByJson, it yields
        /// string.Empty, not "0", when there is nothing to return.
        /// </summary>
        public string MPLQueryByJson(string accountID, string dept
            , string savePath = "", bool isSaveToXml = false)
        {
            var list = MPLQuery(accountID, dept,
            savePath,isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            return string.Empty;
        }
        #endregion

        #region 删除病例库&个人文件夹(病人列表)

        /// <summary>
        /// 删除病例库及其包含病例
        /// </summary>
        /// <param name="MPLID"></param>
        /// <returns></returns>
        public List<Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_ResponseRecord> MPLDelete(string MPLID
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Only the MPL_ID key goes into the request; apart from building and sending it,
                // this method does nothing locally to any library.
                Ser_MPL_Delete.proc_mpl_deleteMyPatientLib soap = CreateWebService<Ser_MPL_Delete.proc_mpl_deleteMyPatientLib>("proc_mpl_deleteMyPatientLib");

                Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_RequestRecord[] record = { new Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_RequestRecord() };
                record[0].MPL_ID = MPLID;
                Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_Request request =
                  new Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_Request(record);

                Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_Response respon = soap.proc_mpl_deleteMyPatientLib(request);

                // A delete reply with zero records reaches the caller as null, the same as an
                // exception.
                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPL_Delete.proc_mpl_deleteMyPatientLib_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPL_Delete.proc_mpl_deleteMyPatientLib接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// Returns "0" on a null result, matching MPLCreateByJson, so a JSON caller checks for "0"
        /// after create or delete but for an empty string after the other operations.
        /// </summary>
        public string MPLDeleteByJson(string MPLID
            , string savePath = "", bool isSaveToXml = false)
        {
            var list = MPLDelete(MPLID,
            savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            return "0";
        }
        #endregion

        #region 更改病例库名字

        /// <summary>
        /// 更改病例库名字
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_ResponseRecord> MPLUpdateName(string id, string name
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // Renames by key: MPL_ID selects the entry and MPL_NAME carries the new name; both
                // strings go out unvalidated, so an empty name is sent as it is.
                Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName soap = CreateWebService<Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName>("proc_mpl_updateMyPatientLibName");

                Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_RequestRecord[] record = { new Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_RequestRecord() };
                record[0].MPL_ID = id;
                record[0].MPL_NAME = name;
                Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_Request request =
                  new Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_Request(record);

                Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_Response respon = soap.proc_mpl_updateMyPatientLibName(request);

                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPL_UpdateName.proc_mpl_updateMyPatientLibName接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of MPLUpdateName, returning string.Empty when the typed call gives null.
        /// </summary>
        public string MPLUpdateNameByJson(string id, string name
            , string savePath = "", bool isSaveToXml = false)
        {
            var list = MPLUpdateName(id,name,
            savePath,isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            return string.Empty;
        }
        #endregion

        #region 更改病例库排序
        
        /// <summary>
        /// Sets the sort value of one MPL entry: id goes out as MPL_ID and order as MPL_ORDER.
        /// Order stays a string with no parsing or range check here; for example, id "12" and order
        /// "3" produce the single record {MPL_ID="12", MPL_ORDER="3"}.
        /// </summary>
        public List<Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_ResponseRecord> MPLUpdateOrder(string id,string order
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder soap = CreateWebService<Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder>("proc_mpl_updateMyPatientLibOrder");

                Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_RequestRecord[] record = { new Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_RequestRecord() };
                record[0].MPL_ID = id;
                record[0].MPL_ORDER = order;
                Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_Request request =
                  new Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_Request(record);

                Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_Response respon = soap.proc_mpl_updateMyPatientLibOrder(request);

                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPL_UpdateOrder.proc_mpl_updateMyPatientLibOrder接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of MPLUpdateOrder with the same empty-string sentinel as the query and rename
        /// methods.
        /// </summary>
        public string MPLUpdateOrderByJson(string id, string order
            , string savePath = "", bool isSaveToXml = false)
        {
            var list = MPLUpdateOrder(id, order,
            savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            return string.Empty;
        }
        #endregion
        #endregion

        #region 个人库下病例接口

        #region 查询EHRID

        /// <summary>
        /// 查询EHRID
        /// </summary>
        /// <param name="sno">病历号</param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_ResponseRecord> MPCQueryEhrId(string sno
             , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno soap = CreateWebService<Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno>("proc_mpc_getEhrIdBySno");

                Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_RequestRecord[] record = { new Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_RequestRecord() }; 
                // The lookup key travels in FACT_SNO, a field name that differs from the MPC_
                // prefix used by the other record operations in this class.
                record[0].FACT_SNO = sno;

                Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_Request request =
                      new Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_Request(record);

                Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_Response respon = soap.proc_mpc_getEhrIdBySno(request);

                // Several records may come back for one sno; all of them are returned in the order
                // of the response array, with no filtering or de-duplication.
                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPC_QueryEHRID.proc_mpc_getEhrIdBySno接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of MPCQueryEhrId; it returns an empty string both when nothing is found and
        /// when the call failed.
        /// </summary>
        public string MPCQueryEhrIdByJson(string sno, string savePath = "", bool isSaveToXml = false)
        {
            var list = MPCQueryEhrId(sno, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            return string.Empty;
        }
        #endregion

        #region 加入一个病历到个人库下proc_mpc_insertNewMyPatient

        #pragma warning disable RCS1213
        /// <summary>
        /// 加入一个病历到个人库下
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<Ser_MPC_Create.proc_mpc_insertNewMyPatient_ResponseRecord> MPCCreate(string sno, string pid ,string info,string status
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_MPC_Create.proc_mpc_insertNewMyPatient soap = CreateWebService<Ser_MPC_Create.proc_mpc_insertNewMyPatient>("proc_mpc_insertNewMyPatient");

                Ser_MPC_Create.proc_mpc_insertNewMyPatient_RequestRecord[] record = { new Ser_MPC_Create.proc_mpc_insertNewMyPatient_RequestRecord() };

                //经过Base64加密的字符串
                record[0].MPC_SNO = sno;
                // pid, info and status are copied unchanged next to the sno; no encoding or
                // decoding of info happens here, so the caller must pass it already in the form
                // the service expects.
                record[0].MPC_PID = pid;
                record[0].MPC_INFO = info;
                record[0].MPC_STATUS = status;
                Ser_MPC_Create.proc_mpc_insertNewMyPatient_Request request =
                  new Ser_MPC_Create.proc_mpc_insertNewMyPatient_Request(record);

                // The insert's response records are not inspected here; they are only handed on to
                // the caller or to the XML file.
                Ser_MPC_Create.proc_mpc_insertNewMyPatient_Response respon = soap.proc_mpc_insertNewMyPatient(request);

                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPC_Create.proc_mpc_insertNewMyPatient_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPC_Create.proc_mpc_insertNewMyPatient_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPC_Create.proc_mpc_insertNewMyPatient接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

#pragma warning restore RCS1213
        /// <summary>
        /// JSON form of MPCCreate; unlike MPLCreateByJson, its empty result is string.Empty rather
        /// than "0".
        /// </summary>
        public string MPCCreateByJson(string sno, string pid, string info, string status
            , string savePath = "", bool isSaveToXml = false)
        {
            var list = MPCCreate(sno, pid, info, status,
               savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            return string.Empty;
        }
        #endregion

        #region 查询病例proc_mpc_getMyPatientContent

        public List<Ser_MPC_Query.proc_mpc_getMyPatientContent_ResponseRecord> MPCQuery(string id
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_MPC_Query.proc_mpc_getMyPatientContent soap = CreateWebService<Ser_MPC_Query.proc_mpc_getMyPatientContent>("proc_mpc_getMyPatientContent");

                Ser_MPC_Query.proc_mpc_getMyPatientContent_RequestRecord[] record = { new Ser_MPC_Query.proc_mpc_getMyPatientContent_RequestRecord() };

                // Although this method sits among the MPC operations, its id is sent as MPL_ID, so
                // callers pass the MPL key here, not an MPC record key.
                record[0].MPL_ID = id;
                
                Ser_MPC_Query.proc_mpc_getMyPatientContent_Request request =
                  new Ser_MPC_Query.proc_mpc_getMyPatientContent_Request(record);

                Ser_MPC_Query.proc_mpc_getMyPatientContent_Response respon = soap.proc_mpc_getMyPatientContent(request);

                // Each returned record is one entry under that MPL key, kept in response-array
                // order because ToList preserves it.
                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPC_Query.proc_mpc_getMyPatientContent_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPC_Query.proc_mpc_getMyPatientContent_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPC_Query.proc_mpc_getMyPatientContent接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of MPCQuery, returning an empty string when the typed call yields null.
        /// </summary>
        public string MPCQueryByJson(string id, string savePath = "", bool isSaveToXml = false)
        {
            var list = MPCQuery(id, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            
            return string.Empty;
        }

        #endregion

        #region 删除个人病历 proc_mpc_deleteMyPatientContent

        public List<Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_ResponseRecord> MPCDelete(string id
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                // The client is held only in a local variable, and the class has no field for it,
                // so each call stands on its own with no shared connection state.
                Ser_MPC_Delete.proc_mpc_deleteMyPatientContent soap = CreateWebService<Ser_MPC_Delete.proc_mpc_deleteMyPatientContent>("proc_mpc_deleteMyPatientContent");

                Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_RequestRecord[] record = { new Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_RequestRecord() };

                // Unlike MPCQuery, the id here is sent as MPC_ID, so it must be a record key, not
                // an MPL key.
                record[0].MPC_ID = id;
              Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_Request request =
                  new Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_Request(record);

                Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_Response respon = soap.proc_mpc_deleteMyPatientContent(request);

                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPC_Delete.proc_mpc_deleteMyPatientContent_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPC_Delete.proc_mpc_deleteMyPatientContent接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string when nothing came back, while MPLDeleteByJson returns "0" for
        /// the same case.
        /// </summary>
        public string MPCDeleteByJson(string id, string savePath = "", bool isSaveToXml = false)
        {
            var list = MPCDelete(id, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {

                return JavaScriptConvert.SerializeObject(list);
            }
            
            return string.Empty;
        }

        #endregion

        #region 将病历移到另一个个人库下 proc_mpc_updateMyPatientIntoNewLib
        /// <summary>
        /// Moves one record: id is sent as MPC_ID and pid as MPC_PID, the target chosen by the
        /// caller. For example, id "40" with pid "7" sends {MPC_ID="40", MPC_PID="7"}; MPCCreate
        /// fills the same MPC_PID field when a record is first inserted.
        /// </summary>
        public List<Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_ResponseRecord> MPCUpdatePid(string id, string pid
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib soap = CreateWebService<Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib>("proc_mpc_updateMyPatientIntoNewLib");

                Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_RequestRecord[] record = { new Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_RequestRecord() };

                record[0].MPC_ID = id;
                record[0].MPC_PID = pid;

                Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_Request request =
                  new Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_Request(record);

                Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_Response respon = soap.proc_mpc_updateMyPatientIntoNewLib(request);

                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPC_UpdatePID.proc_mpc_updateMyPatientIntoNewLib接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        public string MPCUpdatePidByJson(string id, string pid, string savePath = "", bool isSaveToXml = false)
        {
            // JSON form of MPCUpdatePid; the XML flag and path are forwarded unchanged.
            var list = MPCUpdatePid(id, pid, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                
                return JavaScriptConvert.SerializeObject(list);
            }

            return string.Empty;
        }
        #endregion

        #region 修改病例排序Order比如将病程由1调整到7

        /// <summary>
        /// Changes one record's position, for instance the move from 1 to 7 named in the region
        /// title: id "40" and order "7" yield one record {MPC_ID="40", MPC_ORDER="7"}. Only the
        /// target value is sent, not the old one, and this method touches no other record.
        /// </summary>
        public List<Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_ResponseRecord> MPCUpdateOrder(string id, string order
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder soap = CreateWebService<Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder>("proc_mpc_updateMyPatientOrder");

                Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_RequestRecord[] record = { new Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_RequestRecord() };

                record[0].MPC_ID = id;
                record[0].MPC_ORDER = order;

                Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_Request request =
                  new Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_Request(record);

                Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_Response respon = soap.proc_mpc_updateMyPatientOrder(request);

                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPC_UpdateOrder.proc_mpc_updateMyPatientOrder接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        public string MPCUpdateOrderByJson(string id, string order, string savePath = "", bool isSaveToXml = false)
        {
            // Same empty-string sentinel as the other MPC JSON methods.
            var list = MPCUpdateOrder(id, order, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                
                return JavaScriptConvert.SerializeObject(list);
            }
            
            return string.Empty;
        }
        #endregion

        #region 修改个人病历信息 proc_mpc_updateMyPatientInfo
        /// <summary>
        /// Replaces the info of one record: id goes as MPC_ID and info as MPC_INFO, the same field
        /// MPCCreate fills, passed through without any transformation.
        /// </summary>
        public List<Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_ResponseRecord> MPCUpdateInfo(string id, string info
            , string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo soap = CreateWebService<Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo>("proc_mpc_updateMyPatientInfo");

                Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_RequestRecord[] record = { new Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_RequestRecord() };

                record[0].MPC_ID = id;
                record[0].MPC_INFO = info;

                Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_Request request =
                  new Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_Request(record);

                Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_Response respon = soap.proc_mpc_updateMyPatientInfo(request);

                if (respon != null && respon.response != null && respon.response.Length > 0)
                {
                    List<Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_ResponseRecord> list = respon.response.ToList();
                    if (isSaveToXml)
                    {
                        XmlSerialize ser = new XmlSerialize();
                        ser.SerializeToXml<List<Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo_ResponseRecord>>(list, savePath, true);
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                _log.Error("Ser_MPC_UpdateInfo.proc_mpc_updateMyPatientInfo接口错误：" + e.Message + "\r\n" + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// JSON form of MPCUpdateInfo; it returns an empty string on failure or on an empty reply.
        /// </summary>
        public string MPCUpdateInfoByJson(string id, string info, string savePath = "", bool isSaveToXml = false)
        {
            var list = MPCUpdateInfo(id, info, savePath, isSaveToXml);
            if (list != null && list.Count > 0)
            {
                
                return JavaScriptConvert.SerializeObject(list);
            }
            
            return string.Empty;
        }
        #endregion

        #endregion
    }
}
