using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RalleRo.ClassLibrary;
using RalleRo.ClassLibrary.NetworkUtils;
using RalleRo.Config;
using RalleRo.WebServer;
using Xunit;

namespace RalleRo.Tests.ClassLibrary
{
    public class NetworkTests
    {
        public NetworkTests()
        {
            XmlInitConfig.Load();
            CommonConfig.Load();
        }

        private static int ServerPort
        {
            get { return int.Parse(XmlInitConfig.Server.Split(':')[1]); }
        }

        [Fact]
        public void Authentication_GetsATicket_NetworkTool_PassesTheApiTestWithIt()
        {
            var server = new StandInServer(ServerPort);
            server.Start();
            try
            {
                Authentication.Token = null;
                string token = Authentication.GetToken();
                Assert.False(string.IsNullOrEmpty(token));
                Assert.Equal("1/001", server.Tickets[token]);
                Assert.Equal(0, Authentication.code);
                Assert.True(NetworkTool.TestApiConnection());
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void Authentication_WithoutServer_GivesNoTicket()
        {
            Authentication.Token = null;
            Assert.Equal(string.Empty, Authentication.GetToken());
        }

        [Fact]
        public void LogTool_WritesItsLogLocally_WhenTheServerCannotBeReached()
        {
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config")));
            string text = "log-" + Guid.NewGuid().ToString("N");
            LogTool._WriteSysLog(text);
            using (var log = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "RalleRo.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Assert.Contains(text, new StreamReader(log).ReadToEnd());
        }

        [Fact]
        public void ReceiveClient_TurnsAReadingFromItsPeerIntoMeter()
        {
            var listener = new TcpListener(IPAddress.Parse(CommonConfig.SocketAddress), int.Parse(CommonConfig.SocketPort));
            listener.Start();
            try
            {
                var client = new ReceiveClient();
                var got = new ManualResetEvent(false);
                object sender = null;
                client.ReceiveEvent += (s, e) => { sender = s; got.Set(); };
                client.Connect();
                using (Socket peer = listener.AcceptSocket())
                {
                    peer.Send(Encoding.UTF8.GetBytes("{\"event\":\"gasreport\",\"instant_flow\":12.5,\"flow_unit\":\"m\"}"));
                    Assert.True(got.WaitOne(5000));
                }
                Assert.Equal("12.5m ", client.Meter);
                Assert.Equal("12.5m ", sender);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
