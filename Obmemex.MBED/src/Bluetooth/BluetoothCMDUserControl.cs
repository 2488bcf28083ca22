/*
 * Lets the user build outgoing text for a serial Bluetooth link and hands it to the host through
 * the DataReceived event; nothing here writes to a port itself. Free text from textBoxChar is sent
 * as typed, while AT commands come from a template chosen in comboBoxTextAT whose placeholders are
 * filled from up to three parameter boxes. Choosing a template enables and clears just the boxes
 * that template needs, and buttonATCmd_Click later uses those Enabled flags to decide which empty
 * boxes are errors. The host writes replies back through WriteData, and the two mode radio buttons
 * switch the AT controls on or off and show a BlueModeForm dialog.
 */
using Obmemex.Base.Events;
using Obmemex.Base.Invoke;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obmemex.MBED.Bluetooth
{
    public partial class BluetoothCMDUserControl : UserControl
    {
        #region Datas
        /// <summary>
        /// Result of the last parameter check in buttonATCmd_Click: it is reset to true at the
        /// start of each AT send and on each template change, and set false when an enabled
        /// parameter box is empty, which stops the event from being raised.
        /// </summary>
        private bool bDataCheck = true;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent leaves radioButton1 (Transparent Mode) checked, so the combo box, AT
        /// Send button and parameter boxes all start disabled.
        /// </summary>
        public BluetoothCMDUserControl()
        {
            InitializeComponent();
        }
        #endregion


        #region Events Handlers
        /// <summary>
        /// Raised with the text to send, both by the plain Send button and by the AT Send button;
        /// if no handler is attached, nothing is sent and no message is shown.
        /// </summary>
        [Category("Setup"), Description(""), Browsable(true)]
        public event Obmemex.Base.Events.VariousEventsHandler.DataReceivedHandler DataReceived;

        /// <summary>
        /// Sends textBoxChar exactly as typed, with no line ending added and no check for empty
        /// text. The button is never disabled, so this works in either mode.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (DataReceived != null)
                DataReceived(this, new Obmemex.Base.Events.DataStreamEventArgs(this.textBoxChar.Text));
        }
        #endregion

        /// <summary>
        /// Builds the command from the template text. For example, "AT+UART =
        /// &lt;Param&gt;,&lt;Param2&gt;,&lt;Param3&gt;" with 9600, 0 and 0 becomes
        /// "AT+UART=9600,&lt;Param2&gt;,&lt;Param3&gt;" after the first Replace and then
        /// "AT+UART=9600,0,0".
        /// </summary>
        private void buttonATCmd_Click(object sender, EventArgs e)
        {
            string strCmd = this.comboBoxTextAT.Text;
            bDataCheck = true;

            // The literal "<Param>" is not part of "<Param2>" or "<Param3>", so this matches only
            // the templates that have a first placeholder, and all parameter templates have one.
            // Query templates skip every check and are sent unchanged.
            if (strCmd.Contains("<Param>"))
            {
                if (this.textBoxATparam.Text != "")
                {
                    // The Replace also removes the spaced " = " from the template, so the device
                    // receives "AT+NAME=value" rather than "AT+NAME = value".
                    strCmd = strCmd.Replace(" = <Param>", "=" + this.textBoxATparam.Text);
                }
                else
                    if (this.textBoxATparam.Enabled == true)
                    {
                        // The check goes on to the other boxes, so each missing parameter adds its
                        // own line to the output box before the send is refused.
                        bDataCheck = false;
                        this.textBoxSerialOUT.AppendText("<Param> Required\r\n");
                    }
                if (this.textBoxATparam2.Text != "")
                {
                    strCmd = strCmd.Replace("<Param2>", this.textBoxATparam2.Text);
                }
                else
                    if (this.textBoxATparam2.Enabled == true)
                    {
                        bDataCheck = false;
                        this.textBoxSerialOUT.AppendText("<Param2> Required\r\n");
                    }
                // Unlike the first two boxes, this one is substituted only while enabled. Its
                // placeholder appears only in the UART template, which is the only template that
                // enables it.
                if ((this.textBoxATparam3.Text != "") && (this.textBoxATparam3.Enabled == true))
                {
                    strCmd = strCmd.Replace("<Param3>", this.textBoxATparam3.Text);
                }
                else
                    if (this.textBoxATparam3.Enabled == true)
                    {
                        bDataCheck = false;
                        this.textBoxSerialOUT.AppendText("<Param3> Required\r\n");
                    }
            }
            // The command is raised only after all three checks pass. A failed check leaves just
            // the "Required" messages in the output box and sends nothing.
            if ((bDataCheck == true) && (DataReceived != null))
                DataReceived(this, new Obmemex.Base.Events.DataStreamEventArgs(strCmd));
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every text change, including keystrokes typed into the combo box. Only an exact
        /// match with a template string changes the info line and the boxes, so partly typed or
        /// custom text keeps the previous settings. Clearing the boxes matters because
        /// buttonATCmd_Click substitutes any non-empty first or second box whether or not it is
        /// enabled.
        /// </summary>
        private void comboBoxTextAT_TextChanged(object sender, EventArgs e)
        {
            bDataCheck = true;
            switch (this.comboBoxTextAT.Text)
            {
                // Query and action templates take no arguments, so every case like this one
                // disables and empties all three boxes.
                case "AT":
                    this.textBoxINFO.Text = "Test Command";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+VERSION?":
                    this.textBoxINFO.Text = "Return the software version";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+ADDR?":
                    this.textBoxINFO.Text = "Return the address of the device";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+NAME?":
                    this.textBoxINFO.Text = "Return the device name";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                // Templates with a single "<Param>" enable only the first box. The other two are
                // disabled, so buttonATCmd_Click does not demand them.
                case "AT+NAME = <Param>":
                    this.textBoxINFO.Text = "Set the device name <bluetooth device name>";
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    this.textBoxATparam.Enabled = true;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    break;
                case "AT+ROLE?":
                    this.textBoxINFO.Text = "Return the device role <0=Slave; 1=Master; 2=Slave-Loop>";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+ROLE = <Param>":
                    this.textBoxINFO.Text = "Set the device role <0=Slave; 1=Master; 2=Slave-Loop>";
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    this.textBoxATparam.Enabled = true;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    break;
                case "AT+UART?":
                    this.textBoxINFO.Text = "Return the serial port parameters <Baud>,<Stop bit>,<Parity>";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                // This is the only template that enables all three boxes, matching its three
                // placeholders for baud, stop bit and parity.
                case "AT+UART = <Param>,<Param2>,<Param3>":
                    this.textBoxINFO.Text = "Set the serial port parameters <Baud>,<Stop bit>,<Parity>";
                    this.textBoxATparam.Enabled = true;
                    this.textBoxATparam2.Enabled = true;
                    this.textBoxATparam3.Enabled = true;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+CLASS?":
                    this.textBoxINFO.Text = "Return the device Class";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+CMODE?":
                    this.textBoxINFO.Text = "Return the connect mode";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+CMODE = <Param>":
                    this.textBoxINFO.Text = "Set the connect mode <0=fixed address; 1=any address; 2=Slave-Loop>";
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    this.textBoxATparam.Enabled = true;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    break;
                case "AT+BIND?":
                    this.textBoxINFO.Text = "Return the fixed address";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+BIND = <Param>":
                    this.textBoxINFO.Text = "Set the fixed address <Fixed address (Default 00:00:00:00:00:00)>";
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    this.textBoxATparam.Enabled = true;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    break;
                // Two placeholders, so the first two boxes are enabled and the third stays
                // disabled and is never checked.
                case "AT+PIO = <Param>,<Param2>":
                    this.textBoxINFO.Text = "Set the GPIO output <PIO number>, <PIO level (0:low, 1:high)>";
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    this.textBoxATparam.Enabled = true;
                    this.textBoxATparam2.Enabled = true;
                    this.textBoxATparam3.Enabled = false;
                    break;
                case "AT+STATE?":
                    this.textBoxINFO.Text = "Return the module working state";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
                case "AT+ORGL":
                    this.textBoxINFO.Text = "Restore the default settings";
                    this.textBoxATparam.Enabled = false;
                    this.textBoxATparam2.Enabled = false;
                    this.textBoxATparam3.Enabled = false;
                    this.textBoxATparam.Clear();
                    this.textBoxATparam2.Clear();
                    this.textBoxATparam3.Clear();
                    break;
            }
        }

        /// <summary>
        /// Entry point for the host to show incoming data. The append is left to
        /// InvokeTextbox.AppendOnTextbox, and no line ending is added here.
        /// </summary>
        public void WriteData(String sData)
        {
            InvokeTextbox.AppendOnTextbox(sData, this.textBoxSerialOUT);
        }

        /// <summary>
        /// Switches to Transparent Mode by disabling the template list and AT Send button and
        /// blanking the info line. It then shows a modal BlueModeForm and disposes it once closed.
        /// Click fires even when the button is already checked, so the dialog appears again.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.comboBoxTextAT.Enabled = false;
            this.buttonATCmd.Enabled = false;
            this.textBoxINFO.Text = "";
            BlueModeForm pForm = new BlueModeForm("Transparent Mode");
            pForm.ShowDialog();
            pForm.Dispose();
        }

        /// <summary>
        /// Enables AT command entry and sets the info line to the text used for the "AT" template.
        /// The modal dialog is disposed the same way as for Transparent Mode.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.comboBoxTextAT.Enabled = true;
            this.buttonATCmd.Enabled = true;
            this.textBoxINFO.Text = "Test Command";
            BlueModeForm pForm = new BlueModeForm("AT Mode");
            pForm.ShowDialog();
            pForm.Dispose();
        }

        /// <summary>
        /// Handler for the output box's context menu. It empties the output box only and leaves the
        /// input and parameter boxes as they are.
        /// </summary>
        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            this.textBoxSerialOUT.Clear();
        }
    }
}
