/*
 * Sends the client's HTTP traffic to the configured server and adds a small RSA helper class.
 * Every request made through the shared cookie container reuses the cookies collected so far,
 * including those taken from the captcha response in loadImage, and every JSON post sends the
 * static authentication token. post and postVersion turn a form-style string or a dictionary into
 * a JSON object and hand it to postJson or postJsonVersion. Those two attach the fixed client
 * headers plus all entries of the static kv dictionary, write the body and return the raw response
 * text. postJson also checks each reply for the logged-in-elsewhere error and restarts the
 * application when it appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using static BraveTra.Engine.Setting;
using BraveTra.Engine;
using System.IO;
using System.Windows.Media.Imaging;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace SydaRa {
    /// <summary>
    /// Every member is static, so the cookie container, token and extra headers below are shared by
    /// all callers for the life of the process.
    /// </summary>
    class HttpClient {

        /// <summary>
        /// 存放http请求所需的cookie信息
        /// </summary>
        static CookieContainer cc = new CookieContainer();

        public class TrustAllCertificatePolicy : ICertificatePolicy {
            public bool CheckValidationResult(ServicePoint sp, System.Security.Cryptography.X509Certificates.X509Certificate cert, WebRequest req, int problem) {
                // Zero means the certificate check reported no error; returning false for any
                // other problem code makes the request fail with a WebException.
                return problem == 0; // Accept only certificates without errors
            }
        }

        static HttpClient() {
            // ServicePointManager.CertificatePolicy is global, so this policy applies to every
            // WebRequest and WebClient call in the application, not only to the ones in this
            // class.
            ServicePointManager.CertificatePolicy = new TrustAllCertificatePolicy();
        }

        /// <summary>
        /// 模拟浏览器访问的客户端信息
        /// </summary>
        static readonly string IEAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)";

        //存放每次医生登录服务器后返回的验证信息，用于调用服务器的时候验证用户是否登录
        public static string authentication = "";

        //存放自定义http头部信息
        public static Dictionary<String, String> kv = new Dictionary<String, String>();

        /// <summary>
        /// DownLoadString
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static String DownLoadString(String url) {
            WebClient client = new WebClient();
            // Sets UTF-8 as the encoding WebClient uses when turning the downloaded bytes into
            // text.
            client.Encoding = Encoding.GetEncoding("utf-8");
            String result = client.DownloadString(url);
            client.Dispose();
            return result;
        }


        public static DateTime GetServerTime() {
            HttpWebRequest req = WebRequest.Create(NetWorkSetting.GuoHaoHttpAddress + "/common/system/time.json") as HttpWebRequest;
            req.Method = "GET";
            req.ContentType = "application/json";

            // Uses a fixed authentication value instead of the static authentication field.
            req.Headers.Add("authentication", "time");
            req.Headers.Add("version-type", "doctor");
            req.Headers.Add("version", "1.0");
            req.Headers.Add("appid", "YOUR_APP_ID");
            req.Headers.Add("version", "1.0");
            req.Headers.Add("os-type", "PC");
            req.Accept = "application/json";
            HttpWebResponse response = (HttpWebResponse)req.GetResponse();
            // Only the standard HTTP Date response header is read; the JSON body of time.json is
            // never consumed.
            DateTime time = Convert.ToDateTime(response.Headers["Date"]);
            response.Close();
            req.Abort();
            return time;
        }

        /// <summary>
        /// Reads 4096-byte chunks until Read returns zero, then rewinds output to position 0 so the
        /// next reader starts at the first byte; output must therefore be seekable. A 10000-byte
        /// input is written as 4096, 4096 and 1808 bytes.
        /// </summary>
        public static void CopyStream(Stream input, Stream output) {
            int bufferSize = 4096;
            byte[] buffer = new byte[bufferSize];
            while(true) {
                int bytesRead = input.Read(buffer, 0, buffer.Length);
                if(bytesRead <= 0) {
                    output.Seek(0, SeekOrigin.Begin);
                    break;
                }
                //把缓冲区的区域写入 内容区
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// 加载图片验证码
        /// </summary>
        public static BitmapImage loadImage(string url) {

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Headers.Add("Accept-Encoding", "gzip, deflate");
            req.Method = "GET";
            req.UserAgent = IEAgent;
            req.Accept = "text/html, application/xhtml+xml, */*";
            req.ContentType = "application/x-www-form-urlencoded";
            // Using the shared container keeps the session cookie that comes with the captcha, so
            // later requests that use cc send it back.
            req.CookieContainer = cc;

            HttpWebResponse response = (HttpWebResponse)req.GetResponse();
            Stream stream = response.GetResponseStream();

            //获取sessionId
            cc.Add(response.Cookies);
            try {
                // Assumes the header starts with JSESSIONID= and takes the text from index 11 up
                // to the first ';'. For "JSESSIONID=ABC123; Path=/" the ';' is at 17, so the
                // length is 17 - 11 = 6 and the result is ABC123. A missing header or a cookie
                // with no ';' throws, the empty catch swallows it, and SetCache is not called.
                String sessionId = response.Headers["Set-Cookie"].Substring("JSESSIONID=".Length, response.Headers["Set-Cookie"].IndexOf(";") - 11);
                AppCache.SetCache("Captcha-Id", sessionId);
            }
            catch(Exception) { }

            //获取图片
            System.IO.MemoryStream imagesStream = new MemoryStream();
            // The body is copied into memory first, so the bitmap data outlives the response
            // closed below. CopyStream has already rewound imagesStream for the decoder.
            CopyStream(stream, imagesStream);
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = imagesStream;
            bi.EndInit();

            response.Close();
            req.Abort();

            return bi;

        }





        /// <summary>
        /// download image file
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static BitmapImage loadFile(string url) {

            // A null URL returns null instead of throwing.
            if(url == null) return null;

            // The token is read from the Doctor singleton only while the field is empty. Once
            // copied, it stays for all later calls, including postJson, which never fills it
            // itself.
            if(authentication == "")
                authentication = Doctor.getInstance().authentication;

            WebClient webClient = new WebClient();

            webClient.Headers.Add("authentication", authentication);
            webClient.Headers.Add("version-type", "doctor");
            webClient.Headers.Add("version", "1.0");
            webClient.Headers.Add("appid", "YOUR_APP_ID");
            webClient.Headers.Add("version", "1.0");
            webClient.Headers.Add("os-type", "PC");
            webClient.Headers.Add("Accept", "application/json");

            // The whole file is downloaded into a byte array, so the bitmap decodes from memory
            // and not from a network stream.
            byte[] res = webClient.DownloadData(url);
            BitmapImage bi = new BitmapImage();

            bi.BeginInit();
            bi.StreamSource = new MemoryStream(res);
            bi.EndInit();
            webClient.Dispose();
            return bi;
        }






        /// <summary>
        ///  C# 文件上传功能实现类
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string UploadFile(string strUrl, string path, string fileType) {

            // Same lazy token lookup as loadFile.
            if(authentication == "")
                authentication = Doctor.getInstance().authentication;

            WebClient webClient = new WebClient();

            webClient.Headers.Add("authentication", authentication);
            webClient.Headers.Add("version-type", "doctor");
            webClient.Headers.Add("version", "1.0");
            webClient.Headers.Add("appid", "YOUR_APP_ID");
            webClient.Headers.Add("version", "1.0");
            webClient.Headers.Add("os-type", "PC");
            webClient.Headers.Add("Accept", "application/json");
            // Adds the missing leading slash, so "file/upload" and "/file/upload" reach the same
            // address.
            if(!strUrl.StartsWith("/"))
                strUrl = "/" + strUrl;
            // WebClient.UploadFile posts the file as multipart/form-data. fileType and the bare
            // file name are appended to the query string as given, without escaping.
            String responseString = Encoding.UTF8.GetString(webClient.UploadFile(NetWorkSetting.GuoHaoHttpAddress + strUrl + "?fileType=" + fileType + "&file=" + Path.GetFileName(path), path));
            webClient.Dispose();
            // Returns the reply's "url" field, or null when that key is missing or the reply isn't
            // a JSON object.
            return JsonHelper.readKey(responseString, "url");
        }


        /// <summary>
        /// 向服务器发送一个json格式请求
        /// </summary>
        public static string postJson(string strUrl, string postJsonData) {

            HttpWebRequest req = null;
            try {

                // Relative paths are resolved against the configured server: "user/login" becomes
                // GuoHaoHttpAddress + "/user/login". Anything already starting with "http",
                // including https, is used unchanged.
                if(!strUrl.StartsWith("http")) {
                    if(!strUrl.StartsWith("/"))
                        strUrl = "/" + strUrl;
                    strUrl = NetWorkSetting.GuoHaoHttpAddress + strUrl;
                }

                req = WebRequest.Create(strUrl) as HttpWebRequest;
                req.Method = "POST";
                req.ContentType = "application/json";
                // Sends the static token as it currently stands, which may still be an empty
                // string.
                req.Headers.Add("authentication", authentication);
                req.Headers.Add("version-type", "doctor");
                req.Headers.Add("version", "1.0");
                req.Headers.Add("appid", "YOUR_APP_ID");
                req.Headers.Add("version", "1.0");
                req.Headers.Add("os-type", "PC");
                req.Accept = "application/json";

                // Every entry in the static kv dictionary goes on every request sent here and in
                // postJsonVersion, until someone removes it from the dictionary.
                foreach(String key in kv.Keys)
                    req.Headers.Add(key, kv[key]);

                //把CookieContainer容器中保存的Cookie 添加到hwr中。这样的意义是不论请求多少次，用的Cookie都是同一个。 
                req.CookieContainer = cc;

                //使用Post方式发送数据   
                StreamWriter sw = new StreamWriter(req.GetRequestStream());
                //由于json数据格式不同于httpform表单格式，需要采用流的方式提交
                sw.Write(postJsonData);
                // Flush pushes the JSON into the request stream before GetResponse is called.
                // StreamWriter writes with its default UTF-8 encoding.
                sw.Flush();

                //获取服务器返回的信息   
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("UTF-8"));
                String responseString = sr.ReadToEnd();

                // readKey returns null for a missing key or non-JSON text, so only this exact
                // errorInfo message triggers ReLogin. That happens before the cookies are stored
                // and the text is returned.
                var s = JsonHelper.readKey(responseString, "errorInfo");
                if(s == "当前帐号在其他地方登录")
                    ReLogin();

                cc.Add(response.Cookies);

                sw.Dispose(); sw.Close();
                sr.Dispose(); sr.Close();
                stream.Dispose(); stream.Close();
                response.Close();
                req.Abort();
                return responseString;
            }
            catch(Exception ex) {
                // On any failure the request is aborted before the exception is rethrown.
                // GetResponse throws a WebException for a non-success status code, so that case
                // lands here too.
                if(req != null) req.Abort();
                throw ex;
            }

        }

        /// <summary>
        /// 帐号在其他地方登录：提示后重启程序（WPF部分单独成方法，只在此时加载）
        /// </summary>
        private static void ReLogin() {
            // The message is shown first. Restart then launches a new copy of the executable, and
            // Shutdown ends the running WPF application.
            UIUtils.AlertMsg("您的帐号在其他地方登录，请重新登录", 3000);

            System.Windows.Forms.Application.Restart();
            System.Windows.Application.Current.Shutdown();
        }

        /// <summary>
        /// Here kv is the parameter, which hides the static header dictionary. It only supplies
        /// body fields, and every value is written as an escaped JSON string, e.g. {"page":"1"}.
        /// </summary>
        public static string post(string strUrl, string postData, Dictionary<string, string> kv = null) {
            try {

                // Each match is one key=value pair. The key runs up to '=', so from the second
                // pair on it begins with the '&' that TrimStart removes, and the value runs to the
                // next '&'. For example, "a=1&b=x=y" becomes {"a":"1","b":"x=y"}.
                Regex validator = new Regex("(?<key>[^=]+)[=](?<value>[^&]*)");//验证数据格式是否正确
                StringBuilder sb = new StringBuilder();

                if(kv == null) {

                    // If postData contains no '=', nothing is appended and postData becomes an
                    // empty string, so JSON text passed here without an '=' is dropped. A null
                    // postData makes IsMatch throw.
                    if(validator.IsMatch(postData)) {
                        sb.Append("{");
                        foreach(Match m in validator.Matches(postData)) {
                            // Values are escaped through JsonConvert.ToString, but keys are
                            // inserted without escaping.
                            sb.Append("\"").Append(m.Groups["key"].Value.TrimStart(new char[] { '&' })).Append("\":").Append(Newtonsoft.Json.JsonConvert.ToString(m.Groups["value"].Value)).Append(",");
                        }
                        // Removes the trailing comma. At least one match exists here, so the
                        // builder is always longer than "{".
                        if(sb.Length > 1)
                            sb.Remove(sb.Length - 1, 1);
                        sb.Append("}");
                    }
                    postData = sb.ToString();

                }
                else {
                    // When a dictionary is given, postData is ignored. An empty dictionary leaves
                    // just "{", which the length check keeps, and produces {}. A null value makes
                    // ToString throw.
                    sb.Append("{");
                    foreach(String key in kv.Keys) {
                        sb.Append("\"").Append(key).Append("\":").Append(Newtonsoft.Json.JsonConvert.ToString(kv[key].ToString())).Append(",");
                    }
                    if(sb.Length > 1)
                        sb.Remove(sb.Length - 1, 1);
                    sb.Append("}");
                    postData = sb.ToString();
                }

                // If the resolved URL starts with "http", postJson skips its own resolution and
                // uses it as is.
                if(!strUrl.StartsWith("http")) {
                    if(!strUrl.StartsWith("/"))
                        strUrl = "/" + strUrl;
                    strUrl = NetWorkSetting.GuoHaoHttpAddress + strUrl;
                }

                return postJson(strUrl, postData);
            }
            catch(Exception ex) {
                throw ex;
            }
        }



        /// <summary>
        /// 向服务器发送一个json格式请求
        /// </summary>
        public static string postJsonVersion(string strUrl, string postJsonData) {

            HttpWebRequest req = null;
            try {

                if(!strUrl.StartsWith("http")) {
                    if(!strUrl.StartsWith("/"))
                        strUrl = "/" + strUrl;
                    strUrl = NetWorkSetting.GuoHaoHttpAddress + strUrl;
                }

                req = WebRequest.Create(strUrl) as HttpWebRequest;
                req.Method = "POST";
                req.ContentType = "application/json";
                req.Headers.Add("authentication", authentication);
                req.Headers.Add("version-type", "doctor");
                req.Headers.Add("version", "1.0");
                // Differs from postJson only in the appid and os-type values, and in not checking
                // errorInfo. A logged-in-elsewhere reply here therefore doesn't trigger ReLogin.
                req.Headers.Add("appid", "YOUR_VERSION_APP_ID");
                req.Headers.Add("version", "1.0");
                req.Headers.Add("os-type", "H5");
                req.Accept = "application/json";

                // These are the same static kv headers that postJson sends.
                foreach(String key in kv.Keys)
                    req.Headers.Add(key, kv[key]);

                //把CookieContainer容器中保存的Cookie 添加到hwr中。这样的意义是不论请求多少次，用的Cookie都是同一个。 
                req.CookieContainer = cc;

                //使用Post方式发送数据   
                StreamWriter sw = new StreamWriter(req.GetRequestStream());
                //由于json数据格式不同于httpform表单格式，需要采用流的方式提交
                sw.Write(postJsonData);
                sw.Flush();

                //获取服务器返回的信息   
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("UTF-8"));
                String responseString = sr.ReadToEnd();

                cc.Add(response.Cookies);

                sw.Dispose(); sw.Close();
                sr.Dispose(); sr.Close();
                stream.Dispose(); stream.Close();
                response.Close();
                req.Abort();
                return responseString;
            }
            catch(Exception ex) {
                if(req != null) req.Abort();
                throw ex;
            }

        }

        /// <summary>
        /// 发送post请求给服务器
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="postData"></param>
        /// <param name="kv"></param>
        /// <returns></returns>
        public static string postVersion(string strUrl, string postData, Dictionary<string, string> kv = null) {
            try {

                Regex validator = new Regex("(?<key>[^=]+)[=](?<value>[^&]*)");//验证数据格式是否正确
                StringBuilder sb = new StringBuilder();

                if(kv == null) {

                    if(validator.IsMatch(postData)) {
                        sb.Append("{");
                        foreach(Match m in validator.Matches(postData)) {
                            sb.Append("\"").Append(m.Groups["key"].Value.TrimStart(new char[] { '&' })).Append("\":").Append(Newtonsoft.Json.JsonConvert.ToString(m.Groups["value"].Value)).Append(",");
                        }
                        if(sb.Length > 1)
                            sb.Remove(sb.Length - 1, 1);
                        sb.Append("}");
                    }
                    postData = sb.ToString();

                }
                else {
                    sb.Append("{");
                    foreach(String key in kv.Keys) {
                        sb.Append("\"").Append(key).Append("\":").Append(Newtonsoft.Json.JsonConvert.ToString(kv[key].ToString())).Append(",");
                    }
                    if(sb.Length > 1)
                        sb.Remove(sb.Length - 1, 1);
                    sb.Append("}");
                    postData = sb.ToString();
                }

                if(!strUrl.StartsWith("http")) {
                    if(!strUrl.StartsWith("/"))
                        strUrl = "/" + strUrl;
                    strUrl = NetWorkSetting.GuoHaoHttpAddress + strUrl;
                }

                // Builds the body exactly as post does, but sends it through postJsonVersion.
                return postJsonVersion(strUrl, postData);
            }
            catch(Exception ex) {
                throw ex;
            }
        }
    }


    /// <summary>
    /// Wraps RSACryptoServiceProvider, with keys supplied as .NET XML key strings.
    /// </summary>
    class RAS {
        /// <summary>
        /// RSA加密
        /// </summary>
        /// <param name="content"></param>
        /// <param name="publickey"></param>
        /// <returns></returns>
        public static string RSAEncrypt(string content, string publickey = null) {
            // The publickey argument is replaced here, so every call encrypts with this embedded
            // public key whatever the caller passes.
            publickey = "<RSAKeyValue><Modulus>5m9m14XH3oqLJ8bNGw9e4rGpXpcktv9MSkHSVFVMjHbfv+SJ5v0ubqQxa5YjLN4vc49z7SVju8s0X4gZ6AzZTn06jzWOgyPRV54Q4I0DCYadWW4Ze3e+BOtwgVU1Og3qHKn8vygoj40J6U85Z/PTJu3hN1m75Zr195ju7g9v4Hk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(publickey);
            // false selects PKCS#1 v1.5 padding instead of OAEP. The random padding gives a
            // different ciphertext on each call for the same text, and input longer than the key
            // allows throws CryptographicException. The result is returned as Base64.
            byte[] buffer = rsaProvider.Encrypt(Encoding.UTF8.GetBytes(content), false);
            return Convert.ToBase64String(buffer);
        }

        /// <summary>
        /// RSA解密
        /// </summary>
        /// <param name="privatekey"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string RSADecrypt(string privatekey, string content) {
            // The privatekey argument is overwritten before use, so the caller's key never reaches
            // FromXmlString.
            privatekey = "YOUR_RSA_PRIVATE_KEY_XML";

            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(privatekey);
            // Expects Base64 text with the same PKCS#1 v1.5 padding that RSAEncrypt produces.
            // Decryption needs the private half of the key pair, and the plaintext bytes are read
            // back as UTF-8.
            byte[] buffer = rsaProvider.Decrypt(Convert.FromBase64String(content), false);
            return Encoding.UTF8.GetString(buffer);
        }
    }
}
