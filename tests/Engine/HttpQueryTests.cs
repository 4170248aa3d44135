/*
 * Tests RemoteCommonFun against an HttpListener on a free loopback port, served by a background
 * thread. Serve answers the GetUsers route with two departments and echoes any other request as
 * method, path and body. The second test reads DeptList while nothing listens, then again after
 * the server starts.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using BraveTra.Engine;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class HttpQueryTests
    {
        /// <summary>Answers GetUsers with two departments, anything else with "METHOD path body".</summary>
        static HttpListener Serve(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContext throws once the using block disposes the listener, which ends
                    // this thread.
                    try { ctx = listener.GetContext(); } catch { return; }
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    string answer = ctx.Request.Url.AbsolutePath == "/GetUsers"
                        ? "[{\"DeptID\":\"D01\",\"DeptName\":\"ICU\",\"DeptIP\":\"127.0.0.1\"},{\"DeptID\":\"D02\",\"DeptName\":\"心内科\"}]"
                        : ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + body;
                    byte[] b = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void QueryDataGetsOrPostsTheForm()
        {
            int port = RuntimeConfig.FreePort();
            using (HttpListener server = Serve(port))
            {
                string url = "http://127.0.0.1:" + port + "/GetAllMeetingsInfo/D01";
                // No form means GET with an empty body, so the echo ends with a trailing space.
                Assert.Equal("GET /GetAllMeetingsInfo/D01 ", RemoteCommonFun.QueryData(url));
                Assert.Equal("POST /GetAllMeetingsInfo/D01 data=会诊", RemoteCommonFun.QueryData(url, "data=会诊"));
            }
        }

        [Fact]
        public void DeptListIsEmptyWhileTheServerIsDownThenComesFromGetUsers()
        {
            int port = RuntimeConfig.FreePort();
            // ServerAddress names the port Serve will use; ServerPort gets a different free port.
            RuntimeConfig.UsePeerSettings(RuntimeConfig.FreePort(), "http://127.0.0.1:" + port);
            RemoteCommonFun._ServerUrl = "";

            // With nothing listening, QueryData is expected to give the text [] instead of
            // throwing.
            Assert.Equal("[]", RemoteCommonFun.QueryData("http://127.0.0.1:" + port + "/GetUsers"));
            Assert.Empty(RemoteCommonFun.DeptList);
            using (HttpListener server = Serve(port))
            {
                // The empty first read is not kept: the same property now reaches GetUsers and
                // holds both departments.
                Assert.Equal(2, RemoteCommonFun.DeptList.Count);
                Assert.Equal("心内科", RemoteCommonFun.DeptDic["D02"].DeptName);
                Assert.Equal("127.0.0.1", RemoteCommonFun.DeptDic["D01"].DeptIP);
            }
        }
    }
}
