/*
 * Drives a camera over a text command channel and shows the frames it sends back. Button clicks
 * and property-grid edits build command strings and raise them through DataReceived. The host
 * passes each received packet to WriteData, which gathers the bytes between start and stop markers
 * into rawimageOriginal. When a frame is done, WriteData copies it into oCam, sets bSnap and
 * signals _waitHandle, and the worker thread started by the constructor builds the bitmap and
 * shows it through Invoke. Init has to run before Snap or Grab, because it sets the size and
 * factor the buffer is allocated from, and the one-second oTimer enables those buttons once the
 * init reply arrives.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obmemex.MBED.OVImage;
using System.Threading;
using System.Drawing;
using System.Diagnostics;
using Obmemex.MBED.Registers;
using Obmemex.Logger;
using Obmemex.Base.Events;
using Obmemex.Base.Invoke;


namespace Obmemex.MBED.UserControls
{
    public partial class OVGrabberUserControl : UserControl
    {


        #region GLOBAL VARIABLES

        /// <summary>
        /// When true, Grab is allowed at any resolution; otherwise buttonGrab_Click accepts only
        /// 160.
        /// </summary>
        private bool bDevelopMode = false;

        /// <summary>
        /// Shown in propertyGrid1 by the constructor; its values are read when Init, Snap, Grab or
        /// a property edit runs.
        /// </summary>
        private CameraSettings oCamSet = new CameraSettings();
        /// <summary>
        /// Frame description shared with the worker: Init sets format, width, height and ivarColor,
        /// Snap and Grab set the file fields, and WriteData puts a copy of each finished frame in
        /// data for BMP.BuildBitmap.
        /// </summary>
        OVCameraStruct oCam = new OVCameraStruct();
        /// <summary>
        /// Runs SnapShot for the life of the control; only Close stops it.
        /// </summary>
        private Thread thSnap;

        /// <summary>
        /// Counts frames per second while grabbing; Grab starts it, and Stop or a property edit
        /// during grab stops it.
        /// </summary>
        System.Windows.Forms.Timer timerfps = new System.Windows.Forms.Timer();

        #region Event
        /// <summary>
        /// Raised with each outgoing command string (init, snap, grab start, grab stop and register
        /// writes); the control only raises the text and sends nothing itself.
        /// </summary>
        [
          Category("Setup"),
          Description(""),
          Browsable(true)
        ]
        public event VariousEventsHandler.DataReceivedHandler DataReceived;

        /// <summary>
        /// Raised from WriteData when a frame reaches its full size, with the receive buffer as
        /// sender and the frame counter as text.
        /// </summary>
        [
          Category("Frame"),
          Description(""),
          Browsable(true)
        ]
        public event VariousEventsHandler.FrameEndHandler FrameEnd;
        #endregion

        #region STACKWATCH
        /// <summary>
        /// Acquisition and processing times are measured separately and shown by ShowTime after a
        /// Snap.
        /// </summary>
        Stopwatch oAcquisitionWatch = new Stopwatch();
        Stopwatch oProcessingWatch = new Stopwatch();
        #endregion

        #region CAMERA

        /// <summary>
        /// sFormat is the short format code put in the init command; sTempFormat and sTempXres keep
        /// the values of the last Init so that a later edit can tell the camera needs another Init.
        /// </summary>
        private string sFormat = "";
        private string sData = "";
        private string sTempFormat = "";
        private string sTempXres = "";

        /// <summary>
        /// Contents, byte count and text of the packet WriteData is handling now.
        /// </summary>
        private byte[] BDataReceive;
        private Int32 bytesread;

        private string sDataResponse;

        private byte[] buf_Reg = new byte[500];



        /// <summary>
        /// Built on the worker thread and handed to the UI thread for pictureBoxGrab.
        /// </summary>
        Image img_original;
        /// <summary>
        /// True while no frame is being gathered; WriteData copies bytes only while it is false. A
        /// start marker clears it, and a stop marker or a full frame sets it again.
        /// </summary>
        bool bTestMode = true;
        /// <summary>
        /// Set together with _waitHandle when a frame is ready; the worker builds a bitmap only
        /// while it is true.
        /// </summary>
        bool bSnap;


        /// <summary>
        /// Set by WriteData when the init reply arrives, then used once and reset by oTimer_Tick.
        /// </summary>
        bool bInitOk = false;

        /// <summary>
        /// True in video mode; the worker then keeps the capture icon and skips ShowTime.
        /// </summary>
        bool bGrabOn;
        #endregion

        #region SETTING_PARAMETERS
        /// <summary>
        /// Last values sent to the camera, compared on each property edit so that only changed
        /// settings produce a command.
        /// </summary>
        string sTempBrightness = "";
        string sTempContrast = "";

        string sBrightness;
        string sContrast;

        bool bTempAEC;
        string sAEC;

        bool bTempFlipped;
        string sFlipped;

        bool bTempMirrored;
        string sMirrored;
        #endregion

        #endregion

        #region CONSTRUCTOR

        public OVGrabberUserControl()
        {
            InitializeComponent();

            // Index 2 is the red icon, which marks the camera as not initialised until oTimer_Tick
            // sees the init reply.
            pictureBoxInit.Image = oImageListOV.Images[2];
            pictureBoxCapGrab.Image = null;

            propertyGrid1.SelectedObject = oCamSet;



            // The worker waits on _waitHandle until WriteData signals the first frame.
            thSnap = new Thread(SnapShot);
            thSnap.Start();
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Load reads this once to show or hide groupBox4, so it has to be set before the control
        /// loads.
        /// </summary>
        [
          Category("Setup"),
          Description("Enable Grab buttons"),
          Browsable(true)
        ]
        public bool bGrabButton
        {
            get;
            set;
        }

        /// <summary>
        /// Set from outside; each command-sending handler checks it first and only logs a warning
        /// when it is false, and oTimer_Tick disables the camera buttons when it is false.
        /// </summary>
        [
          Category("Setup"),
          Description("Check Connection"),
          Browsable(true)
        ]
        public bool IsConnected
        {
            get;
            set;
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Records the starting settings as the baseline, so the first edit sends only the settings
        /// that really change.
        /// </summary>
        private void OVGrabberUserControl_Load(object sender, EventArgs e)
        {

            bInitOk = false;
            groupBox4.Visible = bGrabButton;
            sTempBrightness = oCamSet.Brightness;
            sTempContrast = oCamSet.Contrast;
            bTempAEC = oCamSet.AEC_AWB_AGC;
            bTempFlipped = oCamSet.flipped;
            bTempMirrored = oCamSet.Mirrored;

            timerfps.Tick += new EventHandler(timer_Tick_FPS);
            timerfps.Interval = 1000;
        }
        #endregion

        #region BUTTON_INIT

        private void buttonInit_Click_1(object sender, EventArgs e)
        {
            if (IsConnected)
            {
                // A Format outside these four cases keeps sFormat, oCam.format and iBytesPerPixel
                // from the previous Init.
                switch (oCamSet.Format)
                {
                    case "Black_White":

                        sFormat = "BAW";
                        oCam.format = 8;
                        // WriteData uses the bytes per pixel to decide when a frame is complete.
                        iBytesPerPixel = 1;
                        break;

                    case "RGB565":


                        sFormat = "RGB";
                        oCam.format = 16;
                        iBytesPerPixel = 2;
                        break;

                    case "YUVtoRGB":

                        sFormat = "YUV";
                        oCam.format = 24;
                        iBytesPerPixel = 2;
                        break;

                    case "RAW_Bayer":

                        sFormat = "RAW";
                        oCam.format = 24;
                        iBytesPerPixel = 1;
                        break;
                }

                // Convert.ToInt32 throws on non-numeric text; any number other than 160, 320 or
                // 640 keeps the previous width and height.
                switch (Convert.ToInt32(oCamSet.X_Resolution))
                {
                    case 320:

                        oCam.width = 320;
                        oCam.height = 240;
                        break;


                    case 160:

                        oCam.width = 160;
                        oCam.height = 120;
                        break;

                    case 640:

                        oCam.width = 640;
                        oCam.height = 480;
                        break;
                }



                // ivarColor sizes the receive buffer. A combination not listed leaves it at its
                // previous value; 640 takes the largest factor with any format.
                if (sFormat == "BAW" & (oCam.width * oCam.height) == (160 * 120))
                {
                    oCam.ivarColor = 1;
                }
                else if ((sFormat == "RGB" | sFormat == "YUV" | sFormat == "RAW") & (oCam.width * oCam.height) == (160 * 120))
                {
                    oCam.ivarColor = 2;
                }
                else if (sFormat == "BAW" & (oCam.width * oCam.height) == (320 * 240))
                {
                    oCam.ivarColor = 4;
                }
                else if ((sFormat == "RGB" | sFormat == "YUV" | sFormat == "RAW") & (oCam.width * oCam.height) == (320 * 240))
                {
                    oCam.ivarColor = 8;
                }
                else if ((oCam.width * oCam.height) == (640 * 480))
                {
                    oCam.ivarColor = 16;
                }


                // The command carries the pixel count, not the byte count: RGB565 at 320 sends
                // "init RGB 76800".
                sData = "init " + sFormat + " " + (oCam.width * oCam.height);

                // Lets propertyGrid1_PropertyValueChanged disable Snap and Grab when the format or
                // resolution changes after this Init.
                sTempXres = oCamSet.X_Resolution;
                sTempFormat = oCamSet.Format;

                Logger.Logger.LogInformation("Init CMD: " + sData);

                if (DataReceived != null)
                {
                    DataReceived(this, new DataStreamEventArgs(sData));
                }
            }
            else
            {
                Obmemex.Logger.Logger.LogWarning("Check Connection");
            }
        }

        #endregion

        #region BUTTON_OTHERS
        private void buttonClearPicture_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region PHOTO_TAKING
        /// <summary>
        /// Receive buffer, allocated again by each Snap or Grab at width*height*ivarColor bytes;
        /// 160x120 RGB gives 19200*2 = 38400 bytes.
        /// </summary>
        byte[] rawimageOriginal;
        /// <summary>
        /// Number of bytes of the current frame written so far into rawimageOriginal.
        /// </summary>
        Int32 iTotalRead;
        private void buttonSnap_Click(object sender, EventArgs e)
        {
            if (IsConnected)
            {
                // Sized from the values of the last Init, so the buffer matches the frame the
                // camera was set up for.
                rawimageOriginal = new byte[(oCam.width * oCam.height) * oCam.ivarColor];


                oCam.pathFile = oCamSet.sPathImageSave;
                oCam.nameFile = oCamSet.sNameImageSave;
                oCam.EnableSaveFile = oCamSet.bImageSave;

                if (DataReceived != null)
                {
                    DataReceived(this, new DataStreamEventArgs("snap"));
                }

                // Index 0 is the capture icon; for a Snap the worker clears it when the picture is
                // shown.
                pictureBoxCapGrab.Image = oImageListOV.Images[0];

                Array.Clear(rawimageOriginal, 0, rawimageOriginal.Length);
            }
        }

        /// <summary>
        /// Set by Init; WriteData compares iTotalRead with width*height*iBytesPerPixel, so 160x120
        /// in black and white ends at 19200 bytes.
        /// </summary>
        private int iBytesPerPixel;
        /// <summary>
        /// The argument is cast to the Ethernet DataReceivedStruct, so any other type throws
        /// InvalidCastException. This runs on the caller's thread, not on the UI thread.
        /// </summary>
        public void WriteData(object ByteImage)
        {
            BDataReceive = ((Obmemex.Base.IO.Ethernet.cEthernet.DataReceivedStruct)ByteImage).DataByteArray;
            bytesread = ((Obmemex.Base.IO.Ethernet.cEthernet.DataReceivedStruct)ByteImage).NumReceived;
            sDataResponse = ((Obmemex.Base.IO.Ethernet.cEthernet.DataReceivedStruct)ByteImage).DataString;



            // The init reply is looked for in the text of every packet, even in the middle of a
            // frame.
            if (sDataResponse.Contains("OV Init OK"))
            {
                bInitOk = true;
            }



            // When one packet holds both markers, the start branch runs first and the stop branch
            // then sets bTestMode again, so none of that packet's bytes are copied.
            if (sDataResponse.Contains("sRt") || sDataResponse.Contains("sTp"))
            {
                if (sDataResponse.Contains("sRt"))
                {
                    oAcquisitionWatch.Start();


                    Array.Clear(rawimageOriginal, 0, rawimageOriginal.Length);
                    bTestMode = false;

                    sDataResponse = sDataResponse.Replace("sRt", "");
                    // bytesread is lowered by 4 for the marker, and iTotalRead starts again at 0
                    // so the frame fills the buffer from its first byte.
                    bytesread -= 4;
                    iTotalRead = 0;
                }

                if (sDataResponse.Contains("sTp"))
                {
                    // A stop marker ends the frame at whatever length it has reached, and
                    // bTestMode turns true first, so the stop packet's own bytes are not copied.
                    iTotalRead -= 4;

                    bTestMode = true;
                    sDataResponse = "";
                    // The worker gets a copy, because the next start marker clears the buffer, and
                    // so does the next Snap or Grab, while the picture may still be being built.
                    oCam.data = (byte[])rawimageOriginal.Clone();

                    bSnap = true;
                    _waitHandle.Set();

                }
            }



            // Appends this packet after the bytes gathered so far; a packet that runs past the end
            // of rawimageOriginal throws IndexOutOfRangeException.
            if (bTestMode == false)
            {
                for (Int32 i = 0; i < bytesread; i++)
                {
                    rawimageOriginal[iTotalRead + i] = BDataReceive[i];
                }

                iTotalRead = iTotalRead + bytesread;


                // Completion needs an exact match: for 160x120 RGB565 the target is 19200*2 =
                // 38400 bytes. A count that steps past the target without equalling it never
                // completes here, and that frame then ends only at a stop marker.
                if (iTotalRead == (oCam.width * oCam.height) * iBytesPerPixel)
                {
                    // From here until the worker has shown the bitmap counts as processing time.
                    oAcquisitionWatch.Stop();
                    oProcessingWatch.Start();

                    iTotalRead -= 4;

                    bTestMode = true;
                    sDataResponse = "";
                    oCam.data = (byte[])rawimageOriginal.Clone();



                    // FrameEnd gets rawimageOriginal itself, not the copy, and runs on this thread
                    // before the worker is signalled.
                    if (FrameEnd != null)
                    {
                        FrameEnd(rawimageOriginal, new DataStreamEventArgs(iNumberFrame.ToString()));
                    }

                    bSnap = true;
                    _waitHandle.Set();
                }
            }

        }

        /// <summary>
        /// The worker loops forever on a foreground thread, so it keeps running until this is
        /// called.
        /// </summary>
        public void Close()
        {
            thSnap.Abort();
        }

        /// <summary>
        /// Each instance has its own AutoResetEvent, so a Set releases only this control's worker.
        /// </summary>
        private EventWaitHandle _waitHandle = new AutoResetEvent(false);

        private void SnapShot()
        {
            while (true)
            {
                // An AutoResetEvent lets one wait through per Set and resets itself; two Sets
                // before a wait count as one, so each wake builds at most one bitmap from whatever
                // oCam.data holds then.
                _waitHandle.WaitOne();

                if (bSnap == true)
                {
                    img_original = BMP.BuildBitmap(oCam);
                    // Counted here and read and reset by timer_Tick_FPS on the UI thread.
                    iNumberFrame++;


                    // The picture boxes belong to the UI thread, so they are changed there; the
                    // previous frame's picture is released as the new one replaces it.
                    Invoke(new MethodInvoker(() =>
                    {
                        if (pictureBoxGrab.Image != null) pictureBoxGrab.Image.Dispose();
                        pictureBoxGrab.Image = img_original;
                    }));

                    oProcessingWatch.Stop();


                    // After a Snap this clears the capture icon and shows the timings; during grab
                    // the FPS timer writes the text box instead.
                    if (bGrabOn == false)
                    {
                        Invoke(new MethodInvoker(() => pictureBoxCapGrab.Image = null));
                        ShowTime();
                    }
                    bSnap = false;
                }

            }
        }
        #endregion

        #region FUNCTION
        private void ShowTime()
        {

            // oAcquisitionWatch spans from the start marker to the last byte received.
            // oProcessingWatch spans from frame completion to the finished bitmap.
            // Both are reset after display.
            InvokeTextbox.StampOnTextbox("Time Acquisition: " + Convert.ToString(oAcquisitionWatch.ElapsedMilliseconds) + "ms - Time Processing: " + Convert.ToString(oProcessingWatch.ElapsedMilliseconds) + "ms", textBoxCamInfo);
            Logger.Logger.LogInformation("Time Acquisition: " + Convert.ToString(oAcquisitionWatch.ElapsedMilliseconds) + "ms - Time Processing: " + Convert.ToString(oProcessingWatch.ElapsedMilliseconds) + "ms");
            oAcquisitionWatch.Reset();
            oProcessingWatch.Reset();
        }
        #endregion

        #region BUTTON_GRAB

        //Video Mode
        private void buttonGrab_Click(object sender, EventArgs e)
        {
            // Video mode is refused unless the resolution is 160 or bDevelopMode is on; the
            // refusal is only logged.
            if (IsConnected)
            {
                if (Convert.ToInt32(oCamSet.X_Resolution) == 160 || bDevelopMode == true)
                {

                    // Same sizing as Snap, from the values of the last Init.
                    rawimageOriginal = new byte[(oCam.width * oCam.height) * oCam.ivarColor];


                    oCam.pathFile = oCamSet.sPathImageSave;
                    oCam.nameFile = oCamSet.sNameImageSave;
                    oCam.EnableSaveFile = oCamSet.bImageSave;

                    if (DataReceived != null)
                    {
                        DataReceived(this, new DataStreamEventArgs("grab start"));
                    }

                    pictureBoxCapGrab.Image = oImageListOV.Images[0];

                    Array.Clear(rawimageOriginal, 0, rawimageOriginal.Length);

                    // Snap stays disabled until Stop or a property edit sets bGrabOn back to
                    // false.
                    bGrabOn = true;
                    buttonSnap.Enabled = false;

                    timerfps.Enabled = true;
                }
                else
                {
                    Logger.Logger.LogError("Grab functions support only 160x120 resolution");
                }
            }
            else
            {
                Logger.Logger.LogWarning("Check Connection");
            }
        }

        private void buttonStopGrab_Click(object sender, EventArgs e)
        {

            if (IsConnected)
            {
                if (DataReceived != null)
                {
                    DataReceived(this, new DataStreamEventArgs("grab stop"));
                }

                pictureBoxCapGrab.Image = null;
                // rawimageOriginal is still null if Stop is pressed before any Snap or Grab.
                if (rawimageOriginal != null)
                {
                    Array.Clear(rawimageOriginal, 0, rawimageOriginal.Length);
                }

                bGrabOn = false;
                buttonSnap.Enabled = true;
                timerfps.Stop();
            }
            else
            {
                Logger.Logger.LogWarning("Check Connection");
            }
        }
        #endregion

        #region TEST_FPS

        /// <summary>
        /// Frames built since the last FPS tick; the worker thread increments it and the UI thread
        /// resets it.
        /// </summary>
        Int32 iNumberFrame;
        /// <summary>
        /// Shows the count of each 1000 ms interval as frames per second, then starts it again; 7
        /// frames built in the last second show as "7fps".
        /// </summary>
        private void timer_Tick_FPS(object sender, EventArgs e)
        {
            InvokeTextbox.StampOnTextbox("Frame rate: " + Convert.ToString(iNumberFrame) + "fps", textBoxCamInfo);
            iNumberFrame = 0;
        }

        #endregion

        #region UI
        /// <summary>
        /// Runs each second from creation on. When the connection is lost, the camera buttons are
        /// disabled; an init reply enables them once and clears bInitOk. Both checks run in this
        /// order, so a tick where both hold ends with the buttons enabled.
        /// </summary>
        private void oTimer_Tick(object sender, EventArgs e)
        {
            if (IsConnected == false)
            {
                pictureBoxInit.Image = oImageListOV.Images[2];
                buttonGrab.Enabled = false;
                buttonSnap.Enabled = false;
                buttonStopGrab.Enabled = false;
            }

            if (bInitOk == true)
            {
                pictureBoxInit.Image = oImageListOV.Images[1];
                buttonGrab.Enabled = true;
                buttonSnap.Enabled = true;
                buttonStopGrab.Enabled = true;
                bInitOk = false;
            }
        }



        #endregion

        #region CHANGE_PARAMETERS
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {

            // Index 3 is the save icon, shown while saving images is on.
            if (oCamSet.bImageSave == true)
            {
                pictureBoxSaveImage.Image = oImageListOV.Images[3];
            }
            else
            {
                pictureBoxSaveImage.Image = null;
            }


            // No command is sent while disconnected, and the baseline values are not updated, so
            // those changes go out on the first edit after connecting.
            if (IsConnected == true)
            {
                // Any edit during grab first stops video the same way buttonStopGrab_Click does;
                // Grab has already allocated rawimageOriginal.
                if (bGrabOn == true)
                {
                    if (DataReceived != null)
                    {
                        DataReceived(this, new DataStreamEventArgs("grab stop"));
                    }

                    pictureBoxCapGrab.Image = null;
                    Array.Clear(rawimageOriginal, 0, rawimageOriginal.Length);

                    bGrabOn = false;
                    buttonSnap.Enabled = true;
                    timerfps.Stop();
                }


                // A new format or resolution makes the last Init out of date: buttons are disabled
                // and the red icon shown until Init is run again and its reply arrives.
                if (oCamSet.X_Resolution != sTempXres || oCamSet.Format != sTempFormat)
                {
                    pictureBoxInit.Image = oImageListOV.Images[2];
                    buttonGrab.Enabled = false;
                    buttonSnap.Enabled = false;
                    buttonStopGrab.Enabled = false;
                    sTempXres = oCamSet.X_Resolution;
                    sTempFormat = oCamSet.Format;
                }


                #region SETTING_PARAMETERS


                // Each changed setting raises its own DataReceived; changing Brightness from "0"
                // to "+1" sends the string OVReg.WriteReg builds for 0x55 and 0x18.
                if (oCamSet.Brightness != sTempBrightness || oCamSet.Contrast != sTempContrast || oCamSet.AEC_AWB_AGC != bTempAEC || oCamSet.flipped != bTempFlipped || oCamSet.Mirrored != bTempMirrored)
                {
                    // A Brightness string other than the five listed leaves sBrightness as it was,
                    // so the previous command string, or null, is raised again; the Contrast
                    // branch works the same way.
                    if (oCamSet.Brightness != sTempBrightness)
                    {
                        if (oCamSet.Brightness == "0")
                        {
                            sBrightness = OVReg.WriteReg(0x55, 0x00);
                        }
                        if (oCamSet.Brightness == "+1")
                        {
                            sBrightness = OVReg.WriteReg(0x55, 0x18);
                        }
                        if (oCamSet.Brightness == "+2")
                        {
                            sBrightness = OVReg.WriteReg(0x55, 0x30);
                        }
                        if (oCamSet.Brightness == "-1")
                        {
                            sBrightness = OVReg.WriteReg(0x55, 0x98);
                        }
                        if (oCamSet.Brightness == "-2")
                        {
                            sBrightness = OVReg.WriteReg(0x55, 0xB0);
                        }


                        if (DataReceived != null)
                        {
                            DataReceived(this, new DataStreamEventArgs(sBrightness));
                        }
                    }
                    if (oCamSet.Contrast != sTempContrast)
                    {

                        if (oCamSet.Contrast == "0")
                        {
                            sContrast = OVReg.WriteReg(0x56, 0x40);
                        }
                        if (oCamSet.Contrast == "+1")
                        {
                            sContrast = OVReg.WriteReg(0x56, 0x50);
                        }
                        if (oCamSet.Contrast == "+2")
                        {
                            sContrast = OVReg.WriteReg(0x56, 0x60);
                        }
                        if (oCamSet.Contrast == "-1")
                        {
                            sContrast = OVReg.WriteReg(0x56, 0x38);
                        }
                        if (oCamSet.Contrast == "-2")
                        {
                            sContrast = OVReg.WriteReg(0x56, 0x30);
                        }
                        if (DataReceived != null)
                        {
                            DataReceived(this, new DataStreamEventArgs(sContrast));
                        }
                    }



                    // The AEC setting writes its bits through the mask 0xc7 on register 0x13:
                    // WriteBit1Reg when true, WriteBit0Reg when false.
                    if (oCamSet.AEC_AWB_AGC != bTempAEC)
                    {

                        if (oCamSet.AEC_AWB_AGC == true)
                        {
                            sAEC = OVReg.WriteBit1Reg(0x13, 0xc7);
                        }
                        else if (oCamSet.AEC_AWB_AGC == false)
                        {
                            sAEC = OVReg.WriteBit0Reg(0x13, 0xc7);
                        }

                        if (DataReceived != null)
                        {
                            DataReceived(this, new DataStreamEventArgs(sAEC));
                        }
                    }

                    if (oCamSet.flipped != bTempFlipped)
                    {
                        if (oCamSet.flipped == true)
                        {
                            sFlipped = OVReg.WriteBit1Reg(0x1e, 0x10);
                        }
                        else if (oCamSet.flipped == false)
                        {
                            sFlipped = OVReg.WriteBit0Reg(0x1e, 0x10);
                        }

                        if (DataReceived != null)
                        {
                            DataReceived(this, new DataStreamEventArgs(sFlipped));
                        }
                    }


                    // Unlike flipped, Mirrored set to true calls WriteBit0Reg and set to false
                    // calls WriteBit1Reg, on the same register 0x1e with mask 0x20.
                    if (oCamSet.Mirrored != bTempMirrored)
                    {
                        if (oCamSet.Mirrored == true)
                        {
                            sMirrored = OVReg.WriteBit0Reg(0x1e, 0x20);
                        }
                        else if (oCamSet.Mirrored == false)
                        {
                            sMirrored = OVReg.WriteBit1Reg(0x1e, 0x20);
                        }

                        if (DataReceived != null)
                        {
                            DataReceived(this, new DataStreamEventArgs(sMirrored));
                        }
                    }


                    // The baseline moves only after the commands have been raised, so the next
                    // edit compares against what was sent.
                    sTempBrightness = oCamSet.Brightness;
                    sTempContrast = oCamSet.Contrast;
                    bTempAEC = oCamSet.AEC_AWB_AGC;
                    bTempFlipped = oCamSet.flipped;
                    bTempMirrored = oCamSet.Mirrored;

                }
                #endregion
            }
        }
        #endregion

        #region CONTEXT_MENU_STRIP
        /// <summary>
        /// Clears the shown frame and the info text; the next frame the worker builds fills the
        /// picture box again.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pictureBoxGrab.Image = null;
            textBoxCamInfo.Clear();
        }

        /// <summary>
        /// The three zoom items change only how pictureBoxGrab draws the bitmap, never the frame
        /// data.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            pictureBoxGrab.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            pictureBoxGrab.SizeMode = PictureBoxSizeMode.Normal;
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            pictureBoxGrab.SizeMode = PictureBoxSizeMode.Zoom;
        }
        #endregion







    }
}
