/*
 * Wraps two remote stored-procedure services behind plain methods. Each call builds a one-element
 * request array, sends it through a client from CreateWebService and turns the response array into
 * a list. Login and GetUserInfo can also write that list to an XML file through XmlSerialize
 * before returning it. GetUserInfoByJson reuses GetUserInfo to return JSON text. Failures are
 * caught, so callers get an empty list, null, false or an empty string instead of an exception,
 * depending on the method.
 */
using log4net;
using log4net.Config;
using BraveTra.Engine.Ser_GetUserInfo;
using BraveTra.Engine.Ser_Login;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;


using Newtonsoft.Json;
namespace BraveTra.Engine
{
    public class LOGIN : Commonality
    {
        /// <summary>
        /// Logger for each instance; Login and GetUserInfo write to it, while LoginTest swallows
        /// its errors without logging.
        /// </summary>
        private ILog _log = LogManager.GetLogger(typeof(LOGIN));

        /// <summary>
        /// 登陆调用方法
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="pwd">密码</param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public List<PROC_OR_LOGIN_ResponseRecord> Login(string userName, string pwd, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_LOGIN client = CreateWebService<PROC_OR_LOGIN>("PROC_OR_LOGIN", 0);
                // The service takes an array of request records, but only a single record with the
                // account code and password is sent.
                var request = new PROC_OR_LOGIN_RequestRecord[1];
                request[0] = new PROC_OR_LOGIN_RequestRecord();
                request[0].FACCOUNTCODE = userName;
                request[0].FACCOUNTPWD = pwd;
                var param = new PROC_OR_LOGIN_Request(request);
                PROC_OR_LOGIN_Response response = client.PROC_OR_LOGIN(param);
                // A null response, a null array and zero records all go to the else branch. The
                // caller then gets an empty list, never null, so it must check Count rather than
                // test for null.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    List<PROC_OR_LOGIN_ResponseRecord> listEntity = response.response.ToList();
                    // The file is written only when asked; the same list is returned either way.
                    if (isSaveToXml)
                        new XmlSerialize().SerializeToXml<List<PROC_OR_LOGIN_ResponseRecord>>(listEntity, savePath, true);

                    return listEntity;
                }
                else
                    return new List<PROC_OR_LOGIN_ResponseRecord>();
            }
            catch (Exception ex)
            {
                // Exceptions from creating the client, calling the service or writing the file all
                // end here. Like an empty answer, they yield an empty list.
                _log.Error("Ser_Login.PROC_OR_LOGIN" + ex.Message + "\r\n" + ex.StackTrace);
                return new List<PROC_OR_LOGIN_ResponseRecord>();
            }
        }

        /// <summary>
        /// 登陆调用方法
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="pwd">密码</param>
        /// <returns>true:成功 false:失败</returns>
        public bool LoginTest(string userName, string pwd)
        {
            try
            {
                PROC_OR_LOGIN client = CreateWebService<PROC_OR_LOGIN>("PROC_OR_LOGIN", 2);
                var request = new PROC_OR_LOGIN_RequestRecord[1];
                request[0] = new PROC_OR_LOGIN_RequestRecord();
                request[0].FACCOUNTCODE = userName;
                request[0].FACCOUNTPWD = pwd;
                var param = new PROC_OR_LOGIN_Request(request);
                PROC_OR_LOGIN_Response response = client.PROC_OR_LOGIN(param);
                // Only a non-null record array is needed here, so an empty array still returns
                // true, whereas Login treats zero records as no result.
                if (response != null && response.response != null)
                {
                    return true;
                }
            }
            catch
            {
            }
            // Reached when the response or its array is null, and when the empty catch has
            // swallowed an exception without logging anything.
            return false;
        }
        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public List<PROC_OR_GETUSERINFO_ResponseRecord> GetUserInfo(string accountid, string savePath = "", bool isSaveToXml = false)
        {
            try
            {
                PROC_OR_GETUSERINFO client = CreateWebService<PROC_OR_GETUSERINFO>("PROC_OR_GETUSERINFO", 0);

                var request = new PROC_OR_GETUSERINFO_RequestRecord[1];
                request[0] = new PROC_OR_GETUSERINFO_RequestRecord();
                request[0].FACCOUNTID = accountid;
                var param = new PROC_OR_GETUSERINFO_Request(request);
                PROC_OR_GETUSERINFO_Response response = client.PROC_OR_GETUSERINFO(param);
                // Unlike Login, a missing or empty answer falls through to return null, and so
                // does a caught exception.
                if (response != null && response.response != null && response.response.Length > 0)
                {
                    List<PROC_OR_GETUSERINFO_ResponseRecord> listEntity = response.response.ToList();
                    if (isSaveToXml)
                        new XmlSerialize().SerializeToXml<List<PROC_OR_GETUSERINFO_ResponseRecord>>(listEntity, savePath, true);

                    return listEntity;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ser_GetUserInfo.PROC_OR_GETUSERINFO" + ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 获取用户信息Json格式
        /// </summary>
        /// <param name="accountid">用户名</param>
        /// <param name="savePath"></param>
        /// <param name="isSaveToXml"></param>
        /// <returns></returns>
        public string GetUserInfoByJson(string accountid, string savePath = "", bool isSaveToXml = false)
        {
            // The save options are passed through, so the XML file may still be written even
            // though the caller receives JSON.
            List<PROC_OR_GETUSERINFO_ResponseRecord> data = GetUserInfo(accountid, savePath, isSaveToXml);
            // Null (an error or no data) and an empty list both produce string.Empty, so an
            // account with zero records returns "" rather than "[]".
            if (data != null && data.Count > 0)
            {
                return JavaScriptConvert.SerializeObject(data);
            }
            else
                return string.Empty;
        }
    }
}
