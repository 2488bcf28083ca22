namespace Obmemex.Tests.Base
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using Obmemex.Base.Events;
    using Obmemex.Base.IO.Ethernet;
    using Obmemex.Base.IO.EthernetServer;
    using Obmemex.Base.XML;
    using Xunit;

    public class EthernetTests
    {
        private static int FreePort()
        {
            var oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            return iPort;
        }

        private static string Data(System.EventArgs e)
        {
            return ((DataStreamEventArgs)e).Data;
        }

        [Theory]
        [InlineData(Obmemex.Base.IO.Ethernet.EthernetSetup.eProtocol.TCP)]
        [InlineData(Obmemex.Base.IO.Ethernet.EthernetSetup.eProtocol.UDP)]
        public void ClientAndServerExchangeLines(Obmemex.Base.IO.Ethernet.EthernetSetup.eProtocol eProtocol)
        {
            string sFolder = TestPath.NewFolder();
            int iPort = FreePort();

            var oServer = new cEthernetServer { sNameXML = Path.Combine(sFolder, "server.xml") };
            oServer.InitObject();
            oServer.Port = iPort;
            oServer.Protocol = (Obmemex.Base.IO.EthernetServer.EthernetSetup.eProtocol)eProtocol;
            var lServerGot = new List<string>();
            oServer.DataReceived += (s, e) => { lock (lServerGot) lServerGot.Add(Data(e)); };
            Assert.Equal(0, oServer.Connect());

            // The client's settings come from its XML file, as a host keeps them.
            string sClientXml = Path.Combine(sFolder, "client.xml");
            XmlDumper.XmlConfigSerialize(sClientXml, new Obmemex.Base.IO.Ethernet.EthernetSetup { IPAddr = "127.0.0.1", Port = iPort, Protocol = eProtocol });
            var oClient = new cEthernet { sNameXML = sClientXml };
            oClient.InitObject();
            oClient.Tx_LineEnd = Obmemex.Base.IO.Ethernet.EthernetSetup.Newline.CRLF;
            Assert.Equal(Obmemex.Base.IO.Ethernet.EthernetSetup.Newline.CRLF, oClient.Tx_LineEnd);
            var lClientGot = new List<cEthernet.DataReceivedStruct>();
            oClient.DataReceived += (s, e) => { lock (lClientGot) lClientGot.Add((cEthernet.DataReceivedStruct)s); };

            Assert.Equal(0, oClient.Connect());
            Assert.Equal(-1, oClient.Connect());
            Assert.Equal(0, oClient.WriteString("ping"));
            Assert.True(TestPath.WaitUntil(() => { lock (lServerGot) return lServerGot.Contains("ping\r\n"); }));

            Assert.Equal(0, oServer.WriteString("pong"));
            Assert.True(TestPath.WaitUntil(() => { lock (lClientGot) return lClientGot.Exists(d => d.DataString == "pong"); }));

            Assert.Equal(0, oClient.Disconnect());
            Assert.Equal(-1, oClient.Disconnect());
            Assert.Equal(0, oServer.Disconnect());
        }

        [Fact]
        public void InitObjectWritesMissingSettingsAndLoadsPresentOnes()
        {
            string sFile = Path.Combine(TestPath.NewFolder(), "client.xml");
            var oClient = new cEthernet { sNameXML = sFile };
            oClient.InitObject();
            Assert.True(File.Exists(sFile));

            XmlDumper.XmlConfigSerialize(sFile, new Obmemex.Base.IO.Ethernet.EthernetSetup { IPAddr = "127.0.0.1", Port = 2345 });
            var oLoaded = new cEthernet { sNameXML = sFile };
            oLoaded.InitObject();
            Assert.Equal("127.0.0.1", oLoaded.IPAddr);
            Assert.Equal(2345, oLoaded.Port);
        }

        [Fact]
        public void ConnectWhereNothingListensGivesErrorAndMinusTwo()
        {
            var oClient = new cEthernet { IPAddr = "127.0.0.1", Port = FreePort() };
            var lErrors = new List<string>();
            oClient.ErrorReceived += (s, e) => lErrors.Add(Data(e));

            Assert.Equal(-2, oClient.Connect());
            Assert.Single(lErrors);
            Assert.StartsWith("Exception: ", lErrors[0]);
            Assert.Equal(-1, oClient.Disconnect());
        }
    }
}
