/*
 * Round-trips an EthernetSetup through XmlDumper and checks what its failures return. Serializing
 * into a missing folder gives false, and deserializing gives null for a missing file, a null path
 * or unparseable XML.
 */
namespace Obmemex.Tests.Base
{
    using System.IO;
    using Obmemex.Base.IO.Ethernet;
    using Obmemex.Base.XML;
    using Xunit;

    public class XmlDumperTests
    {
        [Fact]
        public void SettingsSavedAreLoadedBack()
        {
            string sFile = Path.Combine(TestPath.NewFolder(), "eth.xml");
            var oSetup = new EthernetSetup { IPAddr = "127.0.0.1", Port = 4321, Protocol = EthernetSetup.eProtocol.UDP, TxNewline = EthernetSetup.Newline.CRLF };

            Assert.True(XmlDumper.XmlConfigSerialize(sFile, oSetup));
            var oLoaded = (EthernetSetup)XmlDumper.XmlConfigDeserialize(sFile, typeof(EthernetSetup));

            Assert.Equal("127.0.0.1", oLoaded.IPAddr);
            Assert.Equal(4321, oLoaded.Port);
            Assert.Equal(EthernetSetup.eProtocol.UDP, oLoaded.Protocol);
            // TxLineEnd was never set, yet after a CRLF TxNewline it reads back as "\r\n".
            Assert.Equal("\r\n", oLoaded.TxLineEnd);
            Assert.Equal(EthernetSetup.Newline.CRLF, oLoaded.TxNewline);
        }

        [Fact]
        public void FailuresGiveFalseOrNull()
        {
            string sMissing = Path.Combine(TestPath.NewFolder(), "no-such-folder", "eth.xml");

            Assert.False(XmlDumper.XmlConfigSerialize(sMissing, new EthernetSetup()));
            Assert.Null(XmlDumper.XmlConfigDeserialize(sMissing, typeof(EthernetSetup)));
            Assert.Null(XmlDumper.XmlConfigDeserialize(null, typeof(EthernetSetup)));

            // A file that does not parse is let go, so it can be written again at once.
            string sBroken = Path.Combine(TestPath.NewFolder(), "eth.xml");
            File.WriteAllText(sBroken, "<EthernetSetup><Port>");
            Assert.Null(XmlDumper.XmlConfigDeserialize(sBroken, typeof(EthernetSetup)));
            // Opening with FileShare.None throws IOException while any handle to the file is still
            // open, so this line passes only if the failed deserialize released the file.
            new FileStream(sBroken, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
    }
}
