/*
 * Wraps the doctor-side HTTP API as one shared object. Each method builds a form body or JSON
 * text, posts it through the static HttpClient, and turns the JSON reply into ReturnJson types,
 * plain strings or booleans. The instance keeps the authorization code given to setAuthentication
 * or obtained by Register, and copies it into the static HttpClient.authentication just before
 * each request that needs it. Most calls first read isLogin, which throws when no code is stored;
 * some also require the approval state held by Doctor.getInstance(). Replies count as successful
 * when their "code" key is "0". On failure a method returns null, throws with the server's text,
 * or shows an alert, depending on the method.
 */
using MahApps.Metro.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BraveTra.Engine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;

namespace SydaRa
{
    /// <summary>
    /// Reached only through getInstance, because the constructor is private. All callers therefore
    /// share one stored authorization code and one logger field.
    /// </summary>
    class SeltaLix
    {
        /// <summary>
        /// Authorization code for the signed-in doctor. It stays null until setAuthentication or a
        /// successful Register assigns it, and isLogin treats null as not signed in. It is copied
        /// into HttpClient.authentication per request rather than kept only there, because that
        /// field is static and shared by every request.
        /// </summary>
        private string authentication = null;
        /// <summary>
        /// Logger named after this type, used by DoctorLogin and GetMedicalRecord. Several other
        /// methods create a logger on the spot instead.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(SeltaLix));

        /// <summary>
        /// Private, so the single instance can only come from getInstance.
        /// </summary>
        private SeltaLix() { }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        public static DateTime serverTime
        {
            // Asks HttpClient.GetServerTime on every read. No value is cached, so each access
            // makes the call again.
            get
            {
                try
                {
                    return HttpClient.GetServerTime();
                }
                catch
                {
                    // Any exception from the server call is swallowed and the local clock is
                    // returned. Callers such as getZhckImage always get a time but cannot tell
                    // which clock it came from.
                    return DateTime.Now;
                }
            }
        }
       //用户是否登录
        private bool isLogin {
            get {
                // This never returns false. With no stored code it throws, so every `if (isLogin)`
                // either proceeds or raises this exception to the caller, even in methods that
                // otherwise return null on failure.
                if (authentication == null) throw new Exception("权限缺失，是否未登录？");
                return true;
            }
        }
        //用户是否认证
        private bool isAuth
        {
            get {
                // Reads the approval state from the object returned by Doctor.getInstance(), not
                // from the server, so it reflects whatever was last stored there. Only
                // Common.DoctorAuth.审核通过 counts as approved.
                return (Doctor.getInstance().isAuth == Common.DoctorAuth.审核通过);
            }
        }

        /// <summary>
        /// Lazily created instance shared by every caller of getInstance.
        /// </summary>
        private static SeltaLix valmeto = null;
        /// <summary>
        /// 单例
        /// </summary>
        /// <returns></returns>
        public static SeltaLix getInstance()
        {
            // Creates the instance on the first call and returns the same object afterwards. The
            // stored authorization code therefore persists for all callers until it is replaced.
            if (valmeto == null)
            {
                valmeto = new SeltaLix();
                return valmeto;
            }
            else return valmeto;
        }
        /// <summary>
        /// 设置用户授权码
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public SeltaLix setAuthentication(String authentication)
        {
            // Passing null makes every later isLogin check throw. The method returns the shared
            // instance, which is the same object as this when it came from getInstance, so calls
            // can be chained as getInstance().setAuthentication(code).SomeMethod().
            this.authentication = authentication;
            return valmeto;
        }

