/*
 * Opens a UDP listener on the configured server port and loops on blocking receives, decoding each
 * datagram as UTF-8 text. The first exception from a receive ends the loop.
 */
using System;
using System.Text;
using System.Net.Sockets;
using BraveTra.Engine.Settings;
using System.Net;

namespace BraveTra.Engine.P2P
{
    /// <summary>
    /// 接收端
    /// </summary>
    public class UdpReceive
    {
        int _port = Convert.ToInt32(Setting.RemoteSetting.ServerPort);
        UdpClient _udpClient;//udp服务
        /// <summary>
        /// 接受消息
        /// </summary>
        void UdpReceiveData()
        {
            //设置本机监听端口
            _udpClient = new UdpClient(_port);
            // Receive fills this with each sender's endpoint, so datagrams from any address are
            // accepted.
            IPEndPoint receivePoint = null;
            //监听不达策止不停止
             while (true)
             {
                try
                {
                    //从远端接受数据
                    byte[] recivedData = _udpClient.Receive(ref receivePoint);
                    //字节转字符串
                    string recivedString = Encoding.UTF8.GetString(recivedData, 0, recivedData.Length);
               }
                catch
                {
                    //结束接受数据
                    return; 
                }
            }
        }

    }
}
