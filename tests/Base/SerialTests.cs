/*
 * Tests cSerial against a socat pseudo-terminal pair that the PtyPair fixture creates once for the
 * whole test class. cSerial opens end A, and a plain SerialPort on end B acts as the device.
 * Writes go through cSerial and are read back as bytes at B. Incoming data is delivered by
 * invoking cSerial's private port handler through reflection. Settings pass through an XML file
 * written and read with XmlDumper.
 */
namespace Obmemex.Tests.Base
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Reflection;
    using System.Text;
    using Obmemex.Base.Events;
    using Obmemex.Base.IO.Serial;
    using Obmemex.Base.XML;
    using Xunit;

    /// <summary>
    /// The serial stand-in: a socat pty pair, A for cSerial and B for the device's end.
    /// </summary>
    public sealed class PtyPair : IDisposable
    {
        /// <summary>
        /// One folder per fixture holds both pty links and the test's XML file.
        /// </summary>
        public readonly string sFolder = TestPath.NewFolder();
        public string A { get { return Path.Combine(sFolder, "A"); } }
        public string B { get { return Path.Combine(sFolder, "B"); } }
        private readonly Process oSocat;

        public PtyPair()
        {
            // socat links two raw ptys with echo off, so bytes written at one end arrive unchanged
            // at the other and nothing comes back to the writer; socat must be on the PATH.
            oSocat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + A + " pty,raw,echo=0,link=" + B) { UseShellExecute = false });
            // The links appear only some time after socat starts. The result of WaitUntil is not
            // checked, so a timeout here shows up later as a failure to open the port.
            TestPath.WaitUntil(() => File.Exists(A) && File.Exists(B));
        }

        public void Dispose()
        {
            // Killing socat ends both ptys.
            oSocat.Kill();
        }
    }

    public class SerialTests : IClassFixture<PtyPair>
    {
        private readonly PtyPair oPty;

        public SerialTests(PtyPair oPty)
        {
            this.oPty = oPty;
        }

        /// <summary>
        /// Reads one byte at a time until iCount characters are collected, taking each byte as one
        /// char; the port's ReadTimeout limits each wait and throws TimeoutException if the data
        /// stops.
        /// </summary>
        private static string ReadAll(SerialPort oDevice, int iCount)
        {
            var oText = new StringBuilder();
            while (oText.Length < iCount) oText.Append((char)oDevice.ReadByte());
            return oText.ToString();
        }

        [Fact]
        public void SettingsConnectWriteReceiveAndDisconnect()
        {
            string sXml = Path.Combine(oPty.sFolder, "serial.xml");
            var oDefault = new cSerial { sNameXML = sXml };
            // With no XML file present, InitObject writes default settings, and the file read back
            // holds a baud rate of 9600.
            oDefault.InitObject();
            Assert.Equal("9600", ((SerialSetup)XmlDumper.XmlConfigDeserialize(sXml, typeof(SerialSetup))).BaudRate);

            XmlDumper.XmlConfigSerialize(sXml, new SerialSetup { PortName = oPty.A, BaudRate = "19200", TxNewline = SerialSetup.Newline.CRLF, RxNewline = SerialSetup.Newline.LF });
            var oSerial = new cSerial { sNameXML = sXml };
            oSerial.InitObject();
            Assert.Equal(oPty.A, oSerial.PortName);
            var lReceived = new List<string>();
            oSerial.DataReceived += (s, e) => lReceived.Add(((DataStreamEventArgs)e).Data);

            using (var oDevice = new SerialPort(oPty.B, 19200) { ReadTimeout = 3000 })
            {
                oDevice.Open();
                Assert.Equal(0, oSerial.Connect());
                Assert.True(oSerial.IsConnected);
                Assert.Equal(-1, oSerial.Connect());

                Assert.Equal(0, oSerial.WriteString("AT"));
                // A CRLF TxNewline makes "AT" arrive at the device as "AT\r\n".
                Assert.Equal("AT\r\n", ReadAll(oDevice, 4));
                Assert.Equal(0, oSerial.WriteByte(new byte[] { 0x10, 0x41, 0x42, 0x43 }, 1, 2));
                Assert.Equal("AB", ReadAll(oDevice, 2));

                // Mono never raises SerialPort.DataReceived: the handler is called as the port
                // would call it once the bytes are waiting.
                oDevice.Write("OK");
                var oPort = (SerialPort)typeof(cSerial).GetField("oSerialPort", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oSerial);
                Assert.True(TestPath.WaitUntil(() => oPort.BytesToRead == 2));
                // The handler is called with null sender and args and reads from the port's
                // buffer, which is why the test first waits until BytesToRead is 2; the event then
                // carries "OK\n".
                typeof(cSerial).GetMethod("oSerialPort_DataReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oSerial, new object[] { null, null });
                Assert.Equal(new[] { "OK\n" }, lReceived);

                // BaudRate is changed while connected. The file read after Disconnect holds 9600,
                // not the 19200 written above.
                oSerial.BaudRate = "9600";
                Assert.Equal(0, oSerial.Disconnect());
                Assert.False(oSerial.IsConnected);
                Assert.Equal("9600", ((SerialSetup)XmlDumper.XmlConfigDeserialize(sXml, typeof(SerialSetup))).BaudRate);
                Assert.Equal(-1, oSerial.Disconnect());

                // The Connect overload takes the port name and baud rate directly. A repeated call
                // returns -1, and SaveXMLFormClosing leaves the port closed.
                Assert.Equal(0, oSerial.Connect(oPty.A, 9600));
                Assert.Equal(-1, oSerial.Connect(oPty.A, 9600));
                oSerial.SaveXMLFormClosing();
                Assert.False(oSerial.IsConnected);

                // Disposing the component, as its form does, lets the port go.
                Assert.Equal(0, oSerial.Connect(oPty.A, 9600));
                oSerial.Dispose();
                Assert.False(oSerial.IsConnected);
            }
        }

        /// <summary>
        /// Connect on a path with no device returns -2 and raises an "Exception: " error. Writes on
        /// the unopened port then return -1, and each write adds "Check Connection" as errors 1 and
        /// 2.
        /// </summary>
        [Fact]
        public void BadPortAndClosedPortReportErrors()
        {
            var oSerial = new cSerial { PortName = Path.Combine(oPty.sFolder, "missing") };
            var lErrors = new List<string>();
            oSerial.ErrorReceived += (s, e) => lErrors.Add(((DataStreamEventArgs)e).Data);

            Assert.Equal(-2, oSerial.Connect());
            Assert.StartsWith("Exception: ", lErrors[0]);
            Assert.Equal(-1, oSerial.WriteString("AT"));
            Assert.Equal(-1, oSerial.WriteByte(new byte[] { 1 }, 0, 1));
            Assert.Equal(new[] { "Check Connection", "Check Connection" }, lErrors.GetRange(1, 2));
        }
    }
}