        /// <summary>
        /// 医生登陆
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="pwd"></param>
        /// <param name="zhck"></param>
        /// <returns></returns>
        public ReturnJson.Login DoctorLogin(String phone, String pwd, String zhck)
        {
            try
            {
                // Sends phone, password and captcha as form pairs with an empty body string,
                // without setting any authorization code. The reply's token is not stored here; a
                // caller must pass it to setAuthentication before using the authenticated methods.
                String returnStr = HttpClient.post("/login/doctor", "", new Dictionary<string, string> { { "loginId", phone }, { "password", pwd }, { "captcha", zhck } });
                // MissingMemberHandling.Ignore lets the reply carry properties that
                // ReturnJson.Login lacks without failing deserialization. The same settings recur
                // throughout this class for the same reason.
                ReturnJson.Login loginReturn = (ReturnJson.Login)JavaScriptConvert.DeserializeObject(returnStr, typeof(ReturnJson.Login), new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                });
                return loginReturn;
            }
            catch (Exception e)
            {
                // Only the exception message is logged before it is rethrown, so the stack trace
                // appears in the log only if the caller logs it.
                log.Error(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 医生登出
        /// </summary>
        /// <returns></returns>
        public ReturnJson.LogOut DoctorLogout()
        {
            // With no stored code, isLogin throws here before any request is made.
            if (isLogin)
            {
                try
                {
                    // Copied immediately before the post because HttpClient.authentication is
                    // static and is what the request reads. The same step precedes each
                    // authenticated request in this class.
                    HttpClient.authentication = authentication;
                    // The stored authentication field is not cleared by this method, whether the
                    // request succeeds or fails. Any failure of the request or of parsing yields
                    // null.
                    var result = HttpClient.post("/doctor/logout", "");
                    ReturnJson.LogOut logOutResult = (ReturnJson.LogOut)JavaScriptConvert.DeserializeObject(result,
                        typeof(ReturnJson.LogOut),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                    return logOutResult;
                }
                catch
                {
                    //服务器端退出失败，本地退出
                    return null;
                }

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取医生基本信息
        /// </summary>
        /// <returns></returns>
        public ReturnJson.DoctorBaseInfo GetDoctorBaseInfo()
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // The reply is deserialized whole without checking its code. Any exception
                    // returns null, so a null result does not distinguish a network error from an
                    // unexpected reply.
                    var result = HttpClient.post("/doctor/account/get", "");
                    ReturnJson.DoctorBaseInfo logOutResult = (ReturnJson.DoctorBaseInfo)JavaScriptConvert.DeserializeObject(result,
                        typeof(ReturnJson.DoctorBaseInfo),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                    return logOutResult;
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// 开始上班
        /// </summary>
        /// <returns></returns>
        public ReturnJson.codeMsg WorkOn()
        {
            // Requires both a stored code and the approved state. When only the approval is
            // missing, the method returns null without contacting the server.
            if (isLogin && isAuth)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // The body holds a single placeholder pair rather than being empty. WorkOff
                    // and heartbeat send the same body.
                    var result = HttpClient.post("/doctor/work/on.json", "unusedParam=");
                    // The reply is read key by key instead of deserialized, and its code is not
                    // checked here. Callers must inspect the returned code themselves; exceptions
                    // are rethrown.
                    return new ReturnJson.codeMsg()
                    {
                        code = JsonHelper.readKey(result, "code"),
                        message = JsonHelper.readKey(result, "message"),
                        data = JsonHelper.readKey(result, "data"),
                    };
                }
                catch (Exception e)
                {

                    throw e;
                }

            }
            else return null;
        }

        /// <summary>
        /// 下班
        /// </summary>
        /// <returns></returns>
        public ReturnJson.codeMsg WorkOff()
        {
            if (isLogin && isAuth)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    var result = HttpClient.post("/doctor/work/off.json", "unusedParam=");
                    // Unlike WorkOn, the data key is not read, so the returned codeMsg carries
                    // only code and message.
                    return new ReturnJson.codeMsg()
                    {
                        code = JsonHelper.readKey(result, "code"),
                        message = JsonHelper.readKey(result, "message"),
                    };
                }
                catch (Exception e)
                {

                    throw e;
                }

            }
            else return null;

        }

    /// <summary>
    /// 新版客户端注册
    /// </summary>
    /// <param name="phone"></param>
    /// <param name="pwd"></param>
    /// <param name="checkCode"></param>
    /// <returns></returns>
        public ReturnJson.register Register(String phone, String pwd, string checkCode)
        {
            try
            {   
                // Uses the form-pair overload like DoctorLogin and sets no authorization code
                // before posting.
                var result = HttpClient.post("/register/doctor.json", "",
                     new Dictionary<string, string> { { "mobile", phone }, { "password", pwd }, { "checkCode", checkCode } }
                     );
                ReturnJson.register register_result = (ReturnJson.register)JavaScriptConvert.DeserializeObject(result,
                    typeof(ReturnJson.register),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });

                //注册成功，自动登录
                if(register_result != null && register_result.data != null)
                {
                    // A reply whose data object is non-null counts as a successful registration.
                    // Its authentication becomes the stored code here and is also copied to
                    // Doctor.getInstance(), so later methods run as the new doctor without a
                    // separate login. A reply with null data leaves the previous code in place.
                    authentication = register_result.data.authentication;
                    Doctor.getInstance().authentication = authentication;
                }
                return register_result;
            }
            catch (Exception e)
            {
                throw e;
            }

        }




        public ReturnJson.codeMsg FullBaseInfo(string doctorName, string hospitalName, string deptName, string doctorTitle)
        {
            try
            {
                HttpClient.authentication = authentication;
                // Builds the form body by placing the four values between fixed field names: "A",
                // "B", "C", "D" give doctorName=A&hospitalName=B&departmentName=C&doctorTitle=D.
                // The stored code is set without an isLogin check, so with no code the request
                // still goes out.
                var result = HttpClient.post("/doctor/account/fillregisterinfo",
                     "doctorName=" + doctorName +
                     "&hospitalName=" + hospitalName +
                     "&departmentName=" + deptName +
                     "&doctorTitle=" + doctorTitle
                     );
                // Returns errorInfo as well as code and message, so the caller can show a
                // server-side detail. Any exception is rethrown.
                return new ReturnJson.codeMsg()
                {
                    code = JsonHelper.readKey(result, "code"),
                    message = JsonHelper.readKey(result, "message"),
                    errorInfo = JsonHelper.readKey(result, "errorInfo")
                };

            }
            catch (Exception e)
            {
                throw e;
            }
        }   
        /// <summary>
        /// 获取用户认证状态：已认证、已提交认证、未提交证书（未认证）
        /// </summary>
        /// <returns></returns>
        public string getDoctorAuth()
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    var result = HttpClient.post("/doctor/account/auth.json", "");
                    // Reads the data object first and then its isAuth key. The result is the raw
                    // status text from the server, which callers compare themselves.
                    var datas = JsonHelper.readKey(result, "data");
                    return JsonHelper.readKey(datas, "isAuth");
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else return null;
        }

        /// <summary>
        /// 上传头像、资质认证图片等
        /// </summary>
        /// <param name="filePath">文件绝对路径</param>
        /// <param name="fileType">1-头像，2-聊天图片, 3-资质认证</param>
        /// <returns></returns>
        public string upLoadImage(string filePath, string fileType)
        {
            // No isLogin check and no catch. HttpClient.UploadFile's result string is returned
            // unchanged, and any exception reaches the caller.
            HttpClient.authentication = authentication;
            string requestResult = HttpClient.UploadFile("/file/upload.json", filePath, fileType);
            return requestResult;
        }

        //发送图片或消息

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <returns>返回发送id</returns>
        public string SendMsg(string diagnosisId, List<string> picListString, string content)
        {
            StringBuilder stb = new StringBuilder();
            string picUpLoadedUrl;
            // Each picture path is uploaded with file type 2 before the message is posted. Each
            // non-empty result is appended followed by a comma, so uploads returning "a" and "b"
            // give "a,b,". A picture whose upload returns null or empty is left out of the list.
            if (picListString != null)
            {
                foreach (string pic in picListString)
                {
                    picUpLoadedUrl = upLoadImage(pic, 2.ToString());
                    if (!string.IsNullOrEmpty(picUpLoadedUrl))
                        stb.Append(picUpLoadedUrl).Append(",");
                }
            }
            // With a null or empty picture list the field is sent as an empty string. The message
            // request itself does not set HttpClient.authentication; it uses the value already
            // there, which upLoadImage sets when at least one picture is given.
            Dictionary<String, String> pairs = new Dictionary<string, string>();
            pairs.Add("content", content);
            pairs.Add("diagnosisId", diagnosisId);
            pairs.Add("picListString", stb.ToString());

            var requestResult = HttpClient.post("/doctor/consult/replySend.json", "", pairs);

            // For code "0" the data value is returned, described above as the send id. Any other
            // code shows an alert with the server message, or a fixed failure text when message is
            // missing, and returns null instead of throwing.
            if (JsonHelper.readKey(requestResult, "code") == "0")
            {
                return JsonHelper.readKey(requestResult, "data");
            }
            else
            {
                var message = JsonHelper.readKey(requestResult, "message");
                if (message == null)
                {
                    UIUtils.AlertMsg("消息发送失败");
                }
                else
                {
                    UIUtils.AlertMsg(message);
                }
                return null;
            }
        }

