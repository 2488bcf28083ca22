/*
 * Holds one serial link's settings for editing in a property grid and serializes them as a whole.
 * The constructor fills common defaults. The two Newline properties turn the chosen enum value
 * into the line-end string kept beside it, writing RxLineEnd or TxLineEnd whenever they are read.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;

namespace Obmemex.Base.IO.Serial
{
    #region "Serial"

    [Serializable()]
    public class SerialSetup
    {
        /// <summary>
        /// As in EthernetSetup, RxLineEnd and TxLineEnd follow the chosen Newline once RxNewline
        /// or TxNewline has been read or set.
        /// </summary>
        private Newline Rx_temp_value;

        /// <summary>
        /// The getters map None to an empty string, LF to "\n", CR to "\r" and CRLF to "\r\n".
        /// </summary>
        public enum Newline
        {
            None,
            LF,
            CR,
            CRLF
        };

        private Newline Tx_temp_value;

        /// <summary>
        /// Defaults are COM1 at 9600 baud, 8 data bits, no parity, one stop bit and both time-outs
        /// 500. The newline fields are not set here, so both stay None.
        /// </summary>
        public SerialSetup()
        {
            PortName = "COM1";
            BaudRate = "9600";
            DataBits = 8;
            Parity = Parity.None;
            StopBits = StopBits.One;
            ReadTimeOut = 500;
            WriteTimeOut = 500;
        }

        [Browsable(true)]
        [Category("Serial Setup")]
        public string PortName { get; set; }

        [Browsable(true)]
        [Category("Serial Setup")]
        public string BaudRate { get; set; }

        [Browsable(true)]
        [Category("Serial Setup Advanced")]
        public int DataBits { get; set; }

        [Browsable(true)]
        [Category("Serial Setup Advanced")]
        public Parity Parity { get; set; }

        [Browsable(true)]
        [Category("Serial Setup Advanced")]
        public StopBits StopBits { get; set; }

        [Browsable(true)]
        [Category("Serial Setup Advanced")]
        public int ReadTimeOut { get; set; }

        [Browsable(true)]
        [Category("Serial Setup Advanced")]
        public int WriteTimeOut { get; set; }

        /// <summary>
        /// Each read has a side effect: it rewrites RxLineEnd from the stored value before
        /// returning it.
        /// </summary>
        public Newline RxNewline
        {
            get
            {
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

            // Storing first and then reading through the getter makes a set update RxLineEnd too.
            // Setting CR, for example, stores CR; the getter writes "\r" to RxLineEnd and returns
            // CR, which is stored again.
            set { Rx_temp_value = value; Rx_temp_value = RxNewline; }
        }

        /// <summary>
        /// Hidden from the grid, so only the enum is edited and this string is derived from it.
        /// </summary>
        [Browsable(false)]
        public string RxLineEnd { get; set; }

        public Newline TxNewline
        {
            get
            {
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

            // Same store-then-read step as RxNewline, so setting LF leaves TxLineEnd as "\n".
            set { Tx_temp_value = value; Tx_temp_value = TxNewline; }
        }

        [Browsable(false)]
        public string TxLineEnd { get; set; }
    }

    #endregion
}
