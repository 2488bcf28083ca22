/*
 * The constructor wires the form. Data from the board goes to the grabber, and commands from the
 * grabber and accelerometer controls go out to the board. Replies from the Bluetooth link go to
 * the Bluetooth command control, whose commands go back to the link. Errors and information from
 * each link replace the text of that link's status label. The controls must exist before the
 * handlers refer to them, so InitializeComponent comes first, and the links are connected only
 * after every handler is attached.
 */
namespace Obmemex.Example
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Obmemex.Base;
    using Obmemex.Base.Events;
    using Obmemex.Base.Invoke;
    using Obmemex.Base.IO.Ethernet;
    using Obmemex.Base.IO.Serial;
    using Obmemex.MBED.About;
    using Obmemex.MBED.Accelerometer;
    using Obmemex.MBED.Bluetooth;
    using Obmemex.MBED.UserControls;

    /// <summary>
    /// The host of the controls: the board link (cEthernet) carries the camera's and the
    /// accelerometer's commands and the camera's frames; the Bluetooth module link (cSerial)
    /// carries the AT commands and their replies.
    /// </summary>
    public class MainForm : Form
    {
        private readonly cEthernet oBoard = new cEthernet();
        private readonly cSerial oBluetooth = new cSerial();
        private readonly ImageProcessing oProcessing = new ImageProcessing();

        public MainForm()
        {
            InitializeComponent();
            oBoard.sNameXML = Path.Combine(Application.StartupPath, "Board.xml");
            oBluetooth.sNameXML = Path.Combine(Application.StartupPath, "Bluetooth.xml");
            oProcessing.XMLNameFile = Path.Combine(Application.StartupPath, "Processing.xml");
            oShowImage.SetProcessingObj = oProcessing;

            // StampOnTextbox posts to the UI thread when the event arrives on another one, and
            // each message replaces the previous one.
            oBoard.ErrorReceived += (s, e) => InvokeTextbox.StampOnTextbox("Board: " + ((DataStreamEventArgs)e).Data, oBoardStatus);
            oBoard.InfoReceived += (s, e) => InvokeTextbox.StampOnTextbox("Board: " + ((DataStreamEventArgs)e).Data, oBoardStatus);
            // The grabber is handed the sender, which is the board link itself, not the event's
            // data.
            oBoard.DataReceived += (s, e) => oOVGrabber.WriteData(s);
            oOVGrabber.DataReceived += (s, e) => oBoard.WriteString(((DataStreamEventArgs)e).Data);
            oAccelerometer.DataReceived += (s, e) => oBoard.WriteString(((DataStreamEventArgs)e).Data);

            oBluetooth.ErrorReceived += (s, e) => InvokeTextbox.StampOnTextbox("Bluetooth: " + ((DataStreamEventArgs)e).Data, oBluetoothStatus);
            oBluetooth.InfoReceived += (s, e) => InvokeTextbox.StampOnTextbox("Bluetooth: " + ((DataStreamEventArgs)e).Data, oBluetoothStatus);
            oBluetooth.DataReceived += (s, e) => oBluetoothCMD.WriteData(((DataStreamEventArgs)e).Data);
            oBluetoothCMD.DataReceived += (s, e) => oBluetooth.WriteString(((DataStreamEventArgs)e).Data);

            oBoard.InitObject();
            oBoard.Connect();
            // A copy taken once, right after Connect; this form does not update it later.
            oOVGrabber.IsConnected = oBoard.IsConnected;
            oBluetooth.InitObject();
            oBluetooth.Connect();
        }

        /// <summary>
        /// Saves each link's settings and closes the grabber and image controls before the form
        /// goes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            oBoard.SaveXMLFormClosing();
            oBluetooth.SaveXMLFormClosing();
            oOVGrabber.Close();
            oShowImage.Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.oTabs = new System.Windows.Forms.TabControl();
            this.oOVGrabber = new OVGrabberUserControl();
            this.oAccelerometer = new AccelerometerRegUserControl();
            this.oBluetoothCMD = new BluetoothCMDUserControl();
            this.oShowImage = new ShowImageUserControl();
            this.oAbout = new AboutUserControl();
            this.oBoardStatus = new System.Windows.Forms.Label();
            this.oBluetoothStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // oOVGrabber
            // 
            this.oOVGrabber.bGrabButton = true;
            // 
            // oAbout
            // 
            this.oAbout.sAuthor = "Obmemex";
            this.oAbout.bDonateEnable = true;
            this.oAbout.ImageResourcesName = "paypal_donate_button";
            this.oAbout.iSizeW = 92;
            this.oAbout.iSizeH = 26;
            this.oAbout.TextVersion = new List<string> { "Version:", "+V1.0", "* Camera grabber, accelerometer, Bluetooth and image controls" };
            // 
            // oTabs
            // 
            this.oTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddTab("Camera", this.oOVGrabber);
            this.AddTab("Accelerometer", this.oAccelerometer);
            this.AddTab("Bluetooth", this.oBluetoothCMD);
            this.AddTab("Images", this.oShowImage);
            this.AddTab("About", this.oAbout);
            // 
            // oBoardStatus, oBluetoothStatus
            // 
            this.oBoardStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oBoardStatus.Height = 20;
            this.oBluetoothStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oBluetoothStatus.Height = 20;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.oTabs);
            this.Controls.Add(this.oBoardStatus);
            this.Controls.Add(this.oBluetoothStatus);
            this.Name = "MainForm";
            this.Text = "Obmemex example";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each control gets its own page, named "tab" plus its title, such as "tabCamera"; pages
        /// appear in the order of the calls.
        /// </summary>
        private void AddTab(string sText, Control oControl)
        {
            var oPage = new TabPage(sText) { Name = "tab" + sText };
            oPage.Controls.Add(oControl);
            this.oTabs.TabPages.Add(oPage);
        }

        private System.Windows.Forms.TabControl oTabs;
        private OVGrabberUserControl oOVGrabber;
        private AccelerometerRegUserControl oAccelerometer;
        private BluetoothCMDUserControl oBluetoothCMD;
        private ShowImageUserControl oShowImage;
        private AboutUserControl oAbout;
        private System.Windows.Forms.Label oBoardStatus;
        private System.Windows.Forms.Label oBluetoothStatus;
        #endregion
    }
}
