/*
 * Runs ZendatroFTP against a real FTP server: python3's pyftpdlib, started as a child process on a
 * free loopback port and serving a temp folder with up and empty subfolders. By reflection, the
 * test points the instance's private settings path at its own StoreSettingModel.xml. It then
 * uploads a file with a Chinese name, lists both folders, downloads the file back and compares its
 * text. The finally block kills and reaps the server even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BraveTra.Engine;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class ZendatroFTPTests
    {
        [Fact]
        public void UploadListAndDownloadAgainstALocalFtpServer()
        {
            int port = RuntimeConfig.FreePort();
            string root = Path.Combine(Path.GetTempPath(), "BraveTraFtp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "up"));
            Directory.CreateDirectory(Path.Combine(root, "empty"));
            // -w allows uploads and -d sets the served root; the user and password match the
            // StoreSettingModel written below.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u ftpuser -P ftppwd -d " + root) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = root });
            server.BeginErrorReadLine();
            try
            {
                // Polls up to 50 times at 100 ms, about five seconds, until the port accepts a
                // connection.
                for (int i = 0; i < 50 && !Listening(port); i++) Thread.Sleep(100);
                ZendatroFTP ftp = new ZendatroFTP();
                // ZendatroFTP reads RuntimeConfig/StoreSettingModel.xml beside the exe; here the test's copy.
                typeof(ZendatroFTP).GetField("_StoreSettingModelPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ftp,
                    RuntimeConfig.Write("StoreSettingModel.xml", "<StoreSettingModel><ftpAddress>127.0.0.1:" + port
                    + "</ftpAddress><ftpUSerName>ftpuser</ftpUSerName><ftpPwd>ftppwd</ftpPwd></StoreSettingModel>"));
                string local = Path.Combine(root, "病历.txt");
                File.WriteAllText(local, "检验 lab");

                Assert.True(ftp.Upload(local, "up"));
                Assert.Equal(new[] { "病历.txt" }, ftp.GetFileList("up"));
                Assert.Empty(ftp.GetFileList("empty"));
                string back = Path.Combine(root, "back.txt");
                Assert.True(ftp.Download(back, "up/病历.txt"));
                Assert.Equal("检验 lab", File.ReadAllText(back));
                // A missing remote file is expected to give false, not an exception.
                Assert.False(ftp.Download(back, "up/none.txt"));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
    }
}
