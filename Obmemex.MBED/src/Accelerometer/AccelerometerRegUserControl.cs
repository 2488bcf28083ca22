/*
 * Turns choices of sample rate, shake detection and G interrupt into register-write command
 * strings and raises DataReceived with each one for a subscriber to send on. Every command is
 * "w_reg", then a three-digit register number, then a three-digit decimal value. A rate radio
 * button writes one value to register 8. Each check box writes a fixed register sequence and locks
 * out the other options while checked; unchecking it resets registers 6 and 7 and unlocks the rate
 * buttons and the other box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obmemex.Base.Events;
using System.Threading;

namespace Obmemex.MBED.Accelerometer
{
    public partial class AccelerometerRegUserControl : UserControl
    {
        #region Variabili di classe
        /// <summary>
        /// Last rate code chosen, from 0 for 120 samples/second to 7 for 1; it is only passed to
        /// SetSample.
        /// </summary>
        int iSampleVal;
        /// <summary>
        /// Scratch string holding the command built just before each WriteValue call.
        /// </summary>
        string data_send;
        #endregion
        #region Costruttore classe
        public AccelerometerRegUserControl()
        {
            InitializeComponent();
        }
        #endregion
        #region Proprietà della classe
        /// <summary>
        /// Raised for every outgoing command, with the command string in the args; with no handler
        /// attached, commands are dropped.
        /// </summary>
        [Browsable(true),
        Category("Setup"),
        Description("")]
        public event VariousEventsHandler.DataReceivedHandler DataReceived;
        #endregion
        #region Handler click check radio sample
        /// <summary>
        /// Codes rise as the rate falls: 120 maps to 0, 64 to 1, 32 to 2, 16 to 3, 8 to 4, 4 to 5,
        /// 2 to 6 and 1 to 7.
        /// </summary>
        private void radioButtonSample120_Click(object sender, EventArgs e)
        {
            iSampleVal = 0;
            SetSample(iSampleVal);
        }

        private void radioButtonSample64_Click(object sender, EventArgs e)
        {
            iSampleVal = 1;
            SetSample(iSampleVal);
        }

        private void radioButtonSample32_Click(object sender, EventArgs e)
        {
            iSampleVal = 2;
            SetSample(iSampleVal);
        }

        private void radioButtonSample16_Click(object sender, EventArgs e)
        {
            iSampleVal = 3;
            SetSample(iSampleVal);
        }

        private void radioButtonSample8_Click(object sender, EventArgs e)
        {
            iSampleVal = 4;
            SetSample(iSampleVal);
        }

        private void radioButtonSample4_Click(object sender, EventArgs e)
        {
            iSampleVal = 5;
            SetSample(iSampleVal);
        }

        private void radioButtonSample2_Click(object sender, EventArgs e)
        {
            iSampleVal = 6;
            SetSample(iSampleVal);
        }

        private void radioButtonSample1_Click(object sender, EventArgs e)
        {
            iSampleVal = 7;
            SetSample(iSampleVal);
        }

        private void SetSample(int valSample)
        {
            // d3 pads to three digits, so 64 samples/second gives code 1 and the command
            // "w_reg008001".
            string data = "w_reg" + string.Format("{0:d3}", 8) + string.Format("{0:d3}", valSample);
            // Unlike WriteValue, no pause follows this single command.
            if (DataReceived != null) DataReceived(this, new Obmemex.Base.Events.DataStreamEventArgs(data));
        }


        #endregion

        #region Additional Acc Register
        private void checkBoxShakeEnable_CheckedChanged(object sender, EventArgs e)
        {
            // While shake is on, interrupt and tap stay disabled and every rate button is greyed
            // out, so no other command path runs until it is unchecked.
            if (checkBoxShakeEnable.Checked)
            {
                checkBoxTapEnable.Enabled = false;
                checkBoxInterruptEnable.Enabled = false;
                // Hex constants print as decimal: 0xE0 gives "w_reg006224", 0x86 gives
                // "w_reg009134", 0xC1 gives "w_reg007193"; register 7 is written last.
                data_send = "w_reg" + string.Format("{0:d3}", 6) + string.Format("{0:d3}", 0xE0);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 9) + string.Format("{0:d3}", 0x86);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 10) + string.Format("{0:d3}", 0);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 7) + string.Format("{0:d3}", 0xC1);
                WriteValue(data_send);
                radioButtonSample120.Enabled = false;
                radioButtonSample64.Enabled = false;
                radioButtonSample32.Enabled = false;
                radioButtonSample16.Enabled = false;
                radioButtonSample8.Enabled = false;
                radioButtonSample4.Enabled = false;
                radioButtonSample2.Enabled = false;
                radioButtonSample1.Enabled = false;
            }
            else
            {
                // Writes only registers 6 and 7; registers 9 and 10 keep what the checked branch
                // wrote, and the tap box stays disabled.
                checkBoxInterruptEnable.Enabled = true;
                data_send = "w_reg" + string.Format("{0:d3}", 6) + string.Format("{0:d3}", 0);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 7) + string.Format("{0:d3}", 1);
                WriteValue(data_send);
                checkBoxShakeEnable.Enabled = true;
                radioButtonSample120.Enabled = true;
                radioButtonSample64.Enabled = true;
                radioButtonSample32.Enabled = true;
                radioButtonSample16.Enabled = true;
                radioButtonSample8.Enabled = true;
                radioButtonSample4.Enabled = true;
                radioButtonSample2.Enabled = true;
                radioButtonSample1.Enabled = true;
            }
        }

        private void checkBoxInterruptEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as shake, but writes 16 to register 6 and 0 to register 9, again ending
            // with 193 in register 7.
            if (checkBoxInterruptEnable.Checked)
            {
                checkBoxShakeEnable.Enabled = false;
                checkBoxTapEnable.Enabled = false;
                data_send = "w_reg" + string.Format("{0:d3}", 6) + string.Format("{0:d3}", 0x10);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 9) + string.Format("{0:d3}", 0);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 10) + string.Format("{0:d3}", 0);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 7) + string.Format("{0:d3}", 0xC1);
                WriteValue(data_send);
                radioButtonSample120.Enabled = false;
                radioButtonSample64.Enabled = false;
                radioButtonSample32.Enabled = false;
                radioButtonSample16.Enabled = false;
                radioButtonSample8.Enabled = false;
                radioButtonSample4.Enabled = false;
                radioButtonSample2.Enabled = false;
                radioButtonSample1.Enabled = false;
            }
            else
            {
                checkBoxShakeEnable.Enabled = true;
                data_send = "w_reg" + string.Format("{0:d3}", 6) + string.Format("{0:d3}", 0);
                WriteValue(data_send);
                data_send = "w_reg" + string.Format("{0:d3}", 7) + string.Format("{0:d3}", 1);
                WriteValue(data_send); 
                radioButtonSample120.Enabled = true;
                radioButtonSample64.Enabled = true;
                radioButtonSample32.Enabled = true;
                radioButtonSample16.Enabled = true;
                radioButtonSample8.Enabled = true;
                radioButtonSample4.Enabled = true;
                radioButtonSample2.Enabled = true;
                radioButtonSample1.Enabled = true;
            }


        }

        /// <summary>
        /// Blocks the raising thread for 100 ms after each command, so a four-write sequence stalls
        /// the UI thread about 400 ms and successive commands arrive at least 100 ms apart.
        /// </summary>
        private void WriteValue(string data)
        {
            if (DataReceived != null)DataReceived(this, new Obmemex.Base.Events.DataStreamEventArgs(data));
            Thread.Sleep(100);
        }
        #endregion
    }
}
