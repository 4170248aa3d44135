/*
 * Client for the remote medical-record and goods HTTP services, all sharing one static WebClient
 * whose encoding the static constructor sets to UTF-8. GET helpers build URLs from the two
 * configured base addresses. POST helpers send form fields such as ConsuId, DocID, nMpi and nEhrId
 * and decode the reply as UTF-8. Several wrappers swallow failures and return null or "[]", while
 * the price, image-list, image-download and upload methods let exceptions reach the caller. The
 * public DownLoadPatient fetches the patient file and loads it into PatientRuntimeInfo.PEntity,
 * then uses that entity to place further downloads in a per-patient folder stamped with a time.txt
 * marker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Net;
using BraveTra.Engine;

namespace SydaRa
{
    class ObvoTec
    {
        /// <summary>
        /// Base addresses are read from AppConfig once, when the type is first initialised, so
        /// later changes to AppConfig are not seen here; the goods address serves the drug and
        /// price lookups, the other serves the medical-record calls.
        /// </summary>
        public static string GoodsUrlPre = AppConfig.GoodPreUrl;
       
        public static string JiangGaoUrlPre = AppConfig.JiangGaoPreUrl;

        /// <summary>
        /// Shared by every request here and by CommunicationRecord.LookImage.
        /// </summary>
        public static WebClient web = new WebClient();

        public static string ip = @"\192.168.1.119";
        public static  string userName = @"share_user";
        public static  string pwd = @"PASSWORD_PLACEHOLDER";
        public static string pathFormat = @"\upload\disease\{0}\{1}_{2}\{3}\disease.html";

        static ObvoTec()
        {
            web.Encoding = Encoding.UTF8;
        }

        //方法一：http请求获取病人信息
        public static string getMpiData(string mpi)
        {
            try
            {
                // GET of the medical history for one MPI; any network or HTTP error yields null
                // instead of an exception.
                string jsonStr = web.DownloadString(JiangGaoUrlPre+"/medical-history-endpoint/services/v1/find/medical/"+mpi);
                return jsonStr;

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 方法一：共享方式获取讲稿地址
        /// </summary>
        public static string getJiangGaoHtml(ReturnJson.JiangGao g)
        {
            try
            {
                //1、连接共享
                ConnectInfo.ConnectRemote(ip, userName, pwd);
                //2、判断文件是否存在
                var boo= System.IO.File.Exists(ip + @"\927\test.txt");

                return null;

            }
            catch
            { 
                return null;
            }
        }
        /// <summary>
        /// 方法二
        /// </summary>
        public static string getJiangGao(string ConsuId,string DocID)
        {
            try
            {
                System.Collections.Specialized.NameValueCollection post = new System.Collections.Specialized.NameValueCollection();
                post.Add("ConsuId", ConsuId);
                post.Add("DocID", DocID);
                // ConsuId and DocID go as form fields; the raw reply bytes are decoded as UTF-8
                // whatever charset the response declares, and any failure returns null.
                byte[] responseData = web.UploadValues(JiangGaoUrlPre + "/medicalrecord/services/v1/getRealTimeDisease", "POST", post);//是否得到了返回
                string srcString = Encoding.GetEncoding("UTF-8").GetString(responseData);
                return srcString;//你所请求地址得到的网页    

            }
            catch (Exception e)
            {
                return null;
            }
        }
        public static string getDrugB2c(string QueryInfo)
        {
            try
            {
                // An empty or all-space query becomes "%", e.g. "  " is sent as /B2cSpeed/%; the
                // query is appended to the path unescaped, and a null query throws here and is
                // caught, so like any request failure it returns an empty JSON array.
                if (QueryInfo.Replace(" ", "").Length == 0)
                    QueryInfo = "%";
                string url = GoodsUrlPre+"/synchro/services/v1/find/B2cSpeed/" + QueryInfo;
                string srcString = web.DownloadString(url);
                return srcString;

            }
            catch (Exception e)
            {
                return "[]";
            }
        }
        /// <summary>
        /// 在线药店，获取实时药品
        /// </summary>
        /// <param name="QueryInfo"></param>
        /// <param name="StoreId"></param>
        /// <returns></returns>
        public static string getDrugO2O(string QueryInfo, string StoreId)
        {
            try
            {
                // Same blank-to-"%" rule as getDrugB2c; query and store id fill {0} and {1} of the
                // O2oDetail path.
                if (QueryInfo.Replace(" ", "").Length == 0)
                    QueryInfo = "%";
                string order = string.Format(GoodsUrlPre+"/synchro/services/v1/find/O2oDetail/{0}/{1}", QueryInfo, StoreId);
                string srcString = web.DownloadString(order);
                return srcString;
            }
            catch (Exception e)
            {
                return "[]";
            }
        }
        public static string getPriseO2O(string GoodsId, string yaoDianID)
        {
            // No try/catch, so a failed request throws WebException to the caller, unlike the drug
            // search methods.
            string url = string.Format(GoodsUrlPre + "/synchro/services/v1/findO2o/synchro/{0}/{1}", GoodsId, yaoDianID);
            string srcString = web.DownloadString(url);
            return srcString;
        }
        public static string getPriseB2c(string GoodsId)
        {
            string url = GoodsUrlPre + "/synchro/services/v1/find/synchro/" + GoodsId;
            string srcString = web.DownloadString(url);
            return srcString;
        }
        /// <summary>
        /// FileName and Suffix default to "DiseaseData" and "JPG"; errors propagate to the caller.
        /// </summary>
        public static string getHistoryJpglist(string DocID, string nMpi,string nEhrId, string ConsuId, string FileName="DiseaseData", string Suffix = "JPG")
        {
            System.Collections.Specialized.NameValueCollection post = new System.Collections.Specialized.NameValueCollection();
           
            post.Add("ConsuId", ConsuId);                
            post.Add("DocID", DocID);             
            post.Add("FileName", FileName);
            post.Add("nMpi", nMpi);
            post.Add("nEhrId", nEhrId);
            post.Add("Suffix", Suffix);
            byte[] responseData = web.UploadValues(JiangGaoUrlPre + "/medicalrecord/services/v1/getHistoryJpglist", "POST", post);//是否得到了返回
            string srcString = Encoding.GetEncoding("UTF-8").GetString(responseData);
            return srcString;//你所请求地址得到的网页    

        }
        public static void DownLoadHistoryJpg(string DocID, string nMpi,string nEhrId, string ConsuId, string File,string savePath)
        {
            // A null or empty path throws before any request, and an existing file at savePath is
            // kept with no request made, so a cached image is not refreshed here.
            if (string.IsNullOrEmpty(savePath))
                throw new Exception("路径为空");
            if (!System.IO.File.Exists(savePath))
            {                               
                System.Collections.Specialized.NameValueCollection post = new System.Collections.Specialized.NameValueCollection();
               
                post.Add("ConsuId", ConsuId);                
                post.Add("DocID", DocID);                
                post.Add("File", File);
                post.Add("nMpi", nMpi);
                post.Add("nEhrId", nEhrId);
                byte[] responseData = web.UploadValues(JiangGaoUrlPre + "/medicalrecord/services/v1/getHistoryJpg", "POST", post);//是否得到了返回
                // The reply is Base64 text: it is read with the system default ANSI encoding,
                // decoded to bytes and written as the image file.
                System.IO.File.WriteAllBytes(savePath, Convert.FromBase64String(Encoding.Default.GetString(responseData)));
            }
        }
        //医生上传自检件
        public static string uploadHistoryFile(string InputStream, string nMpi,string nEhrId, string DocID, string ConsuId, string File)
        {

            // InputStream is posted as a plain form string next to the identifiers; errors
            // propagate and the reply is returned as UTF-8 text.
            System.Collections.Specialized.NameValueCollection post = new System.Collections.Specialized.NameValueCollection();                          
            post.Add("ConsuId", ConsuId);            
            post.Add("InputStream", InputStream);           
            post.Add("File", File);
            post.Add("nMpi", nMpi);
            post.Add("nEhrId", nEhrId);
            post.Add("DocID", DocID);
            byte[] responseData = web.UploadValues(JiangGaoUrlPre + "/medicalrecord/services/v1/uploadHistoryFile", "POST", post);//是否得到了返回
            string srcString = Encoding.GetEncoding("UTF-8").GetString(responseData);
            return srcString;//你所请求地址得到的网页    
        }
        public static string getPASInfo(string DocID, string nMpi,string nEhrId, string ConsuId, string EXAMID)
        {
            try
            {
                System.Collections.Specialized.NameValueCollection post = new System.Collections.Specialized.NameValueCollection();
               
                post.Add("ConsuId", ConsuId);               
                post.Add("DocID", DocID);
                post.Add("EXAMID", EXAMID);
                post.Add("nMpi", nMpi);
                post.Add("nEhrId", nEhrId);
                // Requests a real-time history file by EXAMID; any failure returns null.
                byte[] responseData = web.UploadValues(JiangGaoUrlPre + "/medicalrecord/services/v1/getRealTimeHistoryFile", "POST", post);//是否得到了返回
                string srcString = Encoding.GetEncoding("UTF-8").GetString(responseData);
                post.Clear();
                post = null;
                return srcString;//你所请求地址得到的网页    

            }
            catch (Exception e)
            {
                return null;
            }
        }
        /// <summary>
        /// 下载或者更新病人的信息，预约、讲稿
        /// </summary>
        public static bool DownLoadPatient(string ConsuId, string nMpi, string nEhrId, string DocID,Dictionary<string,string> url_savaPath)
        {
            try
            {
                

                // The patient file is first saved directly under Data\ in the application folder,
                // because the per-patient folder name depends on the Name and FID read from this
                // file.
                string path = AppDomain.CurrentDomain.BaseDirectory + "Data\\" + AppConfig.PatientPath;
                // The private overload builds its time.txt path from the PEntity currently in
                // PatientRuntimeInfo, so at this point it reads the previously loaded patient's
                // stamp, and a null PEntity throws.
                DownLoadPatient(ConsuId, nMpi, nEhrId, DocID, AppConfig.PatientPath, path);
                if (System.IO.File.Exists(path))
                {
                    string res=System.IO.File.ReadAllText(path);
                    // A reply containing the server's not-found text means there is no patient
                    // file, so nothing is deserialized.
                    if (res.IndexOf("没有找到该文件") != -1)
                        return false;
                    // Kept so a null result from the next line can be undone at the end of this
                    // block.
                    PatientEntity pentityTemp= PatientRuntimeInfo.PEntity;
                    PatientRuntimeInfo.PEntity = new XmlSerialize().DeserializeToModel<PatientEntity>(path, true);
                    if(PatientRuntimeInfo.PEntity != null)
                    {
                        // Per-patient folder Data\Name_FID\, e.g. Name "P" and FID "7" give
                        // Data\P_7\; every path in url_savaPath is relative to it.
                        string dirPath = AppDomain.CurrentDomain.BaseDirectory +"Data\\"+ PatientRuntimeInfo.PEntity.Name + "_" + PatientRuntimeInfo.PEntity.FID + "\\";
                        foreach (var item in url_savaPath.Keys)
                        {
                            // Keys are matched as substrings of "Lecture|DiseaseModel", so
                            // "Lecture", "DiseaseModel" and fragments such as "Model" take the
                            // fallback branch; other keys are downloaded and their result ignored.
                            if ("Lecture|DiseaseModel".IndexOf(item) == -1)
                            {
                                DownLoadPatient(ConsuId, nMpi, nEhrId, DocID, url_savaPath[item], dirPath + url_savaPath[item]);
                                continue;
                            }
                            // When a lecture or disease model cannot be fetched, a bundled
                            // template from Data\DiseaseData is copied over the target after its
                            // folder is created; DiseaseModel.xml is used only for the key
                            // "DiseaseModel", and Lecture.txt for every other matching key.
                            if (!DownLoadPatient(ConsuId, nMpi, nEhrId, DocID, url_savaPath[item], dirPath + url_savaPath[item]))
                            {
                                string tpath = System.IO.Path.GetDirectoryName(dirPath + url_savaPath[item]);
                                if (!System.IO.Directory.Exists(tpath))
                                    System.IO.Directory.CreateDirectory(tpath);
                                if (item == "DiseaseModel")
                                    System.IO.File.Copy(AppDomain.CurrentDomain.BaseDirectory + "Data\\DiseaseData\\DiseaseModel.xml", dirPath + url_savaPath[item], true);
                                else
                                    System.IO.File.Copy(AppDomain.CurrentDomain.BaseDirectory + "Data\\DiseaseData\\Lecture.txt", dirPath + url_savaPath[item], true);
                                
                            }
                        }
                        // File.Move throws if the target exists, so an older patient file in the
                        // folder is deleted first.
                        if (System.IO.File.Exists(dirPath + AppConfig.PatientPath))
                            System.IO.File.Delete(dirPath + AppConfig.PatientPath);
                        System.IO.File.Move(path, dirPath + AppConfig.PatientPath);
                        string httpTimePath = AppDomain.CurrentDomain.BaseDirectory + "Data\\" + PatientRuntimeInfo.PEntity.Name + "_" + PatientRuntimeInfo.PEntity.FID + "\\"+"time.txt";
                        // The stamp is the plain concatenation of the four ids, e.g. "12", "3",
                        // "4", "5" give "12345"; the private overload compares against it to
                        // decide whether cached files are stale.
                        System.IO.File.WriteAllText(httpTimePath, ConsuId+nMpi+ nEhrId+DocID);
                        return true;
                    }
                    // Deserialization returned null: the previous patient is restored and failure
                    // reported.
                    PatientRuntimeInfo.PEntity = pentityTemp;
                    return false;
                }
                return false;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        private static bool DownLoadPatient(string ConsuId, string nMpi, string nEhrId, string DocID,string UrlPath,string savePath)
        {
            try
            {
                // With no stamp file httpTime stays empty and is compared as such against the
                // concatenated ids below.
                string httpTimePath = AppDomain.CurrentDomain.BaseDirectory + "Data\\" + PatientRuntimeInfo.PEntity.Name + "_" + PatientRuntimeInfo.PEntity.FID + "\\time.txt";
                string httpTime = "";
                if (System.IO.File.Exists(httpTimePath))
                {
                    httpTime = System.IO.File.ReadAllText(httpTimePath);
                }
                // A download happens when the file is missing, when it holds the not-found text
                // and is under 30 bytes, or when the stamp differs from the current ids; otherwise
                // the cached file counts as success.
                if (!System.IO.File.Exists(savePath)||(System.IO.File.ReadAllText(savePath).IndexOf("没有找到该文件") != -1&& System.IO.File.ReadAllBytes(savePath).Length<30)||httpTime != ConsuId + nMpi + nEhrId + DocID )
                {                    
                    System.Collections.Specialized.NameValueCollection post = new System.Collections.Specialized.NameValueCollection();
                   
                    post.Add("ConsuId", ConsuId);                   
                    post.Add("Path", UrlPath);                    
                    post.Add("DocID", DocID);
                    post.Add("nMpi", nMpi);
                    post.Add("nEhrId", nEhrId);
                    byte[] responseData = web.UploadValues(JiangGaoUrlPre + "/medicalrecord/services/v1/getRealTimeHistoryXml", "POST", post);//是否得到了返回
                    // The target folder is created if needed, and the reply is written to disk
                    // even when it is the not-found answer.
                    string dirName = System.IO.Path.GetDirectoryName(savePath);
                    if (!System.IO.Directory.Exists(dirName))
                        System.IO.Directory.CreateDirectory(dirName);
                    System.IO.File.WriteAllBytes(savePath, responseData);
                    // A reply containing the not-found text or of 30 bytes or fewer returns false,
                    // e.g. a 20-byte body, which lets the public overload fall back to a local
                    // template.
                    if (Encoding.UTF8.GetString(responseData).IndexOf("没有找到该文件") != -1|| responseData.Length<=30)
                        return false;
                }
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }



    }
}
