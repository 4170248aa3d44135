/*
 * Sends one UDP datagram to the given IPv4 or IPv6 address at the configured server port. The
 * payload is that same address string encoded as UTF-8, and bad addresses and send failures are
 * logged rather than thrown.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using BraveTra.Engine.Settings;
using log4net;

namespace BraveTra.Engine.P2P
{
    public class UdpSend
    {
        ILog _log = LogManager.GetLogger(typeof(UdpSend));

        int _port = Convert.ToInt32(Setting.RemoteSetting.ServerPort);

        public void UdpSendData(string ip)
        {
            UdpClient udp = new UdpClient();
            //IP处理转换
            IPAddress ipaddress;
            // An unparseable string, such as an empty one, is logged and the method returns
            // without sending.
            if (!IPAddress.TryParse(ip, out ipaddress))
            {
                _log.Error("远程IP(" + ip + ")格式不正确");
                return;
            }
            //发送端点
            IPEndPoint iep = new IPEndPoint(ipaddress, _port);
            //字符串转字节
            byte[] buffer = Encoding.UTF8.GetBytes(ip);
            try
            {
                //发送数据
                udp.Send(buffer, buffer.Length, iep);
                udp.Close();
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message.ToString() + ",发送失败");
            }
            finally
            {
                udp.Close();
            }
        }
    }
}
