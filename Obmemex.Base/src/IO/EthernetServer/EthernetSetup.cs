/*
 * Holds the Ethernet server's settings: the listening port, TCP or UDP, and a receive buffer size.
 * cEthernetServer shows them in its property grid and loads and saves them as XML.
 */
using System;
using System.ComponentModel;

namespace Obmemex.Base.IO.EthernetServer
{
    [Serializable]
    public class EthernetSetup
    {

        public EthernetSetup()
        {
            Port = 2000;
            Protocol = eProtocol.TCP;

            // This is 1,048,576 bytes. It is hidden from the grid, and cEthernetServer uses it to
            // size the buffer its UDP listener allocates before each receive.
            MemoryRx = 1024 * 1024; //1M
        }

        [Description("Set the TCP/IP Port.")]
        [Category("Ethernet Setup"), Browsable(true)]
        public int Port
        {
            get;
            set;
        }

        [Category("Ethernet Setup"), Browsable(true)]
        [Description("Set the TCP or UDP Protocol")]
        public eProtocol Protocol
        {
            get;
            set;
        }

        [Description("")]
        [Category("Ethernet Setup"), Browsable(false)]
        public int MemoryRx
        {
            get;
            set;
        }

        #region [Enumerate]

        public enum eProtocol
        {
            TCP,
            UDP
        }
        #endregion

    }
}
