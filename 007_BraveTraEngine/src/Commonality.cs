/*
 * Gathers general helpers: settings read from the application config, the machine's first DNS
 * address, DispatcherTimer shortcuts, creation of WCF channels from service metadata, starting and
 * killing the touch keyboard, and running a command through cmd.exe. CreateWebService by name
 * pings the server first, then builds a channel through the Uri overload. That overload reads WSDL
 * metadata and pairs the endpoint address with the binding from GetBinding. Channels are kept in a
 * static table shared by all instances, while the binding is cached per instance and built only
 * once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Diagnostics;
using log4net;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Windows.Threading;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using BraveTra.Engine.Models;
namespace BraveTra.Engine
{
    /// <summary>
    /// 通用类的创建
    /// CreateWebService()     创建webservice服务
    /// OpenTouchKeyBoard()    打开触屏键盘
    /// KillTouchKeyBoard()    杀死触屏键盘
    /// </summary>
    public class Commonality
    {
        /// <summary>
        /// 项目路径
        /// </summary>
        public String CurrentDirectory
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// 表示当前是否为演示模式
        /// </summary>
        public int IsDemoRoom
        {
            get
            {
                // Missing, non-numeric or out-of-range values for a short all give 1; "0" gives 0.
                String str = ConfigurationManager.AppSettings["IsDemoRoom"];
                if (!String.IsNullOrEmpty(str))
                {
                    try
                    {
                        return Convert.ToInt16(str);
                    }
                    catch
                    {
                        return Convert.ToInt16(1);
                    }
                }
                else
                    return Convert.ToInt16(1);
            }
        }

        /// <summary>
        /// 表示当前是否为演示模式
        /// </summary>
        public bool IsDemonstrate
        {
            get
            {
                // Only text that Convert.ToBoolean accepts, "true" or "false" in any letter case,
                // is used; anything else gives false.
                String str = ConfigurationManager.AppSettings["IsDemonstrate"];
                if (!String.IsNullOrEmpty(str))
                {
                    try
                    {
                        return Convert.ToBoolean(str);
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// 判断本地IP地址
        /// </summary>
        public String LocalIPAddress
        {
            get
            {
                // Takes whichever address the resolver lists first, which may be IPv4 or IPv6.
                IPAddress[] AddressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

                if (AddressList.Length > 0)
                {
                    return AddressList[0].ToString();
                }
                else
                    return "";


            }
        }

        /**************/
        /*私有变量定义*/
        /**************/
        private static Hashtable _wsDic = new Hashtable();
        /// <summary>
        /// Built on the first GetBinding call of this instance and reused afterwards, so later
        /// timeout arguments have no effect on it.
        /// </summary>
        private BasicHttpBinding binding;

        /// <summary>
        /// 写服务日志
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="logLevel"></param>
        /// <param name="content"></param>
        public void WriteServerLog(String logType, String logLevel, String content)
        {

        }

        /// <summary>
        /// 一行代码执行定时器
        /// </summary>
        /// <param name="ac"></param>
        /// <param name="intervalnTime"></param>
        /// <param name="durationCount"></param>
        /// <returns></returns>
        public static DispatcherTimer SetTimeOut(Action ac, Int32 intervalnTime = 100, Int32 durationCount = 1)
        {
            // The action first runs one interval after start, on the dispatcher of the creating
            // thread at idle priority. A negative count runs it on every tick until the returned
            // timer is stopped. A count of n runs it n times and stops the timer on the tick
            // after; the default 1 runs once at 100 ms and stops at 200 ms.
            DispatcherTimer dt = new DispatcherTimer(DispatcherPriority.SystemIdle);
            dt.Interval = new TimeSpan(0, 0, 0, 0, intervalnTime);

            dt.Tick += (EventHandler)((s, args) =>
            {
                if (durationCount < 0)
                {
                    ac.Invoke();
                    return;
                }
                if (durationCount == 0)
                    dt.Stop();
                else
                {
                    --durationCount;
                    ac.Invoke();
                }
            });
            dt.Start();
            return dt;
        }
        /// <summary>
        /// 设置定时器
        /// </summary>
        /// <param name="ac"></param>
        /// <param name="durationTime"></param>
        /// <param name="durationCount"></param>
        public static void SetTimeOut(Action<DispatcherTimer> ac, Int32 durationTime = 100, Int32 durationCount = 1)
        {
            // Here a negative count is never decremented, so the action repeats until it stops the
            // timer it is handed. A positive n runs it n times, and the timer stops on the next
            // tick.
            DispatcherTimer dt = new DispatcherTimer(DispatcherPriority.SystemIdle);
            dt.Interval = new TimeSpan(0, 0, 0, 0, durationTime);

            dt.Tick += (EventHandler)((s, args) =>
            {
                if (durationCount == 0)
                    dt.Stop();
                else
                {
                    if (durationCount > 0)
                        --durationCount;
                    ac.Invoke(dt);
                }
            });
            dt.Start();
        }


        /// <summary>
        /// 创建webservice
        /// </summary>
        /// <typeparam name="T">webservice类型</typeparam>
        /// <param name="timeOut"></param>
        /// <param name="uri">webservice详细uri</param>
        /// <returns>返回该类型的实例</returns>
        public T CreateWebService<T>(Uri uri, int timeOut = 0) where T : class
        {
            try
            {
                // Metadata is fetched by HTTP GET with a 10 second limit. Any failure, including
                // an unreachable address, is logged and gives null.
                MetadataExchangeClient mexClient = new MetadataExchangeClient(uri, MetadataExchangeClientMode.HttpGet);
                mexClient.OperationTimeout = new TimeSpan(0, 0, 0, 10);
                MetadataSet metaSet = mexClient.GetMetadata();
                WsdlImporter importer = new WsdlImporter(metaSet);
                ServiceEndpointCollection endpoints = importer.ImportAllEndpoints();
                List<T> chs = new List<T>();
                foreach (ServiceEndpoint ep in endpoints)
                {

                    // A channel is created for every imported endpoint, but only the first is
                    // returned. The imported binding is ignored in favour of the shared one from
                    // GetBinding.
                    chs.Add(new ChannelFactory<T>(GetBinding(timeOut), ep.Address).CreateChannel());
                }
                if (chs.Count > 0)
                    return chs[0];
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger(typeof(Commonality));
                
                logger.Error("调用：" + uri.AbsoluteUri + "\r\n"+ex.Message+"\r\n" + ex.StackTrace);
            }
            return default(T);
        }

        /// <summary>
        /// 根据网络通信设置创建基础连接资源
        /// </summary>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        private BasicHttpBinding GetBinding(int timeOut = 0)
        {
            // The timeout is 15 seconds unless the network setting gives a number, and a positive
            // timeOut argument overrides both. With ConnectTime "30", timeOut 0 gives 30 s and
            // timeOut 5 gives 5 s. A non-numeric setting throws, which the Uri overload logs and
            // turns into null.
            if (binding == null)
            {
                binding = new BasicHttpBinding();
                // The size and reader limits are all set to Int32.MaxValue, so large responses are
                // not rejected by the default quotas.
                binding.MaxBufferPoolSize = 2147483647;
                binding.MaxBufferSize = 2147483647;
                binding.MaxReceivedMessageSize = 2147483647;
                Int32 time = 15;
                String convalue = Setting.NetWorkSetting.ConnectTime;
                if (!String.IsNullOrEmpty(convalue))
                {
                    time = Convert.ToInt32(convalue);
                }
                if (timeOut > 0)
                {
                    time = timeOut;
                }
                // Only the send and close timeouts are set; the open and receive timeouts keep the
                // binding defaults.
                binding.SendTimeout = new TimeSpan(0, 0, time);
                binding.CloseTimeout = new TimeSpan(0, 0, time);
                binding.ReaderQuotas.MaxDepth = 2147483647;
                binding.ReaderQuotas.MaxStringContentLength = 2147483647;
                binding.ReaderQuotas.MaxArrayLength = 2147483647;
                binding.ReaderQuotas.MaxBytesPerRead = 2147483647;
                binding.ReaderQuotas.MaxNameTableCharCount = 2147483647;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None; //不需要代理
                binding.Security.Transport.Realm = ""; //指定领域为空
                binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName; //使用用户名和密码进行身份验证
            }
            return binding;
        }

        /// <summary>
        /// 根据服务名，创建该服务
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serviceName"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public T CreateWebService<T>(String serviceName, int timeOut = 0) where T : class
        {
            #region 判断网络是否正常
            // Pings the first dotted IPv4 address found in the configured service address; a
            // host-name-only address pings the host name of that address.
            Ping ping = new Ping();
            // Matches four dotted numbers, each from 0 to 255, as a whole word, so it finds a
            // numeric IPv4 host written inside a URL.
            String EffectiveIP = @"\b(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\b";
            Regex regex = new Regex(EffectiveIP);
            Match ipMatch = regex.Match(Setting.NetWorkSetting.HIMAPadrress);
            String pingTarget = ipMatch.Success ? ipMatch.Value : new Uri(Setting.NetWorkSetting.HIMAPadrress).Host;
            // The configured Time is the ping timeout in milliseconds. A failed reply stops the
            // call here with an exception, before any cached channel is returned.
            PingReply reply = ping.Send(pingTarget, Setting.NetWorkSetting.Time);
            if (reply.Status != IPStatus.Success)
            {
                throw(new Exception("无法连接网络服务器！"));
            }
            #endregion

            // One service name may be called with two contract types, so the type is part of the key.
            String cacheKey = serviceName + "|" + typeof(T).FullName;
            // A cached null is left when both creation attempts failed earlier. It is dropped and
            // the call is retried, which pings again and tries to create the channel afresh.
            if (_wsDic.ContainsKey(cacheKey))
            {
                T t = (T)_wsDic[cacheKey];
                if (t == null)
                {
                    _wsDic.Remove(cacheKey);
                    t = this.CreateWebService<T>(serviceName, timeOut);
                }
                return t;
            }
            else
            {
                // Creation is tried a second time if the first attempt gives null. The result is
                // cached even when it is still null.
                T t = CreateWebService<T>(new Uri(Setting.NetWorkSetting.HIMAPadrress + serviceName), timeOut);
                if (t == null)
                {
                    t = CreateWebService<T>(new Uri(Setting.NetWorkSetting.HIMAPadrress + serviceName), timeOut);
                }


                // Hashtable.Add throws on an existing key, so any entry added in the meantime is
                // removed first.
                if (_wsDic.ContainsKey(cacheKey))
                    _wsDic.Remove(cacheKey);
                _wsDic.Add(cacheKey, t);
                return t;
            }
        }

        /// <summary>
        /// 打开触屏键盘
        /// </summary>
        public bool OpenTouchKeyBoard()
        {
            // Starts the keyboard from its fixed install path. The result is always true, and a
            // failed start throws from Process.Start.
            Process.Start(new ProcessStartInfo() { FileName = "C:\\Program Files\\Common Files\\microsoft shared\\ink\\TabTip.exe" });
            return true;
        }

        /// <summary>
        /// 杀死触屏键盘
        /// </summary>
        public void KillTouchKeyBoard()
        {
            // Every process named tabtip, in any letter case, is killed. A failure on one process
            // is ignored and the loop goes on.
            Process[] LstPro = Process.GetProcesses();

            foreach (Process pro in LstPro)
            {

                if (pro.ProcessName.ToLower().Equals("tabtip"))
                {
                    try
                    {
                        pro.Kill();
                        pro.Close();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 发送命令脚本
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static bool ExecCMD(string cmd)
        {
            // Writes the command and then "exit" to cmd.exe's input, then waits up to three
            // one-second waits. The command counts as successful only when nothing was written to
            // standard error; any error text or exception gives false.
            Process myProcess = new Process();
            try
            {
                myProcess.StartInfo.FileName = "cmd.exe";
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.RedirectStandardInput = true;
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.RedirectStandardError = true;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.Start();
                myProcess.BeginOutputReadLine();
                myProcess.StandardInput.WriteLine(cmd);
                myProcess.StandardInput.WriteLine("exit");
                Int32 time = 0;
                while (!myProcess.HasExited && time < 3)
                {
                    time++;
                    myProcess.WaitForExit(1000);
                }
                // Standard output is redirected and drained in the background, so a command writing
                // a lot of output does not block.
                String result = myProcess.StandardError.ReadToEnd();
                myProcess.StandardError.Close();
                // ReadToEnd above blocks until cmd.exe closes its error stream, so a command still
                // running after the waits holds the call until it ends.
                if (String.IsNullOrEmpty(result))
                {
                    return true;
                }
                else
                    throw (new Exception(result));
            }
            catch
            {
            }
            finally
            {
                // Closing and disposing release the process handle whether or not an exception
                // occurred.
                myProcess.Close();
                myProcess.Dispose();
            }
            return false;
        }
    }


}
