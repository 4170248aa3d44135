/*
 * Makes a network share reachable and records the outcome in the static ConnectStat flag.
 * ConnectRemote first checks whether the folder is already visible, and runs a "net use" command
 * built from quoted arguments only if it is not. IsConnectToNetwork is a plain static flag that
 * this class only stores.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;

namespace BraveTra.Engine
{
    public class ConnectInfo
    {
        private static ILog _log = LogManager.GetLogger(typeof(ConnectInfo));
        /// <summary>
        /// 连接外网
        /// </summary>
        private static bool _IsConnectToNetwork;
        public static bool IsConnectToNetwork
        {
            get { return _IsConnectToNetwork; }
            set { _IsConnectToNetwork = value; }
        }
        /// <summary>
        /// 连接某个医院内网
        /// </summary>
        private static bool _ConnectStat;
        public static bool ConnectStat
        {
            get { return _ConnectStat; }
            set { _ConnectStat = value; }
        }

        /// <summary>
        /// Returns true at once when the trimmed path already exists as a directory, without
        /// running any command. A null or empty path gives false and leaves ConnectStat unchanged.
        /// </summary>
        public static bool ConnectRemote(string path, string userName, string passWord)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            // One trailing backslash is dropped, so the path is tested and mounted without it.
            if (path[path.Length - 1] == '\\') path = path.Remove(path.Length - 1);
            try
            {
                if (Directory.Exists(path))
                {
                    ConnectStat = true;
                    return ConnectStat;
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message + ";" + ex.StackTrace);
            }

            // Arguments containing a double quote, CR or LF are refused before the command is
            // built, because each argument is wrapped in double quotes. A null argument is
            // accepted and quoted as "".
            if (!IsSafeArgument(path) || !IsSafeArgument(userName) || !IsSafeArgument(passWord))
            {
                ConnectStat = false;
                return ConnectStat;
            }
            ConnectStat = Commonality.ExecCMD("net use " + Quote(path) + " /User:" + Quote(userName) + " " + Quote(passWord) + " /PERSISTENT:YES");
            return ConnectStat;
        }

        private static bool IsSafeArgument(string value)
        {
            return value == null || value.IndexOfAny(new char[] { '"', '\r', '\n' }) < 0;
        }

        private static string Quote(string value)
        {
            return "\"" + (value ?? string.Empty) + "\"";
        }
    }
}
