/*
 * Holds user details in process-wide static properties, so every caller shares one set of values,
 * each null until assigned; UserIP instead computes its value on each read.
 */
using System.Collections.Generic;

namespace BraveTra.Engine
{
    public static class SessionUser
    {
        public static string Name { get; set; }
        public static string DeptCode { get; set; }
        public static string UserCode { get; set; }
        public static string RealName { get; set; }
        public static string Sex { get; set; }
        public static string OrgId { get; set; }
        public static string FID { get; set; }
        public static string FDEPTLIST { get; set; }
        public static string FAUTHMODE { get; set; }
        public static string UserIP
        {
            get
            {
                System.Net.IPAddress ip;
                // Queries DNS for this host on every read, with no caching.
                System.Net.IPAddress[] a = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;//获取本机IP
                for (int i = 0; i < a.Length; i++)
                {
                    ip = a[i];
                    // Matches AddressFamily.InterNetwork by its enum name, so the first IPv4
                    // address in the list wins and IPv6 entries are skipped.
                    if (ip.AddressFamily.ToString() == "InterNetwork")
                        return ip.ToString();
                }
                // Empty string when no IPv4 address is listed.
                return "";
            }
        } //获取当前机器IP
        public static Dictionary<string, bool> AuthDic = new Dictionary<string, bool>();

    }
}
