/*
 * Drives the SeltaLix client and ObvoTec.getJiangGao against a local listener: each test puts a
 * canned reply under a request path in replies, makes the call, then reads back from requests the
 * path, body and auth token that were sent and checks how the reply became result objects.
 * setAuthentication returns the client, so calls chain on it. Bodies are compared as exact strings
 * where key order matters and parsed with JObject otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BraveTra.Engine;
using Newtonsoft.Json.Linq;
using SydaRa;
using SydaRa.ReturnJson;
using Xunit;

namespace BraveTra.Tests.Program
{
    /// <summary>The hall's appointments, the chat, the diagnosis, doctor messages and the history tab's lectures.</summary>
    public partial class DoctorLoginTests
    {
        [Fact]
        public void TheHallListReadsDataAsAppointments()
        {
            // Two entries are given so the asserts can check the second, whose userOnline of "2"
            // is taken over as a string.
            replies["/doctor/subscribe/list.json"] = "{\"code\":\"0\",\"data\":[" +
                "{\"index\":\"1\",\"patientName\":\"李四\",\"patientSex\":\"1\",\"diagnosisStatus\":\"0\",\"userOnline\":\"1\",\"diagnosisId\":\"D1\",\"startHour\":\"08:00\"}," +
                "{\"index\":\"2\",\"patientName\":\"赵六\",\"patientSex\":\"2\",\"diagnosisStatus\":\"3\",\"userOnline\":\"2\",\"diagnosisId\":\"D2\",\"startHour\":\"08:30\"}]}";
            SeltaLix.getInstance().setAuthentication("tok-h");

            var list = SeltaLix.getInstance().getSubscribeList(new DateTime(2026, 12, 14), new DateTime(2026, 12, 14));

            Assert.Equal("/doctor/subscribe/list.json", requests[0].Path);
            // Both DateTime arguments go out as yyyy-MM-dd dates under startDay and endDay, with
            // no time of day.
            Assert.Equal("{\"startDay\":\"2026-12-14\",\"endDay\":\"2026-12-14\"}", requests[0].Body);
            Assert.Equal("tok-h", requests[0].Auth);
            Assert.Equal(2, list.data.Count);
            Assert.Equal("赵六", list.data[1].patientName);
            Assert.Equal("D2", list.data[1].diagnosisId);
            Assert.Equal("2", list.data[1].userOnline);
        }

        [Fact]
        public void ChatHistoryGivesLocalTimesTrimmedPicturesAndNamesByUserType()
        {
            replies["/doctor/consult/replyList.json"] = "{\"code\":\"0\",\"data\":{\"latestReplyId\":\"12\",\"picPrefix\":\"http://127.0.0.1/p/\",\"replyList\":[" +
                "{\"content\":\"您好\",\"userType\":\"1\",\"gmtCreated\":0,\"userId\":\"42\"}," +
                "{\"content\":\"头痛\",\"picListString\":\",a.jpg,b.jpg,\",\"userType\":\"2\",\"gmtCreated\":86400000,\"userId\":\"7\"}]}}";
            Doctor.getInstance().doctorName = "王医生";
            // The chat names come from these two: a reply with userType "1" gets the doctor's name
            // and one with userType "2" gets the patient's, replacing the userId the server gave.
            PatientRuntimeInfo.PEntity = new PatientEntity { Name = "李四" };

            var chat = SeltaLix.getInstance().setAuthentication("tok-c").consultReplyList("D1", 0, 1000, 0);

            Assert.Equal("/doctor/consult/replyList.json", requests[0].Path);
            // The numeric arguments are sent as strings: latestReplyId 0, pageSize 1000, pageIndex
            // 0.
            Assert.Equal("{\"diagnosisId\":\"D1\",\"latestReplyId\":\"0\",\"pageSize\":\"1000\",\"pageIndex\":\"0\"}", requests[0].Body);
            Assert.Equal("tok-c", requests[0].Auth);
            Assert.Equal("12", chat.latestReplyId);
            // gmtCreated arrives as milliseconds since 1970 and comes back formatted; 0 gives the
            // epoch shifted by eight hours, and 86400000, one day, gives the next day at the same
            // hour.
            Assert.Equal("1970-01-01 08:00:00", chat.replyList[0].gmtCreated);
            Assert.Equal("1970-01-02 08:00:00", chat.replyList[1].gmtCreated);
            // The leading and trailing commas around the picture names are removed, leaving the
            // comma between them.
            Assert.Equal("a.jpg,b.jpg", chat.replyList[1].picListString);
            Assert.Equal("王医生", chat.replyList[0].userId);
            Assert.Equal("李四", chat.replyList[1].userId);
        }

        [Fact]
        public void SendMsgPostsTheTextAndGivesTheSendId()
        {
            replies["/doctor/consult/replySend.json"] = "{\"code\":\"0\",\"data\":\"r-31\"}";

            // A null picture list is sent as an empty picListString, and the reply's data string
            // is the returned id.
            string id = SeltaLix.getInstance().setAuthentication("tok-c").SendMsg("D1", null, "多喝水");

            Assert.Equal("/doctor/consult/replySend.json", requests[0].Path);
            Assert.Equal("{\"content\":\"多喝水\",\"diagnosisId\":\"D1\",\"picListString\":\"\"}", requests[0].Body);
            Assert.Equal("r-31", id);

            // Quotes and backslashes in the text reach the server as the same text.
            SeltaLix.getInstance().SendMsg("D1", null, "说\"好\" C:\\a");
            Assert.Equal("说\"好\" C:\\a", (string)JObject.Parse(requests[1].Body)["content"]);
        }

        [Fact]
        public void SaveDiagnosisSendsTheDrugsAndMarksWhatIsMissingAsNone()
        {
            replies["/doctor/diagnosis/success.json"] = "{\"code\":\"0\",\"message\":\"诊断完成\"}";
            // The second drug has an empty specifications and no manufacturer, the two cases the
            // asserts below expect to be sent as 无.
            var drugs = new List<drug> {
                new drug { id = "g1", name = "阿莫西林", specifications = "0.25g*24", usage = "口服", number = 2 },
                new drug { id = "g2", name = "板蓝根", specifications = "", usage = "冲服", number = 1 } };

            var ret = SeltaLix.getInstance().setAuthentication("tok-d").SaveDiagnosis("D1", "", "上感", "多喝水", drugs);

            var body = JObject.Parse(requests[0].Body);
            Assert.Equal("/doctor/diagnosis/success.json", requests[0].Path);
            Assert.Equal("tok-d", requests[0].Auth);
            Assert.Equal("D1", (string)body["id"]);
            Assert.Equal("上感", (string)body["dotcorDiagnosis"]);
            Assert.Equal("多喝水", (string)body["doctorSuggestion"]);
            Assert.Equal("0.25g*24", (string)body["drugs"][0]["specifications"]);
            Assert.Equal(2, (int)body["drugs"][0]["number"]);
            Assert.Equal("无", (string)body["drugs"][1]["specifications"]);
            Assert.Equal("无", (string)body["drugs"][1]["manufacturer"]);
            Assert.Equal("0", ret.code);
            Assert.Equal("诊断完成", ret.message);
        }

        [Fact]
        public void SaveDiagnosisKeepsTheWordNullInTheTextAndSendsNoDrugsAsNone()
        {
            replies["/doctor/diagnosis/success.json"] = "{\"code\":\"0\"}";

            // Here the complaint text contains the word null and the drug list itself is null.
            SeltaLix.getInstance().setAuthentication("tok-d").SaveDiagnosis("D2", "null test", "上感", "多喝水", null);

            var body = JObject.Parse(requests[0].Body);
            Assert.Equal("null test", (string)body["doctorComplain"]);
            // With no drug list, drugs is the plain string 无 rather than an array.
            Assert.Equal("无", (string)body["drugs"]);
        }

        [Fact]
        public void DiagnosisFailSendsTheReasonAndGivesTheReply()
        {
            replies["/doctor/diagnosis/fail.json"] = "{\"code\":\"0\",\"message\":\"已退诊\"}";

            var ret = SeltaLix.getInstance().setAuthentication("tok-d").diagnosisFail("D1", "非本科疾病", "请转皮肤科", "");

            Assert.Equal("/doctor/diagnosis/fail.json", requests[0].Path);
            // Unlike the drug fields, an empty complaint is sent as an empty string, in the key
            // order id, diagnosis, suggestion, complaint.
            Assert.Equal("{\"id\":\"D1\",\"dotcorDiagnosis\":\"非本科疾病\",\"doctorSuggestion\":\"请转皮肤科\",\"doctorComplain\":\"\"}", requests[0].Body);
            Assert.Equal("tok-d", requests[0].Auth);
            Assert.Equal("0", ret.code);
            Assert.Equal("已退诊", ret.message);
        }

        [Fact]
        public void AnInvitationGoesToTheDoctorWithItsContentAsText()
        {
            // inviteDoctor reads RuntimeInfo.meetingId, and RuntimeInfo holds WPF controls, so it does not
            // load under Mono: this is the call it makes.
            replies["/doctor/multiConsult/send.json"] = "{\"code\":\"0\"}";
            // The invitation is serialised to a JSON string first, so the request carries it as a
            // string inside content, which the asserts parse a second time.
            string content = Newtonsoft.Json.JavaScriptConvert.SerializeObject(new { msgType = "invite", meetingId = "M5", diagnosisId = "D1", msgBody = "" });

            Assert.True(SeltaLix.getInstance().setAuthentication("tok-i").sendMsgToOther("8", content));

            var body = JObject.Parse(requests[0].Body);
            Assert.Equal("/doctor/multiConsult/send.json", requests[0].Path);
            Assert.Equal("tok-i", requests[0].Auth);
            Assert.Equal("8", (string)body["doctorId"]);
            Assert.Equal("invite", (string)JObject.Parse((string)body["content"])["msgType"]);
            Assert.Equal("M5", (string)JObject.Parse((string)body["content"])["meetingId"]);

            // A reply with code "1" makes sendMsgToOther throw a plain Exception carrying the
            // server's message.
            replies["/doctor/multiConsult/send.json"] = "{\"code\":\"1\",\"message\":\"对方已下线\"}";
            Assert.Equal("对方已下线", Assert.Throws<Exception>(() => SeltaLix.getInstance().sendMsgToOther("8", content)).Message);
        }

        [Fact]
        public void ReceivedMessagesAreReadFromData()
        {
            // The second message lacks fromDoctorName and msg, and the first one's msg is itself
            // escaped JSON text.
            replies["/doctor/multiConsult/receive.json"] = "{\"code\":\"0\",\"data\":[" +
                "{\"uuid\":\"m1\",\"fromDoctorId\":\"8\",\"fromDoctorName\":\"李医生\",\"isRead\":false,\"msg\":\"{\\\"msgType\\\":\\\"invite\\\"}\"}," +
                "{\"uuid\":\"m2\",\"fromDoctorId\":\"9\",\"isRead\":true}]}";

            var msgs = SeltaLix.getInstance().setAuthentication("tok-i").receiveMsgFromOther();

            Assert.Equal("/doctor/multiConsult/receive.json", requests[0].Path);
            // receiveMsgFromOther sends an empty body, so only the path and token go with it.
            Assert.Equal("", requests[0].Body);
            Assert.Equal("tok-i", requests[0].Auth);
            Assert.Equal(2, msgs.Count);
            Assert.Equal("李医生", msgs[0].fromDoctorName);
            // msg is handed back as the raw JSON string, not parsed.
            Assert.Equal("{\"msgType\":\"invite\"}", msgs[0].msg);
            Assert.False(msgs[0].isRead);
            Assert.True(msgs[1].isRead);
        }

        [Fact]
        public void TheLectureListIsAskedForByVisitAndDoctor()
        {
            // As App.OnStartup: app.config is read from the program folder; the lecture server is this listener.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(AppConfig).Assembly.Location);
            // The lecture address prefix is a static on ObvoTec, so it is set from the network
            // settings before the call.
            ObvoTec.JiangGaoUrlPre = Setting.NetWorkSetting.GuoHaoHttpAddress;
            string lectures = "[{\"nmpi\":\"1\",\"nehrid\":\"2\",\"shospid\":\"H1\",\"slocation\":\"a\"}]";
            replies["/medicalrecord/services/v1/getRealTimeDisease"] = lectures;

            Assert.Equal(lectures, ObvoTec.getJiangGao("C1", "42"));
            Assert.Equal("/medicalrecord/services/v1/getRealTimeDisease", requests[0].Path);
            // Unlike the SeltaLix calls, this body is form-style text joining ConsuId and DocID
            // with &.
            Assert.Equal("ConsuId=C1&DocID=42", requests[0].Body);
        }
    }
}
