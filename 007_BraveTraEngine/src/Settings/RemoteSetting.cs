/*
 * Holds remote-session connection settings as plain string properties, plus a computed local IPv4
 * address.
 */
using log4net;
using Newtonsoft.Json;
using System.Net;

namespace BraveTra.Engine.Settings
{
    public class RemoteSetting
    {
        public string UserID { get; set; }

        public string ServerAddress { get; set; }

        public string MeetingName { get; set; }

        public string DesktopEncodeQuality { get; set; }

        public string CameraVideoSize { get; set; }

        public string VideoPwd { get; set; }

        public string ServerPort { get; set; }

        public string VncPwd { get; set; }

        public string VoiceServerIP { get; set; }

        public string VoiceServerPort { get; set; }

        /// <summary>
        /// 取得本機IP位置
        /// </summary>
        public string LocalIP
        {
            get
            {
                // Resolves the machine's own host name through DNS on every read, so the address
                // is never cached and each access repeats the lookup.
                IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());

                foreach (IPAddress ip in ipHost.AddressList)
                {
                    // InterNetwork is the IPv4 family, so IPv6 entries are skipped and the first
                    // IPv4 address in list order is returned.
                    if (ip.AddressFamily.ToString() == "InterNetwork")
                    {
                        return ip.ToString();
                    }
                }
                // Yields an empty string, not null, when no IPv4 address exists.
                return "";
            }
        }

    }
}
