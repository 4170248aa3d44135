/*
 * Checks the peer-to-peer transport over loopback. Messages from TcpSend must reach a TcpReceive
 * callback wrapped with a version, a time, the sender's user id, the type and the text. UdpSend
 * must deliver its address string to the configured port.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BraveTra.Engine;
using BraveTra.Engine.P2P;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class P2PTests
    {
        [Fact]
        public void TcpSendReachesTcpReceiveWithTheCurrentUser()
        {
            RuntimeConfig.UsePeerSettings(RuntimeConfig.FreePort());
            List<string> got = new List<string>();
            TcpReceive receive = new TcpReceive((msg, ip) => { lock (got) got.Add(msg); });
            try
            {
                Thread.Sleep(300);
                // Each message carries SessionUser.FID as it stands at send time, so changing it
                // between sends shows up as a different UserID in each received message.
                SessionUser.FID = "U1";
                Assert.True(new TcpSend().TcpSendData("3", "会诊", "127.0.0.1"));
                SessionUser.FID = "U2";
                Assert.True(new TcpSend().TcpSendData("1035", "x", "127.0.0.1"));
                // 400 copies of a character that takes three bytes in UTF-8 (1200 bytes) check
                // that a long message arrives whole.
                Assert.True(new TcpSend().TcpSendData("3", new string('长', 400), "127.0.0.1"));
                // Polls for at most 50 × 100 ms, about five seconds, and stops as soon as three
                // messages have arrived.
                for (int i = 0; i < 50 && got.Count < 3; i++) Thread.Sleep(100);
            }
            finally
            {
                // Runs even when an assertion fails, so the listener is stopped before the next
                // test starts.
                receive._listenerRun = false;
                receive.Stop();
            }
            Assert.Equal(3, got.Count);
            Assert.StartsWith("{'Version':'001','Time':'", got[0]);
            Assert.EndsWith("','UserID':'U1','Type':'3','Msg':'会诊'}", got[0]);
            Assert.EndsWith("','UserID':'U2','Type':'1035','Msg':'x'}", got[1]);
            Assert.EndsWith("','Type':'3','Msg':'" + new string('长', 400) + "'}", got[2]);
        }

        [Fact]
        public void UdpSendSendsItsAddressToTheServerPort()
        {
            int port = RuntimeConfig.FreePort();
            RuntimeConfig.UsePeerSettings(port);
            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                // With this timeout, Receive throws after five seconds instead of blocking the
                // test forever.
                listener.Client.ReceiveTimeout = 5000;
                new UdpSend().UdpSendData("127.0.0.1");
                IPEndPoint from = null;
                Assert.Equal("127.0.0.1", Encoding.UTF8.GetString(listener.Receive(ref from)));
            }
        }
    }
}