        public ReturnJson.consultReply consultReplyList(string diagnosisId, int latestReplyId, int pageSize, int pageIndex)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Fetches one page of replies for a diagnosis. Numeric arguments are formatted
                    // by string concatenation, so latestReplyId 5, pageSize 20 and pageIndex 1 add
                    // latestReplyId=5&pageSize=20&pageIndex=1.
                    var requestResult = HttpClient.post("/doctor/consult/replyList.json",
                        "diagnosisId=" + diagnosisId +
                        "&latestReplyId=" + latestReplyId +
                        "&pageSize=" + pageSize +
                        "&pageIndex=" + pageIndex);
                    if ((String)JsonHelper.readKey(requestResult, "code") == "0")
                    {
                        var msgList = JsonHelper.readKey(requestResult, "data");

                        ReturnJson.consultReply loginReturn = (ReturnJson.consultReply)JavaScriptConvert.DeserializeObject(msgList, typeof(ReturnJson.consultReply),
                         new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });

                        //转换消息中的time
                        foreach (ReturnJson.Reply item in loginReturn.replyList)
                        {
                            // Strips commas at both ends so the picture list splits cleanly:
                            // "a,b," becomes "a,b" and ",a" becomes "a".
                            if (item.picListString != null)
                                item.picListString = item.picListString.Trim(',');
                            // gmtCreated arrives as milliseconds since the Unix epoch and is
                            // replaced in place by formatted text. Counting from 08:00 on the 1970
                            // base shows the time eight hours ahead of UTC: "0" prints as 08:00:00
                            // of that day, and "3600000" one hour later as 09:00:00. Non-numeric
                            // text throws, which makes the whole call return null.
                            item.gmtCreated = new DateTime(1970, 1, 1, 8, 0, 0).AddMilliseconds(Convert.ToDouble(item.gmtCreated)).ToString("yyyy-MM-dd HH:mm:ss");

                            // userId is overwritten with a display name. userType "1" takes the
                            // current doctor's name from Doctor.getInstance(); any other value
                            // takes PatientRuntimeInfo.PEntity.Name. The original id is therefore
                            // not available to callers afterwards.
                            if (item.userType == "1")//1,医生
                                item.userId = Doctor.getInstance().doctorName;
                            else item.userId = PatientRuntimeInfo.PEntity.Name; //患者      
                        }
                        return loginReturn;
                    }
                    return null;
                }
                catch { return null; }
            }
            else return null;
        }

        /// <summary>
        /// 获取查询患者列表
        /// </summary>
        /// Int16 DiagnosisStatus  ==0全部接待中 ==1 诊断已完成, 3全部接诊完成, 4已取消
        /// Int16 paymentStatus  ==0全部已付款 ==1 在线支付, ==2线下支付
        /// <param name="startDay"></param>
        /// <param name="endDay"></param>
        /// <returns></returns>
        public String getDiagnosisList(DateTime dateStart, DateTime dateEnd, int diagnosisStatus, String patientName, int paymentStatus, int pageSize,int pageIndex)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    StringBuilder sb = new StringBuilder();

                    // The '&' inside each date format string is copied literally into the output,
                    // so every date pair already ends with its separator.
                    sb.Append("dateStart=" +  dateStart.ToString("yyyy-MM-dd&"));
                    sb.Append("dateEnd=" + dateEnd.ToString("yyyy-MM-dd&"));
                    
                    // A diagnosisStatus or paymentStatus of -1, or a null patientName, leaves that
                    // filter out. For example, status 1, no name, payment -1, pageSize 20 and
                    // pageIndex 1 give
                    // dateStart=D1&dateEnd=D2&diagnosisStatus=1&pageSize=20&pageIndex=1.
                    if (diagnosisStatus != -1) sb.Append("diagnosisStatus=" + diagnosisStatus).Append("&");
                    if (patientName != null) sb.Append("patientName=" + patientName).Append("&");
                    if (paymentStatus != -1) sb.Append("paymentStatus=" + paymentStatus).Append("&");
                    sb.Append("pageSize=" + pageSize+"&pageIndex="+pageIndex);

                    string content = sb.ToString();
                    // The raw reply text is returned without checking its code; only an exception
                    // turns into null.
                    var callbackString = HttpClient.post("/doctor/diagnosis/list.json", content);
                    return callbackString;
                }
                catch (Exception)
                {
                    return null;
                }

            }
            else return null;
        }



        public ReturnJson.medicalRecord GetMedicalRecord(string diagnosisId, string medicalType)
        {
            // Requires approval as well as a stored code. A non-zero code returns null, and
            // exceptions are logged with their stack trace and also return null.
            if (isLogin && isAuth)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    var firstReturn = HttpClient.post("/doctor/medicalRecord/list.json",
                        "diagnosisId=" + diagnosisId +
                        "&medicalType=" + medicalType);
                    if (JsonHelper.readKey(firstReturn, "code") == "0")
                    {
                        var data = JsonHelper.readKeyJson(firstReturn, "data");
                        ReturnJson.medicalRecord mr = (ReturnJson.medicalRecord)JavaScriptConvert.DeserializeObject(data, typeof(ReturnJson.medicalRecord),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                        return mr;
                    }
                    else return null;
                }
                catch (Exception e)
                {
                    log.Error(e.Message + e.StackTrace);
                    return null;
                }
            }
            else return null;
        }

        public Boolean updateInfo(string photo, string feature, string intro)
        {
            // The approval check runs before isLogin, so an unapproved doctor gets that exception
            // even when no code is stored.
            if (!this.isAuth) { throw new Exception("未认证"); }
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Sends JSON using the server's field names, with photo as headImgUrl and
                    // intro as descSelf. Code "0" returns true and anything else throws with the
                    // server message, so this method never returns false.
                    var returnStr = HttpClient.postJson("/doctor/account/update.json",
                                JavaScriptConvert.SerializeObject(new
                                {
                                    headImgUrl = photo,
                                    feature = feature,
                                    descSelf = intro
                                }));
                    var result = JsonHelper.readKey(returnStr, "code");
                    if (result == "0") return true;
                    else throw new Exception(JsonHelper.readKey(returnStr, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        /// <summary>
        /// 检查验证码是否正确
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="vericode"></param>
        /// <param name="veriType">1注册验证， 2重设密码， 3修改绑定手机</param>
        /// <returns></returns>
        public Object CheckVeriCode(string phone, string vericode, string veriType)
        {
            try
            {
                // Needs no authorization. It sends mobile, checkCode and type as a form body and
                // returns the reply deserialized as ReturnJson.getzhck but typed as object, so
                // callers must cast it. Exceptions reach the caller.
                var result = HttpClient.post("/common/checkcode/verify.json", "mobile=" + phone + "&checkCode=" + vericode + "&type=" + veriType);
                return JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.getzhck),
                new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });

            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 临工号服务
        /// </summary>
        /// <param name="scheduleType">10多点执业 -2上门会诊 -5临工号</param>
        /// <param name="subscribeCount">预约上限</param>
        /// <param name="subscribeEndHour">截止时间</param>
        /// <returns></returns>
        public ReturnJson.codeMsg TemporaryWork(int scheduleType, int subscribeCount, string subscribeEndHour)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Sends the three schedule settings as form pairs, with subscribeEndHour
                    // passed through as text. The reply's code is returned for the caller to
                    // judge. Unlike WorkOn and WorkOff, no approval check runs, and a missing
                    // login throws.
                    var result = HttpClient.post("/doctor/work/temp", "scheduleType=" + scheduleType + "&subscribeCount=" + subscribeCount + "&subscribeEndHour=" + subscribeEndHour);
                    return new ReturnJson.codeMsg()
                    {
                        code = JsonHelper.readKey(result, "code"),
                        message = JsonHelper.readKey(result, "message"),
                    };
                }
                catch (Exception e)
                {

                    throw e;
                }
            }
            else throw new Exception("未登录");
        }

        /// <summary>
        /// 获取接诊处理详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ReturnJson.diagnosisDetail getdiagnosisDetail(string diagnosisId, string queryType="1")
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // queryType is prepended only when it is non-empty. For id 42 the default
                    // gives queryType=1&diagnosisId=42, while an empty string gives
                    // diagnosisId=42. A null queryType throws when Length is read.
                    var firstReturn = HttpClient.post("/doctor/diagnosis/detail.json",
                        (queryType.Length>0?"queryType="+ queryType+"&":"") +
                        "diagnosisId=" + diagnosisId);
                    if (JsonHelper.readKey(firstReturn, "code") == "0")
                    {
                        var data = JsonHelper.readKey(firstReturn, "data");
                        ReturnJson.diagnosisDetail ds = (ReturnJson.diagnosisDetail)JavaScriptConvert.DeserializeObject(data, typeof(ReturnJson.diagnosisDetail),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });

                        // Trimming happens only when the list starts with a comma, and then
                        // removes commas from both ends: ",a,b," becomes "a,b", while "a,b," is
                        // left as it is.
                        if(ds.picListString!=null && ds.picListString.StartsWith(","))
                            ds.picListString = ds.picListString.Trim(',');
                        
                        return ds;
                    }
                    // For a non-zero code the error text is chosen in order: message, then
                    // errorInfo, then a fixed fallback. The method always throws in that case
                    // rather than returning null.
                    if (JsonHelper.readKey(firstReturn, "message") != null)
                        throw new Exception(JsonHelper.readKey(firstReturn, "message"));
                    if (JsonHelper.readKey(firstReturn, "errorInfo") != null)
                        throw new Exception(JsonHelper.readKey(firstReturn, "errorInfo"));
                    throw new Exception("就诊详情获取失败");
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        //编辑保存病历
        /// <summary>
        /// 保存编辑病历（诊断完成）
        /// </summary>
        /// <returns></returns>
        public ReturnJson.codeMsg SaveDiagnosis(String id, String doctorComplain, string dotcorDiagnosis, string doctorSuggestion, List<ReturnJson.drug> drugList)
        {
            try
            {
                if (drugList != null)
                {
                    // Blank or missing specifications are set to "无" on the caller's own drug
                    // objects, so the change is still visible after the call returns.
                    for (int i = 0; i < drugList.Count; i++)
                    {
                        if (drugList[i].specifications == null || drugList[i].specifications.Trim() == "")
                            drugList[i].specifications = "无";
                    }
                }

                HttpClient.authentication = authentication;
                // The four text fields are serialized first. Drugs are added afterwards by editing
                // the text, so the drug list keeps its own serialized form.
                var json = JavaScriptConvert.SerializeObject(new
                {
                    id = id,
                    doctorComplain = doctorComplain,
                    dotcorDiagnosis = dotcorDiagnosis,
                    doctorSuggestion = doctorSuggestion,
                });

                // Removing the closing brace lets the drug array be appended as one more property:
                // {"id":"7",...} becomes {"id":"7",..., "drugs":[...]}. TrimEnd removes every
                // trailing brace, which here is only the single closing one, because all four
                // fields are strings or null.
                json = json.TrimEnd('}');
                //处方药品有可能为空
                json += ", \"drugs\":" + JavaScriptConvert.SerializeObject(drugList) + "}";

                // Every null value in the finished JSON, but no text inside a string, is sent as "无".
                // A null drugList serializes as null, so the body then ends with "drugs":"无" instead
                // of an empty array.
                json = ReplaceJsonNulls(json);
                var result = HttpClient.postJson("/doctor/diagnosis/success.json", json);
                // The reply is deserialized without checking its code. Any exception, including
                // one from serialization, returns null.
                return (ReturnJson.codeMsg)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.codeMsg),
                new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans the text once, tracking whether it is inside a string literal, and replaces each
        /// bare null token outside strings with the quoted value "无". Example:
        /// {"a":null,"b":"null"} becomes {"a":"无","b":"null"}, because the second null is text
        /// inside quotes.
        /// </summary>
        private static string ReplaceJsonNulls(string json)
        {
            StringBuilder sb = new StringBuilder();
            bool inString = false;
            // CompareOrdinal checks up to four characters starting at i; near the end fewer
            // remain, so the comparison fails and the short tail is copied unchanged. After a
            // match, i += 3 plus the loop increment moves past all four letters.
            for (int i = 0; i < json.Length; i++)
            {
                char c = json[i];
                if (inString)
                {
                    sb.Append(c);
                    // Inside a string, a backslash and the character after it are copied together.
                    // An escaped quote such as \" therefore does not end the literal early.
                    if (c == '\\' && i + 1 < json.Length) sb.Append(json[++i]);
                    else if (c == '"') inString = false;
                }
                else if (c == '"') { inString = true; sb.Append(c); }
                else if (string.CompareOrdinal(json, i, "null", 0, 4) == 0) { sb.Append("\"无\""); i += 3; }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        public String getPharmacylistbyid(String areaId)
        {
            try
            {
                HttpClient.authentication = authentication;
                // Needs no isLogin check. On code "0" the items value is returned as JSON text for
                // the caller to parse; a non-zero code or any exception gives null.
                var firstReturn = HttpClient.post("/common/area/pharmacylistbyid.json","areaId="+areaId);
                if (JsonHelper.readKey(firstReturn, "code") == "0")
                {
                    var data = JsonHelper.readKeyJson(firstReturn, "items");
                    return data;
                }
                else return null;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 医生诊断失败
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dotcorDiagnosis"></param>
        /// <param name="doctorSuggestion"></param>
        /// <param name="doctorComplain"></param>
        /// <returns></returns>
        public ReturnJson.codeMsg diagnosisFail(String id, string dotcorDiagnosis, string doctorSuggestion, string doctorComplain)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Posts the four fields as JSON and deserializes the reply only when its code
                    // is "0". A non-zero code and any exception both return null, so callers
                    // cannot tell them apart.
                    var result = HttpClient.postJson("/doctor/diagnosis/fail.json",
                           JavaScriptConvert.SerializeObject(new { id = id, dotcorDiagnosis = dotcorDiagnosis, doctorSuggestion = doctorSuggestion, doctorComplain = doctorComplain }));
                    if ((String)JsonHelper.readKey(result, "code") == "0")
                    {
                        return (ReturnJson.codeMsg)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.codeMsg),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                    }
                    return null;
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }



        /// <summary>
        /// 出诊排班
        /// </summary>
        /// <returns></returns>
        public ReturnJson.codeMsg scheduleEdit(Common.scheduleType type, DateTime subscribeDate, List<object> data)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // The schedule type is sent as its integer value, the date as yyyy-MM-dd text,
                    // and the data list is serialized as given. The reply is deserialized without
                    // a code check, and exceptions give null.
                    var pStruct = new
                    {
                        scheduleType = (int)type,
                        subscribeDate = subscribeDate.ToString("yyyy-MM-dd"),
                        data = data
                    };
                    var jsonStr = JavaScriptConvert.SerializeObject(pStruct);
                    var result = HttpClient.postJson("/doctor/schedule/add.json", jsonStr);
                    return (ReturnJson.codeMsg)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.codeMsg),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// 获取出诊排班列表
        /// </summary>
        /// <returns></returns>
        public ReturnJson.schedule getDoctorSche(string startDay = null, string endDay = null)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Null bounds become empty text in the concatenation, so a call with no
                    // arguments sends startDay=&endDay=. Only code "0" yields a schedule; anything
                    // else, including exceptions, gives null.
                    var firstReturn = HttpClient.post("/doctor/schedule/list.json", "startDay=" + startDay + "&endDay=" + endDay);
                    if (JsonHelper.readKey(firstReturn, "code") == "0")
                    {
                        var data = JsonHelper.readKeyJson(firstReturn, "data");
                        ReturnJson.schedule sc = (ReturnJson.schedule)JavaScriptConvert.DeserializeObject(data, typeof(ReturnJson.schedule),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                        return sc;
                    }
                    else return null;
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// 取消上门会诊
        /// </summary>
        /// <returns></returns>
        public ReturnJson.codeMsg cancelShiftCase(string scheduleID)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Returns the reply's code and message for the caller to check. Any failure
                    // becomes null rather than an exception.
                    var result = HttpClient.post("/doctor/schedule/cancelShiftCase", "scheduleId=" + scheduleID);
                    return (ReturnJson.codeMsg)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.codeMsg),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// 取消多点执业
        /// </summary>
        /// <returns></returns>
        public ReturnJson.codeMsg cancelShiftTemplate(string templateId)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Same pattern as cancelShiftCase, keyed by template id instead of schedule
                    // id.
                    var result = HttpClient.post("/doctor/schedule/cancelTemplet.json", "templateId=" + templateId);
                    return (ReturnJson.codeMsg)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.codeMsg),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// 修改上门会诊预约上限
        /// </summary>
        /// <returns></returns>
        public ReturnJson.codeMsg modifylShiftCase(string scheduleId, int maxNumber)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Unlike the two cancel methods, failures are rethrown and a missing login
                    // throws, so callers must catch.
                    var result = HttpClient.post("/doctor/schedule/modifyShiftCase.json", "scheduleId=" + scheduleId + "&maxNumber=" + maxNumber);
                    return (ReturnJson.codeMsg)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.codeMsg),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");

        }

        /// <summary>
        /// 服务端
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public ReturnJson.SubscribeList getSubscribeList(DateTime startDay, DateTime endDay)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Both bounds are reduced to yyyy-MM-dd, so the time of day on the DateTime
                    // values has no effect on the range sent.
                    var firstReturn = HttpClient.post("/doctor/subscribe/list.json",
                        "startDay=" + startDay.ToString("yyyy-MM-dd") +
                        "&endDay=" + endDay.ToString("yyyy-MM-dd"));
                    if (JsonHelper.readKey(firstReturn, "code") == "0")
                    {
                        var data = JsonHelper.readKeyJson(firstReturn, "data");
                        ReturnJson.SubscribeList subList = (ReturnJson.SubscribeList)JavaScriptConvert.DeserializeObject(data, typeof(ReturnJson.SubscribeList),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                        return subList;
                    }
                    else return null;
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }


        /// <summary>
        /// 获取省份信息
        /// </summary>
        /// <returns></returns>
        public ReturnJson.GetProvince GetProvince(Common.ProvinceType p)
        {
            // The request runs before the try block. A failure of the request itself reaches the
            // caller, while failures while reading or parsing the reply are logged by message and
            // give null.
            String result = HttpClient.post("/common/area/getprovincelist.json", "type=" + (int)p);
            try
            {
                if ((String)JsonHelper.readKey(result, "code") == "0")
                {
                    var item = JsonHelper.readKey(result, "items");
                    List<ReturnJson.area> hospital = new List<ReturnJson.area>();
                    // ObjectCreationHandling.Replace makes Newtonsoft create new objects instead
                    // of reusing existing ones, and NullValueHandling.Ignore skips null-valued
                    // properties in the items.
                    hospital = (List<ReturnJson.area>)JavaScriptConvert.DeserializeObject(item, typeof(List<ReturnJson.area>),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore, ObjectCreationHandling = ObjectCreationHandling.Replace, NullValueHandling = NullValueHandling.Ignore });
                    // The deserialized list is wrapped in a new ReturnJson.GetProvince rather than
                    // deserializing that type directly.
                    ReturnJson.GetProvince retstemp = new ReturnJson.GetProvince()
                    {
                        items = hospital
                    };
                    return retstemp;
                }
                else return null;

            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.ToString()).Error(e.Message);
                return null;
            }
        }
        /// <summary>
        /// 获取市，区信息
        /// </summary>
        /// <param name="areaID">省份ID</param>
        /// <returns></returns>
        public ReturnJson.GetChildArea GetChildArea(string areaID)
        {
            try
            {
                // Unlike GetProvince, the request sits inside the try block. Every failure, and
                // also a non-zero code, returns null; the items value is deserialized directly as
                // ReturnJson.GetChildArea.
                var result = HttpClient.post("/common/area/getchildlist.json", "areaId=" + areaID);
                if ((String)JsonHelper.readKey(result, "code") == "0")
                {
                    var item = JsonHelper.readKeyJson(result, "items");
                    return (ReturnJson.GetChildArea)JavaScriptConvert.DeserializeObject(item, typeof(ReturnJson.GetChildArea),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                }
                else return null;
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.ToString()).Error(e.Message);
                return null;
            }
        }




        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="phone">目标手机号码</param>
        /// <param name="zhckType">验证码操作类型</param>
        /// <param name="signature">签章</param>
        /// <returns></returns>
        public object getzhck(string phone, string zhckType, string signature)
        {
            try
            {
                // Requests a code for the phone number with the given type and signature, sending
                // no authorization. The reply comes back typed as object holding a
                // ReturnJson.getzhck, and exceptions reach the caller.
                var result = HttpClient.post("/common/checkcode/getcode.json", "mobile=" + phone + "&type=" + zhckType + "&signature=" + signature);
                return JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.getzhck),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取资格认证详情
        /// </summary>
        /// <returns></returns>
        public string getcertify()
        {
            // No isLogin check and no try block, so exceptions reach the caller. On code "0" the
            // data value is returned as text for the caller to parse; other codes give null.
            HttpClient.authentication = authentication;
            var result = HttpClient.post("/doctor/account/certify/detail", "");
            if (JsonHelper.readKey(result, "code") == "0")
            {
                var data = JsonHelper.readKey(result, "data");
                return data;
            }
            else return null;
        }

        public ReturnJson.codeMsg heartbeat()
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Posts the placeholder body and returns the deserialized reply without
                    // checking its code. Exceptions are rethrown, so a caller that calls this
                    // repeatedly must catch them itself.
                    var result = HttpClient.post("/doctor/work/heartbeat.json", "unusedParam=");
                    return (ReturnJson.codeMsg)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.codeMsg),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else return null;
        }

        public List<ReturnJson.userOnline> GetUserOnline(string scheduleId, List<string> patientIds)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Sends the schedule id and patient ids as one JSON object. The data list is
                    // returned only for code "0"; a non-zero code and any exception give null.
                    var result = HttpClient.postJson("/doctor/diagnosis/userOnline",
                            JavaScriptConvert.SerializeObject(new
                            {
                                scheduleId = scheduleId,
                                patientIds = patientIds
                            }));
                    if((String)JsonHelper.readKey(result, "code") == "0")
                        return (List<ReturnJson.userOnline>)JavaScriptConvert.DeserializeObject(JsonHelper.readKey(result, "data"), typeof(List<ReturnJson.userOnline>),
                                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                    else return null;
                }
                catch { return null; }
            }
            else return null;
        }

        /// <summary>
        /// 医生资格认证
        /// </summary>
        /// <returns></returns>
        public String certifyImageUpload(String path)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Uses the same upload endpoint as upLoadImage with file type 3, but runs the
                    // isLogin check first, so a missing code throws before any upload.
                    string path2 = HttpClient.UploadFile("/file/upload.json", path,3.ToString());
                    return path2;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }
        public bool certify(string certNo, string certificateImage)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Submits the certificate number and image value as JSON. It returns true on
                    // code "0" and otherwise throws with the server message, so false is never
                    // returned.
                    var result = HttpClient.postJson("/doctor/account/certify/submit.json",
                            JavaScriptConvert.SerializeObject(new { certNo = certNo, certificateImage = certificateImage }));
                    if (JsonHelper.readKey(result, "code") == "0")
                        return true;
                    else throw new Exception(JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");

        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPwd"></param>
        /// <param name="newPwd"></param>
        /// <returns></returns>
        public Boolean alertPassword(string oldPwd, String newPwd)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    var result = HttpClient.postJson("/doctor/account/updatePwd.json",
                                JavaScriptConvert.SerializeObject(new { oldPwd = oldPwd, newPwd = newPwd }));
                    // The thrown text falls back from message to errorInfo to an empty string, so
                    // the text passed to the exception is never null.
                    if (JsonHelper.readKey(result, "code") == "0") return true;
                    else throw new Exception(JsonHelper.readKey(result, "message") == null ? JsonHelper.readKey(result, "errorInfo") == null ? "" : JsonHelper.readKey(result, "errorInfo") : JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        public bool findPwd(string mobile, string checkCode, string password, string captcha)
        {
            try
            {
                // Needs no login: the stored code is set even when null, without a check. The
                // thrown text falls back from message to errorInfo only.
                HttpClient.authentication = authentication;
                var result = HttpClient.postJson("/findPwd/doctor.json",
                            JavaScriptConvert.SerializeObject(new {
                                mobile = mobile,
                                checkCode = checkCode,
                                password = password,                            
                                captcha = captcha
                            }));
                if (JsonHelper.readKey(result, "code") == "0") return true;
                else throw new Exception(JsonHelper.readKey(result, "message") == null ? JsonHelper.readKey(result, "errorInfo") : JsonHelper.readKey(result, "message"));
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 按号源类型获取排班模板
        /// </summary>
        /// <param name="scheduleType"></param>
        /// <returns></returns>
        public List<ReturnJson.templet> GetTemplet(Common.scheduleType scheduleType)
        {
            if (isLogin)
            {
                try
                {
                    // An unapproved doctor gets an empty list without any request; only approved
                    // doctors reach the server.
                    if (Doctor.getInstance().isAuth != Common.DoctorAuth.审核通过) return new List<ReturnJson.templet>();
                    HttpClient.authentication = authentication;
                    var result = HttpClient.postJson("/doctor/schedule/templet.json",
                            JavaScriptConvert.SerializeObject(new { scheduleType = (int)scheduleType }));
                    if (JsonHelper.readKey(result, "code") == "0")
                    {
                        // result is reused to hold the data value, which is then deserialized as
                        // the template list.
                        result = JsonHelper.readKey(result, "data");
                        return (List<ReturnJson.templet>)JavaScriptConvert.DeserializeObject(result, typeof(List<ReturnJson.templet>),
                    new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                    }
                    else throw new Exception(JsonHelper.readKey(result, "message") == null ? JsonHelper.readKey(result, "errorInfo") == null ? "" : JsonHelper.readKey(result, "errorInfo") : JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");


        }

        /// <summary>
        /// 发起视频会诊
        /// </summary>
        /// <param name="diagnosisId">诊断Id</param>
        /// <param name="server">使用哪家服务器（目前使用全球眼,传0）0-全球眼Cstar 1-汇视通</param>
        /// <param name="meetingId">返回参数 会议室ID</param>
        /// <returns>activeXUrl</returns>
        public string startVideo(string diagnosisId, ref string meetingId,int server)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Sends the diagnosis id and server choice as JSON.
                    var result = HttpClient.postJson("/doctor/video/start.json",
                            JavaScriptConvert.SerializeObject(new { diagnosisId = diagnosisId, server = server}));
                    if (JsonHelper.readKey(result, "code") == "0")
                    {
                        result = JsonHelper.readKey(result, "data");
                        // On code "0" the nested data object supplies both outputs: meetingId is
                        // written through the ref parameter, and activeXUrl is the return value.
                        meetingId = JsonHelper.readKey(result, "meetingId");
                        return JsonHelper.readKey(result, "activeXUrl");
                       
                    }
                    else
                    {
                        // Error text is chosen in order: message, then errorInfo, then a fixed
                        // fallback. The method always throws here instead of returning null.
                        if (JsonHelper.readKey(result, "message") != null)
                            throw new Exception(JsonHelper.readKey(result, "message"));
                        if (JsonHelper.readKey(result, "errorInfo") != null)
                            throw new Exception(JsonHelper.readKey(result, "errorInfo"));
                        throw new Exception("获取视频地址失败");
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        /// <summary>
        /// 加入视频会诊
        /// </summary>
        /// <param name="diagnosisId"></param>
        /// <param name="server"></param>
        /// <returns></returns>
        public string JoinVideo(string diagnosisId, string meetingId, int server)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Sends the meeting id along with the diagnosis and server values. On code "0"
                    // it returns activeXUrl from the nested data; otherwise it throws with the
                    // same fallback order as startVideo.
                    var result = HttpClient.postJson("doctor/video/join.json",
                            JavaScriptConvert.SerializeObject(new { diagnosisId = diagnosisId, meetingId = meetingId, server = server }));
                    if (JsonHelper.readKey(result, "code") == "0")
                    {
                        result = JsonHelper.readKey(result, "data");
                        meetingId = JsonHelper.readKey(result, "meetingId");
                        return JsonHelper.readKey(result, "activeXUrl");

                    }
                    else
                    {
                        if (JsonHelper.readKey(result, "message") != null)
                            throw new Exception(JsonHelper.readKey(result, "message"));
                        if (JsonHelper.readKey(result, "errorInfo") != null)
                            throw new Exception(JsonHelper.readKey(result, "errorInfo"));
                        throw new Exception("获取视频地址失败");
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        public String getListStatistics(DateTime dateStart, DateTime dateEnd, int diagnosisStatus, String patientName, int paymentStatus)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                 
                    string result;
                    StringBuilder sb = new StringBuilder();

                    // Builds the same filters as getDiagnosisList without the paging pair, and the
                    // payment filter is appended without a trailing '&'. The data value is
                    // returned as text on code "0"; any other code throws with the server message.
                    sb.Append("dateStart=" + dateStart.ToString("yyyy-MM-dd&"));
                    sb.Append("dateEnd=" + dateEnd.ToString("yyyy-MM-dd&"));
                    
                    if (diagnosisStatus != -1) sb.Append("diagnosisStatus=" + diagnosisStatus).Append("&");
                    if (patientName != null) sb.Append("patientName=" + patientName).Append("&");
                    if (paymentStatus != -1) sb.Append("paymentStatus=" + paymentStatus);

                    string content = sb.ToString();

                    result =  HttpClient.post("/doctor/diagnosis/listStatistics.json", content);
                    if ((string)JsonHelper.readKey(result, "code") == "0")
                    {
                        result = JsonHelper.readKey(result, "data");
                        return result;
                    }
                    else throw new Exception(JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        //访问验证码图片流
        /// <summary>
        /// 获取验证码图片
        /// </summary>
        /// <returns></returns>
        public System.Windows.Media.Imaging.BitmapImage getZhckImage()
        {
            try
            {
                // The captcha address ends with the server time as whole milliseconds since 1970.
                // Reading serverTime means the local clock is used whenever the server time
                // request fails.
                DateTime startTime = new DateTime(1970, 1, 1);
                double result = serverTime.Subtract(startTime).TotalMilliseconds;
                string temp = result.ToString();//转成String
                // Keeps only the integer part by cutting the text at its first '.': a
                // TotalMilliseconds of 1500.75 gives "1500", and a whole number is left as it is.
                if (temp.IndexOf(".") != -1)
                {
                    temp = temp.Substring(0, temp.IndexOf("."));
                }
                //获取图片
                System.Windows.Media.Imaging.BitmapImage bit =
                    HttpClient.loadImage(Setting.NetWorkSetting.GuoHaoHttpAddress + "/captcha/genimage/" + temp);
                return bit;
            }
            catch (Exception e)
            {
                // The image is loaded from Setting.NetWorkSetting.GuoHaoHttpAddress plus the
                // captcha path, not from a relative path given to post. Failures are logged with
                // their stack trace and give null.
                log4net.LogManager.GetLogger(typeof(SeltaLix)).Error(e.Message + e.StackTrace);
                return null;
            }
        }

        /// b2c 药品列表
        /// <param name="QueryInfo"></param>
        /// <returns></returns>
        public string getDrugB2c(string QueryInfo)
        {
            if (isLogin )
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // A query that is empty or only spaces is replaced with "%" before sending. A
                    // null query throws inside the try and is rethrown. pharmacyType is fixed at
                    // 1.
                    if (QueryInfo.Replace(" ", "").Length == 0) QueryInfo = "%";
                    var result = HttpClient.postJson("/doctor/drug/list.json",
                            JavaScriptConvert.SerializeObject(new {
                                queryInfo=QueryInfo,pharmacyType=1
                            }));
                    if (JsonHelper.readKey(result, "code") == "0")
                    {
                        result = JsonHelper.readKey(result, "data");
                        return result;
                    }
                    else throw new Exception(JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        public string getDrugO2O(string QueryInfo, string StoreId)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Applies the same blank-to-"%" rule as getDrugB2c and sends the same body
                    // form with pharmacyType 1. On code "0" the data value is returned as text.
                    if (QueryInfo.Replace(" ", "").Length == 0) QueryInfo = "%";
                    var result = HttpClient.postJson("/doctor/drug/list.json",
                            JavaScriptConvert.SerializeObject(new {
                                queryInfo = QueryInfo,pharmacyType=1
                            }));
                    if (JsonHelper.readKey(result, "code") == "0")
                    {
                        result = JsonHelper.readKey(result, "data");
                        return result;
                    }
                    else throw new Exception(JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        /// <summary>
        /// 获取医院列表
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="flag">过滤掉无诊断医院平台：-1全部；诊断：0；就诊：1</param>
        /// <returns></returns>
        public ReturnJson.GetHospital GetHospital(string areaID, Common.HospitalFlag flag)
        {
            try
            {
                // The flag is sent as its integer value. The reply's code is not checked: the
                // items value is deserialized directly, and any failure is logged by message and
                // returns null.
                var result = HttpClient.post("/common/areaHospitals.json", "areaId=" + areaID + "&flag=" + (int)flag);
                var items = JsonHelper.readKeyJson(result, "items");
                return (ReturnJson.GetHospital)JavaScriptConvert.DeserializeObject(items, typeof(ReturnJson.GetHospital),
                new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.ToString()).Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取医院科室列表
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public ReturnJson.GetDept GetDept(string hospitalId)
        {
            try
            {
                // Same pattern as GetHospital, keyed by hospital id. No authorization code is set.
                var result = HttpClient.post("/common/hospDepts.json", "hospitalId=" + hospitalId);
                var items = JsonHelper.readKeyJson(result, "items");
                return (ReturnJson.GetDept)JavaScriptConvert.DeserializeObject(items, typeof(ReturnJson.GetDept),
                new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.ToString()).Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取医师列表
        /// </summary>
        /// <returns></returns>
        public ReturnJson.GetTitle GetTitle()
        {
            try
            {
                var result = HttpClient.post("/common/doctorTitles.json", "unusedParam=");
                var items = JsonHelper.readKeyJson(result, "titles");
                // The complete reply is deserialized into ReturnJson.GetTitle, so that type's
                // members are matched against the reply's top-level keys. Exceptions are rethrown.
                return (ReturnJson.GetTitle)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.GetTitle),
                new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="doctorId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public Boolean sendMsgToOther(string doctorId, string msg)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Posts the target doctor id and the text as JSON. It returns true on code
                    // "0"; otherwise it throws with message, then errorInfo, then empty text.
                    var result = HttpClient.postJson("/doctor/multiConsult/send.json",
                                JavaScriptConvert.SerializeObject(new { doctorId = doctorId, content = msg }));
                    if (JsonHelper.readKey(result, "code") == "0"){ return true;}
                    else throw new Exception(JsonHelper.readKey(result, "message") == null ? JsonHelper.readKey(result, "errorInfo") == null ? "" : JsonHelper.readKey(result, "errorInfo") : JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");

        }

        public List<ReturnJson.doctorMsg> receiveMsgFromOther()
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    var result = HttpClient.post("/doctor/multiConsult/receive.json","");
                    if (JsonHelper.readKey(result, "code") == "0"){
                        var temp = JsonHelper.readKey(result, "data");
                        // For code "0", a missing data value gives null rather than an empty list,
                        // so callers must handle both null and an empty list.
                        if (temp != null)
                            return (List<ReturnJson.doctorMsg>)JavaScriptConvert.DeserializeObject(temp, typeof(List<ReturnJson.doctorMsg>),
                                         new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                        else return null;
                    }
                    else throw new Exception(JsonHelper.readKey(result, "message") == null ? JsonHelper.readKey(result, "errorInfo") == null ? "" : JsonHelper.readKey(result, "errorInfo") : JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }

        public Boolean markToRead(string uuid)
        {
            if (isLogin)
            {
                try
                {
                    HttpClient.authentication = authentication;
                    // Marks one message as read by its uuid, with the same true-or-throw result as
                    // sendMsgToOther.
                    var result = HttpClient.postJson("/doctor/multiConsult/markToRead.json",
                                JavaScriptConvert.SerializeObject(new { uuid = uuid }));
                    if (JsonHelper.readKey(result, "code") == "0"){return true;}
                    else throw new Exception(JsonHelper.readKey(result, "message") == null ? JsonHelper.readKey(result, "errorInfo") == null ? "" : JsonHelper.readKey(result, "errorInfo") : JsonHelper.readKey(result, "message"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else throw new Exception("无权限");
        }
        /// <summary>
        /// 获取医生列表
        /// </summary>
        /// <param name="sourceFlag">空代表所有</param>
        /// <param name="workFlag">-1全部； 0不在线；1在线；2有限制</param>
        /// <param name="expertName"></param>
        /// <returns></returns>
        public List<ReturnJson.DoctorList> getDoctorList(string sourceFlag, Int32 workFlag, string expertName)
        {
            try
            {
                HttpClient.authentication = authentication;
                // No isLogin check: the stored code is set even when null.
                var result = HttpClient.postJson("/doctor/system/onlineList.json",
                            JavaScriptConvert.SerializeObject(new { sourceFlag = sourceFlag, workFlag = workFlag, expertName = expertName }));
                if (JsonHelper.readKey(result, "code") == "0"){
                    var items = JsonHelper.readKey(result, "items");
                    // A code "0" reply without items returns null; other codes throw with the
                    // server text.
                    if (items != null)
                    return (List<ReturnJson.DoctorList>)JavaScriptConvert.DeserializeObject(items, typeof(List<ReturnJson.DoctorList>), 
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
                    else return null;
                }
                else throw new Exception(JsonHelper.readKey(result, "message") == null ? JsonHelper.readKey(result, "errorInfo") == null ? "" : JsonHelper.readKey(result, "errorInfo") : JsonHelper.readKey(result, "message"));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取最新版本更新
        /// </summary>
        public ReturnJson.VersionInfo GetVersionInfo()
        {
            try
            {
                // Goes through HttpClient.postVersion with a full address instead of a relative
                // path and sets no authorization code. Any failure is logged with its stack trace
                // and gives null.
                var result = HttpClient.postVersion("http://hservice.example/common/version/getinfo.json", "unusedParam=");
                return (ReturnJson.VersionInfo)JavaScriptConvert.DeserializeObject(result, typeof(ReturnJson.VersionInfo),
                        new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(typeof(SeltaLix)).Error(e.Message + e.StackTrace);
                return null;
            }
        }
    }
}
