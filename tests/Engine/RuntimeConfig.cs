/*
 * Write saves a settings file under one temp folder per run and returns its path. UsePeerSettings
 * writes the peer's settings and reloads Setting, and FreePort finds an unused loopback port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BraveTra.Engine;

namespace BraveTra.Tests.Engine
{
    /// <summary>Writes RuntimeConfig/*.xml into a temp folder and points Setting at them.</summary>
    static class RuntimeConfig
    {
        /// <summary>
        /// The GUID keeps each run's folder apart, so no file from another run is read.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "BraveTraTests-" + Guid.NewGuid().ToString("N"), "RuntimeConfig");

        public static string Write(string file, string xml)
        {
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, file);
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + xml);
            return path;
        }

        /// <summary>RemoteSetting.xml and NetWorkSettingModel.xml for a peer on 127.0.0.1.</summary>
        public static void UsePeerSettings(int serverPort, string serverAddress = "http://127.0.0.1/")
        {
            Setting._AppSettingRemotePath = Write("RemoteSetting.xml", "<RemoteSetting><UserID>D01</UserID><ServerAddress>"
                + serverAddress + "</ServerAddress><MeetingName>ICU</MeetingName><ServerPort>" + serverPort + "</ServerPort></RemoteSetting>");
            Setting._NetWorkSettingModelPath = Write("NetWorkSettingModel.xml", "<NetWorkSettingModel><Time>2000</Time></NetWorkSettingModel>");
            // Both paths are set before RefreshSetting, so it sees the new files.
            Setting.RefreshSetting();
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose; the port is released at once, so it is only likely to
            // stay free.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
