/*
 * Runs a TCP listener on a background thread that accepts one connection at a time, reads
 * everything the sender writes until it closes, decodes it as UTF-8 and passes non-empty text with
 * the sender's endpoint to the callback. The constructor sets the run flag and starts the thread,
 * and Stop stops the listener and aborts that thread. Socket errors while reading a connection are
 * logged and the loop moves on, while other errors end listening.
 */
using System;
using System.Text;
using System.Security;
using System.Security.Permissions;
using System.Net.Sockets;
using System.Threading;
using BraveTra.Engine.Settings;
using System.Windows.Media.Animation;
using log4net;

namespace BraveTra.Engine.P2P
{
    /// <summary>
    /// TCP监听接收者
    /// </summary>
    public class TcpReceive
    {
        ILog _log = LogManager.GetLogger(typeof(TcpReceive));
        //定义端口
        int port = Convert.ToInt32(Setting.RemoteSetting.ServerPort);

        /// <summary>
        /// Background thread running TcpReceiveData; Stop aborts it.
        /// </summary>
        Thread _th = null;

        /// <summary>
        /// Created on the background thread, so it is still null if Stop runs first; the resulting
        /// exception is caught and logged there.
        /// </summary>
        TcpListener _tcp = null;

        /// <summary>
        /// Checked only between connections, so clearing it does not unblock a waiting
        /// AcceptSocket.
        /// </summary>
        public bool _listenerRun;

        /// <summary>
        /// 接收方法
        /// 在后台线程中启动监听
        /// </summary>
        public TcpReceive(ShowPrompt showPrompt)
        {
            // Set before the thread starts so the accept loop is entered.
            _listenerRun = true;
            _th = new Thread(() => TcpReceiveData(showPrompt));
            _th.Start();
        }

        public void Stop()
        {
            try
            {
                // Stopping the listener makes a blocked AcceptSocket throw, which ends the loop
                // through the outer catch.
                _tcp.Stop();
                _th.Abort();
            }
            catch (Exception ex)
            {
                _log.Error("stoped listening failed.." + ex.ToString());
                //停止监听失败
            }
        }

        /// <summary>
        /// 方法运行直到取消注册之前一直处于阻塞状态
        /// </summary>
        /// <param name="showPrompt">显示提示</param>
        public void TcpReceiveData(ShowPrompt showPrompt)
        {
            try
            {
                //确定监听的终结点
                _tcp = new TcpListener( port);
                //开始接受传入的连接请求
                _tcp.Start();
                _log.Debug("started listening. Port:" + port);
                //监听socket线程
                while (_listenerRun)
                {
                    //创建可以双向传输的Socket
                    Socket s = _tcp.AcceptSocket();
                    try
                    {
                    //获取远程IP地址
                    string remoteEndPoint = s.RemoteEndPoint.ToString();
                    //每次获取的数据包大小
                    byte[] b = new byte[1024];
                    //发送方写完即关闭连接：逐块读到连接关闭为止，整条消息再转字符串
                    System.IO.MemoryStream all = new System.IO.MemoryStream();
                    // Receive returns 0 once the peer closes its side, which ends the read loop.
                    int k;
                    while ((k = s.Receive(b)) > 0) all.Write(b, 0, k);
                    //字节转字符串,移除所有的Empty字符
                    string recivedString = Encoding.UTF8.GetString(all.ToArray()).Replace("\0", "");
                    //拼接监听消息：IP-消息
                    string message = "<" + remoteEndPoint + ">" + recivedString;
                    // An empty result, such as a connection that sent nothing or only zero bytes,
                    // is logged instead of shown.
                    if (string.IsNullOrEmpty(recivedString))
                    {
                        _log.Error("Received Message is null. Form IP " + remoteEndPoint);
                    }
                    else
                    {
                        //显示监听消息
                        if (showPrompt != null) showPrompt(recivedString, remoteEndPoint);
                        _log.Debug("Listening Message:" + message);
                    }
                    }
                    catch (SocketException ex)
                    {
                        _log.Error("receive failed.." + ex.ToString());
                    }
                    finally
                    {
                        // Closed even when reading failed, before the next connection is accepted.
                        s.Close();
                    }
                }
            }
            catch (SecurityException)
            {
                // Raised when starting the listener is not permitted.
                _log.Error("firewall says no no to application - application cries..");
            }
            catch (Exception ex)
            {
                _log.Error("stoped listening.." + ex.ToString());
            }
        }
    }
}
