/*
 * Exercises the client cEthernet and the server cEthernetServer over loopback sockets. Each test
 * takes a port, sets the objects up either through properties or from an XML settings file written
 * with XmlDumper, connects, and then waits on lists that the DataReceived and ErrorReceived
 * handlers fill from receive threads. TestPath.WaitUntil polls those lists so the assertions don't
 * race the threads. Return codes are checked throughout: 0 for success, -1 for a Connect or
 * Disconnect that repeats the current state, and -2 for a connect that fails.
 */
namespace Obmemex.Tests.Base
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Threading;
    using Obmemex.Base.Events;
    using Obmemex.Base.IO.Ethernet;
    using Obmemex.Base.IO.EthernetServer;
    using Obmemex.Base.XML;
    using Xunit;

    public class EthernetTests
    {
        /// <summary>
        /// Binding to port 0 lets the OS pick a free port, which is read back before the listener
        /// stops; the port is only likely, not certain, to stay free until the test binds it again.
        /// </summary>
        private static int FreePort()
        {
            var oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            return iPort;
        }

        /// <summary>
        /// Handlers receive a plain EventArgs, so the payload is reached by a cast to
        /// DataStreamEventArgs; any other args type throws InvalidCastException here.
        /// </summary>
        private static string Data(System.EventArgs e)
        {
            return ((DataStreamEventArgs)e).Data;
        }

        /// <summary>
        /// Runs once per protocol. The client's enum value is cast to the server's own enum, so the
        /// two enums must keep matching underlying values.
        /// </summary>
        [Theory]
        [InlineData(Obmemex.Base.IO.Ethernet.EthernetSetup.eProtocol.TCP)]
        [InlineData(Obmemex.Base.IO.Ethernet.EthernetSetup.eProtocol.UDP)]
        public void ClientAndServerExchangeLines(Obmemex.Base.IO.Ethernet.EthernetSetup.eProtocol eProtocol)
        {
            string sFolder = TestPath.NewFolder();
            int iPort = FreePort();

            var oServer = new cEthernetServer { sNameXML = Path.Combine(sFolder, "server.xml") };
            // InitObject runs before Port and Protocol are assigned, so the values set here are
            // the ones in force when Connect runs.
            oServer.InitObject();
            oServer.Port = iPort;
            oServer.Protocol = (Obmemex.Base.IO.EthernetServer.EthernetSetup.eProtocol)eProtocol;
            var lServerGot = new List<string>();
            // Handlers run on receive threads, so every access to the list is under a lock on that
            // list, in the handler and in each WaitUntil lambda.
            oServer.DataReceived += (s, e) => { lock (lServerGot) lServerGot.Add(Data(e)); };
            Assert.Equal(0, oServer.Connect());

            // The client's settings come from its XML file, as a host keeps them.
            string sClientXml = Path.Combine(sFolder, "client.xml");
            XmlDumper.XmlConfigSerialize(sClientXml, new Obmemex.Base.IO.Ethernet.EthernetSetup { IPAddr = "127.0.0.1", Port = iPort, Protocol = eProtocol });
            var oClient = new cEthernet { sNameXML = sClientXml };
            oClient.InitObject();
            // With Tx_LineEnd set to CRLF, WriteString appends "\r\n", which is why the server
            // sees "ping\r\n"; the assertion after the write checks that the setting is left
            // unchanged.
            oClient.Tx_LineEnd = Obmemex.Base.IO.Ethernet.EthernetSetup.Newline.CRLF;
            var lClientGot = new List<cEthernet.DataReceivedStruct>();
            // The client passes the received data as the sender, as a DataReceivedStruct, not in
            // the event args, so the cast is applied to s.
            oClient.DataReceived += (s, e) => { lock (lClientGot) lClientGot.Add((cEthernet.DataReceivedStruct)s); };

            Assert.Equal(0, oClient.Connect());
            // A second Connect while connected returns -1 instead of opening another socket.
            Assert.Equal(-1, oClient.Connect());
            Assert.Equal(0, oClient.WriteString("ping"));
            Assert.True(TestPath.WaitUntil(() => { lock (lServerGot) return lServerGot.Contains("ping\r\n"); }));
            Assert.Equal(Obmemex.Base.IO.Ethernet.EthernetSetup.Newline.CRLF, oClient.Tx_LineEnd);
            // WriteByte takes offset 1 and count 2, so only 0x41 and 0x42 are sent, and the server
            // reports "AB" with no line end appended.
            Assert.Equal(0, oClient.WriteByte(new byte[] { 0x10, 0x41, 0x42, 0x43 }, 1, 2));
            Assert.True(TestPath.WaitUntil(() => { lock (lServerGot) return lServerGot.Contains("AB"); }));

            // With the server's newline set to LF, "pong" reaches the client as "pong\n".
            oServer.TxNewline = cEthernetServer.Newline.LF;
            Assert.Equal(0, oServer.WriteString("pong"));
            Assert.True(TestPath.WaitUntil(() => { lock (lClientGot) return lClientGot.Exists(d => d.DataString == "pong\n"); }));

            Assert.Equal(0, oClient.Disconnect());
            Assert.Equal(-1, oClient.Disconnect());
            Assert.Equal(0, oServer.Disconnect());
        }

        /// <summary>
        /// Two clients connect to one raw listener. The first peer closes normally, and the second
        /// peer is closed abortively. Both clients' read threads must end within five seconds,
        /// raise no DataReceived, and let no exception reach AppDomain.UnhandledException, which is
        /// subscribed for the test and removed in finally.
        /// </summary>
        [Fact]
        public void PeerCloseAndPeerResetEndTheClientsReadLoop()
        {
            var oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            var lGot = new List<string>();
            var lUnhandled = new List<object>();
            UnhandledExceptionEventHandler onUnhandled = (s, e) => { lock (lUnhandled) lUnhandled.Add(e.ExceptionObject); };
            AppDomain.CurrentDomain.UnhandledException += onUnhandled;
            try
            {
                var oClosed = new cEthernet { IPAddr = "127.0.0.1", Port = iPort };
                oClosed.DataReceived += (s, e) => { lock (lGot) lGot.Add(Data(e)); };
                var oReset = new cEthernet { IPAddr = "127.0.0.1", Port = iPort };
                Assert.Equal(0, oClosed.Connect());
                oListener.AcceptTcpClient().Close();
                Assert.Equal(0, oReset.Connect());
                Socket oPeer = oListener.AcceptSocket();
                // LingerOption(true, 0) together with Close(0) makes the close abortive, so the
                // client's next read fails with a connection reset instead of returning zero
                // bytes.
                oPeer.LingerState = new LingerOption(true, 0);
                oPeer.Close(0);
                oListener.Stop();

                foreach (var oClient in new[] { oClosed, oReset })
                {
                    // ListenThread is a private field, so it is read by reflection; if the field
                    // is renamed, GetField returns null and GetValue throws
                    // NullReferenceException.
                    var oThread = (Thread)typeof(cEthernet).GetField("ListenThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oClient);
                    Assert.True(oThread.Join(5000));
                }
                lock (lGot) Assert.Empty(lGot);
                lock (lUnhandled) Assert.Empty(lUnhandled);
                // Disconnect on oClosed still returns 0 after its peer has gone.
                Assert.Equal(0, oClosed.Disconnect());
            }
            finally
            {
                AppDomain.CurrentDomain.UnhandledException -= onUnhandled;
            }
        }

        /// <summary>
        /// Two raw clients connect; the first sends "1" and the second sends "2". When the first
        /// closes, the server raises DataReceived with an empty string, which the test waits for.
        /// After that, WriteString must reach the second client, which reads the single byte 0x33.
        /// </summary>
        [Fact]
        public void ServerAnswersTheLastClientAfterAnEarlierOneLeaves()
        {
            var oServer = new cEthernetServer { Port = FreePort() };
            var lServerGot = new List<string>();
            oServer.DataReceived += (s, e) => { lock (lServerGot) lServerGot.Add(Data(e)); };
            Assert.Equal(0, oServer.Connect());
            try
            {
                var oFirst = new TcpClient("127.0.0.1", oServer.Port);
                oFirst.GetStream().Write(new byte[] { 0x31 }, 0, 1);
                Assert.True(TestPath.WaitUntil(() => { lock (lServerGot) return lServerGot.Contains("1"); }));
                using (var oSecond = new TcpClient("127.0.0.1", oServer.Port))
                {
                    oSecond.GetStream().Write(new byte[] { 0x32 }, 0, 1);
                    Assert.True(TestPath.WaitUntil(() => { lock (lServerGot) return lServerGot.Contains("2"); }));
                    oFirst.Close();
                    Assert.True(TestPath.WaitUntil(() => { lock (lServerGot) return lServerGot.Contains(""); }));

                    Assert.Equal(0, oServer.WriteString("3"));
                    // ReceiveTimeout bounds the blocking ReadByte, so a missing reply fails the
                    // test with an IOException instead of hanging it.
                    oSecond.ReceiveTimeout = 3000;
                    Assert.Equal(0x33, oSecond.GetStream().ReadByte());
                }
            }
            finally
            {
                oServer.Disconnect();
            }
        }

        /// <summary>
        /// A UDP server that was never connected must still write its XML file when
        /// SaveXMLFormClosing is called.
        /// </summary>
        [Fact]
        public void UdpServerNeverConnectedStillSavesOnClosing()
        {
            string sFile = Path.Combine(TestPath.NewFolder(), "server.xml");
            var oServer = new cEthernetServer { sNameXML = sFile, Protocol = Obmemex.Base.IO.EthernetServer.EthernetSetup.eProtocol.UDP };

            oServer.SaveXMLFormClosing();

            Assert.True(File.Exists(sFile));
        }

        /// <summary>
        /// When the XML file is missing, InitObject creates it. Once the file holds settings, a new
        /// instance loads IPAddr and Port from it.
        /// </summary>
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

        /// <summary>
        /// Connecting to a port that was just freed, with nothing listening, returns -2 and raises
        /// ErrorReceived exactly once with a message starting "Exception: ". The failed client then
        /// counts as not connected, so Disconnect returns -1.
        /// </summary>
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
