/*
 * Sends a one-shot text message over TCP to a peer on the configured server port, after checking
 * that the address parses and that the host answers a ping. The payload is a single-quoted
 * JSON-like string: a header with version, current time and session user id, followed by the type
 * and message. The connection is closed right after the write, and no reply is read.
 */
namespace BraveTra.Engine.P2P
{
  using System;
  using System.Diagnostics;
  using System.Net;
  using System.Net.NetworkInformation;
  using System.Net.Sockets;
  using System.IO;
  using log4net;

  /// <summary>
  /// TCP消息发送类
  /// </summary>
  public class TcpSend
  {
    private ILog _log = LogManager.GetLogger(typeof(TcpSend));
    /// <summary>
    /// 服务器监听端口
    /// </summary>
    private int _port = Convert.ToInt32(Setting.RemoteSetting.ServerPort);
    /// <summary>
    /// 消息主体
    /// 统一格式：{'Version':'001','Time':'2014-07-01 10:00:00','UserID':'00033633','Type':'测试消息','Msg':'下午到会议室进行培训'}
    /// </summary>
    private static string _MessageBody { get { return "{'Version':'001','Time':'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','UserID':'" + SessionUser.FID + "'"; } }

    /// <summary>
    /// 实例化发送消息类之后发送消息
    /// </summary>
    public TcpSend()
    {
    }

    /// <summary>
    /// Tcp消息发送
    /// </summary>
    /// <param name="type">消息类型</param>
    /// <param name="msg">消息内容</param>
    /// <param name="ip">接收消息的IP地址</param>
    /// <returns>消息发送是否成功</returns>
    public bool TcpSendData(string type, string msg, string ip = "127.0.0.1")
    {
      IPAddress ipAddress;
      if (!IPAddress.TryParse(ip, out ipAddress)) {
        _log.Error("远程IP(" + ip + ")格式不正确");
        return false;
      }
      // A failed or timed-out ping counts as offline, so a host that does not answer ICMP is never
      // sent to, even if its TCP port is open.
      if (IsOffline(ip)) {
        _log.Error("远程IP(" + ip + ")ping不通，消息发送失败");
        return false;
      }

      try {
        TcpClient client = new TcpClient(ip, _port);
        NetworkStream stream = client.GetStream();
        StreamWriter swriter = new StreamWriter(stream);

        // For example, type "A" and msg "B" give the header followed by ,'Type':'A','Msg':'B'}.
        string sendData = _MessageBody + ",'Type':'" + type + "','Msg':'" + msg + "'}";

        swriter.Write(sendData);
        swriter.Flush();
        stream.Close();
        client.Close();

        _log.Debug("Send Message:" + sendData);
        return true;
      }
      catch (Exception e) {
        _log.Error(e.Message.ToString() + "," + "发送失败");
        return false;
      }
    }
    public bool IsOffline(string ip)
    {
      Ping _ping = new Ping();
      try {
        // The timeout is Setting.checkNetTime in milliseconds. A non-numeric value throws, and the
        // catch then reports the host as offline.
        PingReply reply = _ping.Send(ip,int.Parse(Setting.checkNetTime));
        return (reply.Status == IPStatus.Success) ? false : true;
      }
      catch {
        return true;
      }
    }
    public bool IsConnection(string host, int port, int millisecondsTimeout)
    {
      TcpClient client = new TcpClient();
      try {
        var ar = client.BeginConnect(host, port, null, null);
        // WaitOne returns after the timeout whether or not the connect finished, so Connected is
        // true only if the connection completed in time; finally closes the client in every case.
        ar.AsyncWaitHandle.WaitOne(millisecondsTimeout);
        return client.Connected;
      }
      catch (Exception e) {
        _log.Error(e.Message.ToString() + "," + "连接测试失败");
        return false;
      }
      finally {
        client.Close();
      }

    }


  }
}
