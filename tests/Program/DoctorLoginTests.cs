/*
 * Sets up the doctor API tests of the partial DoctorLoginTests class. xUnit builds a new instance
 * for each test, so each test gets its own listener on a free loopback port and empty requests and
 * replies. It also gets a NetWorkSettingModel.xml whose GuoHaoHttpAddress names that port,
 * reloaded into Setting. A background thread records every request, answers from replies by path
 * and sets a session cookie on captcha routes; tests then assert on requests in arrival order.
 * Dispose closes the listener after each test, which ends the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using BraveTra.Engine;
using BraveTra.Tests.Engine;
using Newtonsoft.Json.Linq;
using SydaRa;
using Xunit;

namespace BraveTra.Tests.Program
{
    /// <summary>The doctor API on a listener of the test's own, reached through GuoHaoHttpAddress.</summary>
    public partial class DoctorLoginTests : IDisposable
    {
        /// <summary>
        /// Auth holds the authentication header, where the client sends the doctor's token.
        /// </summary>
        class Request { public string Path, Body, Auth, Cookie; }

        readonly HttpListener server = new HttpListener();
        readonly List<Request> requests = new List<Request>();
        /// <summary>
        /// Reply text by absolute path; a test may change an entry between calls, as the schedule
        /// test does.
        /// </summary>
        readonly Dictionary<string, string> replies = new Dictionary<string, string>();

        // Mono has no WPF: the captcha's BitmapImage is the one at the end of this file.
        static DoctorLoginTests()
        {
            // Only PresentationCore names are sent to this assembly; returning null leaves every
            // other failed load to fail as usual.
            AppDomain.CurrentDomain.AssemblyResolve += (s, a) => a.Name.StartsWith("PresentationCore,") ? typeof(DoctorLoginTests).Assembly : null;
        }

        public DoctorLoginTests()
        {
            // The port is chosen first because GuoHaoHttpAddress must name it before Setting is
            // refreshed.
            int port = RuntimeConfig.FreePort();
            Setting._NetWorkSettingModelPath = RuntimeConfig.Write("NetWorkSettingModel.xml",
                "<NetWorkSettingModel><Time>1000</Time><GuoHaoHttpAddress>http://127.0.0.1:" + port + "</GuoHaoHttpAddress></NetWorkSettingModel>");
            Setting.RefreshSetting();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            new Thread(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContext throws once Dispose closes the listener; the thread then exits.
                    try { ctx = server.GetContext(); } catch { return; }
                    var r = new Request
                    {
                        Path = ctx.Request.Url.AbsolutePath,
                        Body = new StreamReader(ctx.Request.InputStream).ReadToEnd(),
                        Auth = ctx.Request.Headers["authentication"],
                        Cookie = ctx.Request.Headers["Cookie"]
                    };
                    // Locked because the test thread reads this list while this thread appends.
                    lock (requests) requests.Add(r);
                    string answer;
                    // An unset route gets a 404 code inside the JSON, while the HTTP status stays
                    // the default 200.
                    if (!replies.TryGetValue(r.Path, out answer)) answer = "{\"code\":\"404\",\"message\":\"no route\"}";
                    // The session cookie is set only here, for the captcha test to find on the
                    // later login.
                    if (r.Path.StartsWith("/captcha/genimage/")) ctx.Response.AppendHeader("Set-Cookie", "JSESSIONID=S-77; Path=/");
                    byte[] b = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            server.Close();
        }

        [Fact]
        public void LoginSendsTheFormAsJsonAndTheTokenGoesWithTheNextCall()
        {
            // code is a number here, unlike the other replies' strings; ret.code is still expected
            // to read 0.
            replies["/login/doctor"] = "{\"code\":0,\"data\":{\"authentication\":\"tok-42\",\"userId\":42,\"isAuth\":\"2\",\"isCloudHospital\":true}}";
            replies["/doctor/account/get"] = "{\"code\":\"0\",\"data\":{\"doctorName\":\"王医生\",\"hospitalName\":\"第一医院\",\"departmentName\":\"内科\",\"doctorTile\":\"主治医师\"}}";

            // login runs before SetInfo, so requests[0] is the login post and requests[1] the
            // account fetch.
            var ret = Doctor.getInstance().login("13800000000", "pw", "ab12");
            Doctor.getInstance().SetInfo();

            Assert.Equal("/login/doctor", requests[0].Path);
            var body = JObject.Parse(requests[0].Body);
            Assert.Equal("13800000000", (string)body["loginId"]);
            Assert.Equal("pw", (string)body["password"]);
            Assert.Equal("ab12", (string)body["captcha"]);
            Assert.Equal("0", ret.code);
            // The numeric userId is expected as text in both doctorID and SessionUser.FID.
            Assert.Equal("42", Doctor.getInstance().doctorID);
            Assert.Equal("42", SessionUser.FID);
            // The reply's isAuth of 2 is expected to map to this DoctorAuth member.
            Assert.Equal(Common.DoctorAuth.审核通过, Doctor.getInstance().isAuth);
            Assert.True(Doctor.getInstance().isCloudHospital);

            // The next call carries the token; an empty form sends an empty body.
            Assert.Equal("/doctor/account/get", requests[1].Path);
            Assert.Equal("tok-42", requests[1].Auth);
            Assert.Equal("", requests[1].Body);
            Assert.Equal("王医生", Doctor.getInstance().doctorName);
            Assert.Equal("王医生", SessionUser.Name);
        }

        [Fact]
        public void APasswordWithAnAmpersandReachesTheServerWhole()
        {
            replies["/login/doctor"] = "{\"code\":\"1\",\"message\":\"密码错误\"}";

            // An ampersand, equals sign or plus would split or change a URL-encoded form; the JSON
            // body must carry them unchanged.
            Doctor.getInstance().login("13800000000", "a&b=1+2", "ab12");

            var body = JObject.Parse(requests[0].Body);
            Assert.Equal("a&b=1+2", (string)body["password"]);
            Assert.Equal("ab12", (string)body["captcha"]);
        }

        [Fact]
        public void TheCaptchaSessionGoesWithTheLogin()
        {
            replies["/login/doctor"] = "{\"code\":\"1\",\"message\":\"验证码错误\"}";

            // Fetching the captcha makes the listener set the session cookie the login must send
            // back; under Mono the image lands in the BitmapImage below.
            SeltaLix.getInstance().getZhckImage();
            Doctor.getInstance().login("13800000000", "pw", "ab12");

            // Found by path because the captcha fetch is the first request here.
            Assert.Equal("JSESSIONID=S-77", requests.Find(r => r.Path == "/login/doctor").Cookie);
        }

        [Fact]
        public void ARefusedLoginKeepsTheSessionAsItWas()
        {
            replies["/login/doctor"] = "{\"code\":\"1\",\"message\":\"验证码错误\"}";
            string before = Doctor.getInstance().authentication;

            var ret = Doctor.getInstance().login("13800000000", "pw", "0000");

            Assert.Equal("1", ret.code);
            Assert.Equal("验证码错误", ret.message);
            Assert.Null(ret.data);
            Assert.Equal(before, Doctor.getInstance().authentication);
        }

        [Fact]
        public void ScheduleListReadsEveryShift()
        {
            replies["/doctor/schedule/list.json"] = "{\"code\":\"0\",\"data\":[" +
                "{\"scheduleId\":\"1\",\"scheduleDay\":\"2026-12-14\",\"startHour\":\"08:00\",\"endHour\":\"12:00\",\"maxNumber\":\"10\",\"remainNumber\":\"3\"}," +
                "{\"scheduleId\":\"2\",\"scheduleDay\":\"2026-12-15\",\"startHour\":\"14:00\",\"endHour\":\"17:00\",\"maxNumber\":\"8\",\"remainNumber\":\"8\"}]}";
            SeltaLix.getInstance().setAuthentication("tok-7");

            var sche = SeltaLix.getInstance().getDoctorSche("2026-12-14", "2026-12-27");

            Assert.Equal("{\"startDay\":\"2026-12-14\",\"endDay\":\"2026-12-27\"}", requests[0].Body);
            Assert.Equal("tok-7", requests[0].Auth);
            // Both shifts come back in reply order, with their fields kept as text.
            Assert.Equal(2, sche.data.Count);
            Assert.Equal("2026-12-15", sche.data[1].scheduleDay);
            Assert.Equal("3", sche.data[0].remainNumber);

            // A refusal gives null.
            replies["/doctor/schedule/list.json"] = "{\"code\":\"1\",\"message\":\"无排班\"}";
            Assert.Null(SeltaLix.getInstance().getDoctorSche("2026-12-14", "2026-12-27"));
        }
    }
}

namespace System.Windows.Media.Imaging
{
    // Stands in for WPF's BitmapImage under Mono (see DoctorLoginTests): HttpClient.loadImage decodes the captcha into it.
    public class BitmapImage { public System.IO.Stream StreamSource { get; set; } public void BeginInit() { } public void EndInit() { } }
}
