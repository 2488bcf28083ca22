/*
 * Holds the settings for an Ethernet link (address, port, TCP or UDP, a receive size) and the line
 * endings used to receive and send, with attributes that control how a property grid shows them.
 * Each Newline property keeps an enum, and its getter turns that enum into the matching string in
 * RxLineEnd or TxLineEnd. Each setter reads the property back, so every set refreshes that string.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;

namespace Obmemex.Base.IO.Ethernet
{
    #region "Ethernet"

    [Serializable()]
    public class EthernetSetup
    {
        /// <summary>
        /// This defaults to Newline.None, which maps to an empty line ending once the property is
        /// read or set.
        /// </summary>
        private Newline Rx_temp_value;

        public enum Newline
        {
            None,
            LF,
            CR,
            CRLF
        };

        private Newline Tx_temp_value;

        public enum eProtocol
        {
            TCP, 
            UDP
        }

        public EthernetSetup()
        {
            IPAddr = "192.168.153.153";
            Port = 2000;
            Protocol = eProtocol.TCP;
            // Math.Pow returns a double, so the cast is needed; 2 to the 20th gives 1048576.
            MemoryRx = (int)Math.Pow(2, 20);
        }

        [Description("Set the IP.")]
        [Browsable(true)]
        [Category("Ethernet Setup")]
        public string IPAddr { get; set; }

        [Browsable(true)]
        [Description("Set the TCP/IP Port.")]
        [Category("Ethernet Setup")]
        public int Port { get; set; }

        [Browsable(true)]
        [Category("Ethernet Setup")]
        [Description("Set the TCP or UDP Protocol")]
        public eProtocol Protocol { get; set; }

        /// <summary>
        /// Browsable(false) hides this from the property grid, though it still has a public setter.
        /// </summary>
        [Description("")]
        [Browsable(false)]
        [Category("Ethernet Setup")]
        public int MemoryRx { get; set; }   


        public Newline RxNewline
        {
            get
            {
                // This switch sets RxLineEnd from the chosen Newline. The setter runs it too, so
                // RxLineEnd stays null only until the property is first read or set.
                switch (Rx_temp_value)
                {
                    case Newline.None:
                        RxLineEnd = "";
                        break;

                    case Newline.LF:
                        RxLineEnd = "\n";
                        break;

                    case Newline.CR:
                        RxLineEnd = "\r";
                        break;

                    case Newline.CRLF:
                        RxLineEnd = "\r\n";
                        break;
                }
                return Rx_temp_value;
            }

            // The second assignment exists to run the getter: setting CRLF stores CRLF, the getter
            // sets RxLineEnd to "\r\n", and CRLF is stored again unchanged.
            set { Rx_temp_value = value; Rx_temp_value = RxNewline; }
        }

        /// <summary>
        /// A value written here directly is replaced the next time RxNewline is read or set.
        /// </summary>
        [Browsable(false)]
        public string RxLineEnd { get; set; }

        public Newline TxNewline
        {
            get
            {
                // The same rule applies here: reading or setting TxNewline brings TxLineEnd up to
                // date.
                switch (Tx_temp_value)
                {
                    case Newline.None:
                        TxLineEnd = "";
                        break;

                    case Newline.LF:
                        TxLineEnd = "\n";
                        break;

                    case Newline.CR:
                        TxLineEnd = "\r";
                        break;

                    case Newline.CRLF:
                        TxLineEnd = "\r\n";
                        break;
                }
                return Tx_temp_value;
            }

            // Works as the RxNewline setter does: setting LF leaves TxLineEnd as "\n".
            set { Tx_temp_value = value; Tx_temp_value = TxNewline; }
        }

        /// <summary>
        /// Like RxLineEnd, a direct write lasts only until TxNewline is next read or set.
        /// </summary>
        [Browsable(false)]
        public string TxLineEnd { get; set; }      
    }

    #endregion
}
