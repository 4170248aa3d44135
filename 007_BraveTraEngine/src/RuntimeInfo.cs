/*
 * Keeps process-wide runtime state as static members: session flags and identifiers, consultation
 * window sizes, WPF controls that other screens refresh, account credentials and the local
 * machine's IPv4 address. Values live only in memory for the life of the process, and every caller
 * reads and writes the same copies. IsDev reads App.config on each access, and LocalIP queries DNS
 * whenever its backing field is empty.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using BraveTra.Engine.P2P;

namespace BraveTra.Engine
{
    /// <summary>系统运行时信息
    /// 请注意:
    /// (1)获取MPI的方法
    /// (2)接受病人信息通知的窗体必须具有病人ID属性
    /// </summary>
    public class RuntimeInfo
    {
        public static string ConsuID;
        
        private static bool _isDownload = false;
        public static bool IsDownload
        {
            get { return _isDownload; }
            set { _isDownload = value; }
        }

        private static bool _isGatherOver = false;
        public static bool _IsGathreOver
        {
            get { return _isGatherOver; }
            set { _isGatherOver = value; }
        }

        private static string _gatherGuid;
        public static string GatherGuid
        {
            get { return _gatherGuid; }
            set { _gatherGuid = value; }
        }

        private static OrganizationInfo _orgInfo;
        public static OrganizationInfo OrgInfo
        {
            get { return _orgInfo; }
            set { _orgInfo = value; }
        }
        public static string MeettingRoomState;
        public static string nMpi;
        public static string nehrid;
        //会诊监控窗体初始化信息
        public static int TopViewH;
        public static int TopViewW;
        public static int TopViewL;
        
        //桌面宽度
        public static int sysH;

        //桌面高度
        public static int sysW;

        //聊天记录表格
        public static object gv_history_h;

        //即时消息表格
        public static object gv_im_h;

        //账户名
        public static string user;

        //密码
        public static string pwd;

        //会诊房间号
        public static string meetingId;

        //会诊监控窗体初始化信息
        public static TabItem historyTabItem;

        //将功界面，手术室的桌面对象，便于无菌通知刷新
        public static Grid gv_jiangGong;
        //会诊结束信息
        public static ToggleButton BT_doctorState;

        /// <summary>是否开发模式
        /// 对应应用配置App.config文件
        /// </summary>
        public static bool IsDev
        {
            get
            {
                try
                {
                    // A missing key gives null, which converts to false, and "true" in any letter
                    // case gives true. Text such as "1" or "yes" throws FormatException, and the
                    // catch turns it into false.
                    return Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["DEV"]);
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>获取本机MPI
        /// 说明：RuntimeInfo.LocalMPI 取得指的是本地登录账户的MPI
        /// 
        /// <example>
        ///   <para>RuntimeInfo.LocalMPI</para>
        /// </example>
        /// </summary>
        private static string _localMPI;
        public static string LocalMPI
        {
            get { return _localMPI; }
            set { _localMPI = value; }
        }

        /// <summary>是否在线模式
        /// </summary>
        public static bool onLineStyle = false;


        /// <summary>
        /// Defaults to false, so the offline data view is off until it is set.
        /// </summary>
        private static bool _viewOfflineData;

        /// <summary>是否加载离线数据
        /// <remarks>true时界面不要做编辑功能</remarks>
        /// </summary>
        public static bool viewOfflineData
        {
            get { return _viewOfflineData; }
            set { _viewOfflineData = value; }
        }


        /// <summary>
        /// Starts empty, so the first LocalIP read goes to DNS.
        /// </summary>
        private static string _localIP = string.Empty;

        /// <summary> 获取本机ＩＰ
        /// 
        /// </summary>
        public static string LocalIP
        {
            get
            {
                // A non-empty backing value short-circuits the DNS lookup.
                if (!string.IsNullOrEmpty(_localIP))
                {
                    return _localIP;
                }
                // Resolves the machine's own host name; a DNS failure here is not caught and
                // propagates to the caller.
                var AddressList =
                    Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                foreach (IPAddress _IPAddress in AddressList)
                {
                    // Compares the enum name, so only IPv4 addresses match. The first one in
                    // resolver order wins, so an IPv6 entry listed before an IPv4 one is skipped.
                    if (_IPAddress.AddressFamily.ToString() == "InterNetwork")
                    {
                        return _IPAddress.ToString();
                    }
                }
                // Returns an empty string, not null, when the host has no IPv4 address.
                return "";
            }
        }
    }
}
