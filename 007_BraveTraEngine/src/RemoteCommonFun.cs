/*
 * Fetches data from a configured HTTP server. QueryData sends a request and returns the body text,
 * or "[]" on failure. ServerUrl normalizes the configured address. DeptList and DeptDic load and
 * cache department records from the server's GetUsers endpoint on first use, and DeptDic is built
 * from DeptList.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using static BraveTra.Engine.Setting;
using BraveTra.Engine.Models;
using Newtonsoft.Json;
using System.IO;
using System.Net;

namespace BraveTra.Engine
{
    public class RemoteCommonFun
    {

        private static ILog _log = LogManager.GetLogger(typeof(RemoteCommonFun));


        /// <summary>
        /// Read once from settings when the class is first used; later changes to the setting are
        /// not picked up.
        /// </summary>
        public static string MeetingName = Setting.RemoteSetting.MeetingName;

        public static string QueryData(string url, string postData = "")
        {
            string result = string.Empty;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // A non-empty postData turns the request into a UTF-8 form POST; otherwise it is
                // sent with the default GET method.
                if (!string.IsNullOrEmpty(postData))
                {
                    byte[] data = Encoding.UTF8.GetBytes(postData);
                    request.ContentLength = data.Length;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream ReceiveStream = response.GetResponseStream();
                StreamReader streamReader = new StreamReader(ReceiveStream, Encoding.GetEncoding("utf-8"));
                string content = streamReader.ReadToEnd();
                streamReader.Close();
                streamReader.Dispose();
                ReceiveStream.Close();
                result = content;
            }
            catch (Exception ex)
            {
                // Any failure, including a non-success HTTP status that makes GetResponse throw,
                // is logged and reported as "[]", so callers parse it as an empty JSON array.
                _log.Error("获取HTTP离线数据失败！" + ex.ToString());
                result = "[]";
            }
            return result;
        }

        public static string _ServerUrl = string.Empty;

        public static string ServerUrl
        {

            get
            {
                // A trailing slash is appended if missing, so "abc" becomes "abc/". An empty
                // setting is not cached and is read again on every access.
                if (string.IsNullOrEmpty(_ServerUrl))
                {
                    string serverPath = Setting.RemoteSetting.ServerAddress;
                    if (!string.IsNullOrEmpty(serverPath))
                    {
                        char index = serverPath[serverPath.Length - 1];
                        if (!index.Equals('/')) serverPath += "/";
                        _ServerUrl = serverPath;
                    }
                    else
                    {
                        _ServerUrl = string.Empty;
                    }

                }
                return _ServerUrl;

            }

        }

        #region DeptList--All
        private static List<DeptModel> _deptList = new List<DeptModel>();


        public static List<DeptModel> DeptList
        {
            get
            {
                // A non-empty list is cached for the process. An empty one, such as the result of
                // a failed request, causes another request on the next access.
                if (_deptList.Count != 0)
                {
                    return _deptList;
                }
                string serverJson = QueryData(ServerUrl + "GetUsers", "");
                // If the server returns "null", an empty list is kept so the next access
                // requests again.
                _deptList = JavaScriptConvert.DeserializeObject<List<DeptModel>>(serverJson) ?? new List<DeptModel>();
                return _deptList;
            }

        }

        #endregion

        #region DeptDic--On 


        private static Dictionary<string, DeptModel> _deptDic = new Dictionary<string, DeptModel>();
        public static Dictionary<string, DeptModel> DeptDic
        {
            get
            {
                // Built once from DeptList. Dictionary.Add throws on a null or duplicate DeptID,
                // and an empty DeptList leaves the dictionary empty so it is rebuilt next time.
                if (_deptDic.Count != 0)
                {
                    return _deptDic;
                }

                foreach (var item in DeptList)
                {
                    _deptDic.Add(item.DeptID, item);
                }
                return _deptDic;
            }

        }
        #endregion

    }
}
