/*
 * Keeps the signed-in doctor's session in one process-wide instance and passes its requests to the
 * SeltaLix client. login must run first: it stores the authentication string that every other call
 * hands back through setAuthentication before its request. It also publishes the doctor ID to
 * SessionUser, and SetInfo later fills in the profile fields and SessionUser.Name. Two background
 * threads poll the server. The heartbeat thread ends the process when the server reports a bad
 * state. The receive thread raises onReceiveMsg for each unread consultation message.
 */
using BraveTra.Engine;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SydaRa
{
    class Doctor
    {
        #region 公共变量
        
        /// <summary>
        /// Cast from the server's isAuth string in login. An empty value becomes 待审核 (0).
        /// </summary>
        public Common.DoctorAuth isAuth;         //认证状态,指censor.isAuth
        public string authentication;            //认证串
        public string doctorID;                  //医生ID
        public string doctorName;                //医生姓名
        public string certNo;                    // 医生执业序号
        public string hospitalName;              // 医院名称
        public string departmentName;            // 科室名称
        public string doctorTile;                // 职位 主治医师 / 副主任医师 ...
        public string photo;                     // 医生头像
        public string feature;                   // 擅长的诊疗方向
        public string intro;                     // 简历
        public string certificateImage;          // 医生执照url
        /// <summary>
        /// Created lazily by getInstance without locking, so the first call should come from a
        /// single thread.
        /// </summary>
        private static Doctor _doctor = null;
        public delegate void ReceiveMsg(string fromDoctorName, string fromDoctorId, string msgId, string msg);
        public delegate void heartbeatFail(string msg);
        /// <summary>
        /// Raised from the heartbeat thread just before the process exits, so handlers run off the
        /// UI thread.
        /// </summary>
        public event heartbeatFail StateMsg;

        #endregion



        public static Doctor getInstance()
        {
            if (_doctor == null)
            {
                _doctor = new Doctor();
            }
            return _doctor;
        }

        public bool isCloudHospital = false;

        private Doctor()
        {           
        }

        public ReturnJson.Login login(string phone,string pwd,string zhck)
        {
            try
            {
                ReturnJson.Login ret = SeltaLix.getInstance().DoctorLogin(phone, pwd, zhck);
                if (ret != null && ret.data != null)
                {

                    authentication = ret.data.authentication;
                    // Sets the client's authentication as well as this instance's field, so
                    // requests that do not chain setAuthentication still carry it.
                    SeltaLix.getInstance().setAuthentication(authentication);
                    doctorID = ret.data.userId.ToString();
                    SessionUser.FID = doctorID;
                    // A numeric string such as "2" becomes 审核通过. A non-numeric value throws
                    // FormatException, which the catch rethrows.
                    isAuth = (Common.DoctorAuth)int.Parse(string.IsNullOrEmpty(ret.data.isAuth) ? "0" : ret.data.isAuth);
                    isCloudHospital = ret.data.isCloudHospital;
                }
                // Returned even when data is null; the earlier session fields are then left
                // unchanged.
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public ReturnJson.LogOut logout()
        {
            try
            {
                ReturnJson.LogOut ret = SeltaLix.getInstance().setAuthentication(authentication).DoctorLogout();
                return ret;
            }
            catch
            {
                // Any failure comes back as null rather than an exception, so callers must check
                // for null.
                return null;
            }
        }

        public void SetInfo()
        {
            try
            {
                // Errors are swallowed here. On failure the profile fields keep their previous
                // values, and SessionUser.Name is not updated.
                var res = SeltaLix.getInstance().setAuthentication(authentication).GetDoctorBaseInfo();
                if (res != null && res.data != null)
                {
                    this.certificateImage = res.data.certificateImage;
                    this.certNo = res.data.certNo;
                    this.departmentName = res.data.departmentName;
                    this.doctorName = res.data.doctorName;
                    SessionUser.Name = doctorName;
                    this.doctorTile = res.data.doctorTile;
                    this.feature = res.data.feature;
                    this.hospitalName = res.data.hospitalName;
                    this.intro = res.data.intro;
                    this.photo = res.data.photo;
                }
            }
            catch
            {
            }
        }

        public ReturnJson.codeMsg WorkOn()
        {
            try
            {
                ReturnJson.codeMsg ret = SeltaLix.getInstance().setAuthentication(authentication).WorkOn();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public ReturnJson.codeMsg WorkOff()
        {
            try
            {
                ReturnJson.codeMsg ret = SeltaLix.getInstance().setAuthentication(authentication).WorkOff();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 获取模板
        /// </summary>
        /// <returns></returns>
        public List<ReturnJson.templet> GetTemplet(Common.scheduleType scheduleType)
        {
            return SeltaLix.getInstance().setAuthentication(authentication).GetTemplet(scheduleType);
        }

        /// <summary>
        /// 更完整医生信息
        /// </summary>
        public ReturnJson.codeMsg FullBaseInfo(string doctorName, string hospitalName, string deptName, string doctorTitle)
        {
            try
            {
                return SeltaLix.getInstance().setAuthentication(authentication).FullBaseInfo(doctorName,hospitalName,deptName,doctorTitle);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Null bounds are passed through to the client as they are. Failures are logged and return
        /// null.
        /// </summary>
        public ReturnJson.schedule getDoctorSche(string StartTime=null, string EndTime=null)
        {
            try
            {
                return SeltaLix.getInstance().setAuthentication(authentication).getDoctorSche(StartTime,EndTime);
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(ToString()).Error(e.Message);
                return null;
            }
        }


        //获取开方待诊列表
        public object getDiagnosisList(DateTime dataStart, DateTime dataEnd, int diagnosisStatus, string patientName, int paymentStatus, int pageSize, int pageIndex)
        {
            try
            {
                return SeltaLix.getInstance().setAuthentication(authentication).getDiagnosisList(dataStart, dataEnd, diagnosisStatus, patientName, paymentStatus, pageSize, pageIndex);                
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(ToString()).Error(e.Message);
                return null;
            }
        }

        public ReturnJson.codeMsg cancelShiftCase(string scheduleID)
        {
            try
            {
                return SeltaLix.getInstance().setAuthentication(authentication).cancelShiftCase(scheduleID);
            }
            catch
            {
                return null;
            }
        }

        public ReturnJson.codeMsg scheduleEdit(Common.scheduleType type, DateTime subscribeDate, List<object> data)
        {
            // Unlike most calls here, exceptions from the client reach the caller.
            return SeltaLix.getInstance().setAuthentication(authentication).scheduleEdit(type,subscribeDate,data); ;
        }

        /// <summary>
        /// 获取病人病历,处方信息
        /// </summary>
        /// <param name="diagnosis"></param>
        public ReturnJson.medicalRecord getPatientMedicalHistory(string diagnosis,Common.medicalRecord m)
        {
            // The record filter is sent as its number in text, e.g. 线下 becomes "2".
            return SeltaLix.getInstance().setAuthentication(authentication).GetMedicalRecord(diagnosis, ((int)m).ToString()); 
        }
        /// <summary>
        /// 病历详情
        /// </summary>
        /// <param name="diagnosis"></param>
        /// <returns></returns>
        public ReturnJson.diagnosisDetail getPatientMedicalHistory(string diagnosis)
        {
            // Always asks for the detail with the fixed argument "1".
            return SeltaLix.getInstance().setAuthentication(authentication).getdiagnosisDetail(diagnosis, "1");
        }


        /// <summary>
        /// 挂起心跳线程
        /// </summary>
        public void SuspendHeartbeatThread()
        {
            // Only acts once the heartbeat thread exists. startHeartbeatThread resumes it.
            if(th!=null)
            th.Suspend();
        }

        Thread th;
        /// <summary>
        /// 启动心跳线程
        /// </summary>
        public void startHeartbeatThread()
        {
            if (th == null)
            {
                // Created only once. Later calls resume it if it is suspended instead of starting
                // a second poller.
                th = new Thread(() =>
                {
                    while (true)
                    {
                        try
                        {
                            // Reads the token through getInstance on each pass, so a token stored
                            // by a later login is used on the next beat.
                            ReturnJson.codeMsg cm = SeltaLix.getInstance().setAuthentication(Doctor.getInstance().authentication).heartbeat();
                            if (cm != null)
                            {
                                // Code "0" means the session is fine: wait 20 s and beat again.
                                if (cm.code == "0")
                                {
                                    Thread.Sleep(20 * 1000);
                                    continue;
                                }
                                else
                                {
                                    // Any other code shows errorInfo if present, otherwise
                                    // message, to StateMsg handlers and in a 3 s alert. The 3 s
                                    // sleep lets the alert show before the process exits with code
                                    // 1.
                                    if (cm.errorInfo != null)
                                    {
                                        if (this.StateMsg != null) StateMsg(cm.errorInfo);
                                        BraveTra.Engine.UIUtils.AlertMsg(cm.errorInfo, 3000, 0, "", 0, true);
                                    }
                                    else
                                    {
                                        if (this.StateMsg != null) StateMsg(cm.message);
                                        BraveTra.Engine.UIUtils.AlertMsg(cm.message, 3000, 0, "", 0, true);
                                    }
                                    
                                    Thread.Sleep(3 * 1000);
                                    Environment.Exit(1);
                                }
                            }
                            else
                            {
                                // A null reply is neither success nor failure; it is retried after
                                // 3 s.
                                Thread.Sleep(3 * 1000);
                            }
                        }
                        catch (Exception e)
                        {
                            // Exceptions do not end the loop. They are shown and retried after 20
                            // s, the same pace as a good beat.
                            BraveTra.Engine.UIUtils.AlertMsg(e.Message, 3000, 0, "", 0, true);
                            Thread.Sleep(20 * 1000);
                        }
                    }
                });
                // Background, so it does not keep the process alive after the last foreground
                // thread ends.
                th.IsBackground = true;
                th.Start();
            }
            else if ((th.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                th.Resume();
        }

        public void markToReadMsg(string msgID)
        {
            SeltaLix.getInstance().setAuthentication(authentication).markToRead(msgID);
        }



        #region 会诊部分

        public bool inviteDoctor(string doctorId,string diagnosisId)
        {
            try
            {
                // Sends a JSON invite tied to the current RuntimeInfo.meetingId and the given
                // diagnosis. The client's bool result is returned, and exceptions reach the
                // caller.
                return SeltaLix.getInstance().setAuthentication(authentication).sendMsgToOther(doctorId, Newtonsoft.Json.JavaScriptConvert.SerializeObject(new
                {
                    msgType = "invite",
                    meetingId = RuntimeInfo.meetingId,
                    diagnosisId = diagnosisId,
                    msgBody = ""
                }));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }           
        }

        public void rejectDoctor(string doctorId)
        {
            try
            {
                // Same envelope as an invite, but with no meeting or diagnosis. Failures are only
                // shown in an alert.
                SeltaLix.getInstance().setAuthentication(authentication).sendMsgToOther(doctorId, Newtonsoft.Json.JavaScriptConvert.SerializeObject(new
                {
                    msgType = "reject",
                    msgBody = ""
                }));
            }
            catch (System.Exception ex)
            {
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }
        public void AgainDoctor(string doctorId)
        {
            try
            {
                SeltaLix.getInstance().setAuthentication(authentication).sendMsgToOther(doctorId, Newtonsoft.Json.JavaScriptConvert.SerializeObject(new
                {
                    msgType = "Again",
                    msgBody = ""
                }));
            }
            catch (System.Exception ex)
            {
                BraveTra.Engine.UIUtils.AlertMsg(ex.Message, 3000, 0, "", 0, true);
            }
        }
        /// <summary>
        /// Invoked on the receive thread, so handlers that touch UI must marshal to it themselves.
        /// </summary>
        public event ReceiveMsg onReceiveMsg;
        Thread receiveTh;
        /// <summary>
        /// 开启接收消息线程
        /// </summary>
        public void startReceiveThread()
        {
            // Polling only runs when the configured ServerType is "2". Otherwise the method
            // returns without starting a thread.
            if (AppConfig.ServerType != "2")
                return;
            // One poller per process: a new window starts one only when none is running (errors
            // can end a poller, see below).
            if (receiveTh != null && receiveTh.IsAlive)
                return;
            // A local that shadows the heartbeat field th; the reference to this poller is kept in
            // receiveTh.
            Thread th = receiveTh = new Thread(() =>
            {
                int count = 0;
                while (true)
                {
                    try
                    {
                        var ret = SeltaLix.getInstance().setAuthentication(authentication).receiveMsgFromOther();
                        count = 0;
                        if (ret != null && ret.Count > 0)
                        {
                            foreach (var item in ret)
                            {
                                // Messages already marked read are skipped, and a null body is
                                // delivered as "空消息".
                                if(!item.isRead)
                                onReceiveMsg(item.fromDoctorName, item.fromDoctorId, item.uuid,item.msg==null?"空消息":item.msg);
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        BraveTra.Engine.UIUtils.AlertMsg(e.Message, 3000, 0, "", 0, true);
                        log4net.LogManager.GetLogger(ToString()).Error(e.Message + e.StackTrace);
                        // The failure count is reset after each success. Six errors in a row
                        // end polling for good.
                        count++;
                        if (count > 5)
                        {
                            break;
                        }
                    }
                    // The 5 s pause follows both successful polls and counted errors.
                    Thread.Sleep(5 * 1000);
                }
            });
            th.IsBackground = true;
            // The apartment state must be set before Start; calling SetApartmentState on a started
            // thread throws.
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
        }

        #endregion
    }
}
