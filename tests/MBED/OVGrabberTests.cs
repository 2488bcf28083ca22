/*
 * Drives OVGrabberUserControl, hosted on a shown Form, through init, acknowledgment, snap and
 * frame reception. Raw RGB565 data follows a start marker in fixed 9600-byte chunks. The tests
 * then check the FrameEnd count and pixels of the resulting picture. Editing camera settings must
 * produce a register-write command. A second test checks that a 640x480 frame still completes when
 * the next start marker arrives during its build.
 */
namespace Obmemex.Tests.MBED
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Obmemex.Base.Events;
    using Obmemex.Base.IO.Ethernet;
    using Obmemex.MBED.OVImage;
    using Obmemex.MBED.UserControls;
    using Obmemex.Tests.Base;
    using Xunit;

    public class OVGrabberTests
    {
        /// <summary>
        /// Wraps bytes as one received packet, filling the raw bytes, their count and their ASCII
        /// text, so the control can read whichever form it uses.
        /// </summary>
        private static cEthernet.DataReceivedStruct Chunk(byte[] bData)
        {
            return new cEthernet.DataReceivedStruct { DataByteArray = bData, NumReceived = bData.Length, DataString = Encoding.ASCII.GetString(bData) };
        }

        [Fact]
        public void InitSnapBuildsTheFrameAndSettingsBecomeRegisterWrites()
        {
            // IsConnected is set before any click; no real connection is opened.
            var oControl = new OVGrabberUserControl { IsConnected = true };
            // The frame must reach the picture on the thread that owns it.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The finally block restores the process-wide cross-thread flag even when an assertion
            // fails, so other tests are not affected.
            try
            {
                using (var oForm = new Form())
                {
                    oForm.Controls.Add(oControl);
                    // Showing the form creates the window handles that a hand-off to the UI thread
                    // needs.
                    oForm.Show();
                    var lCommands = new List<string>();
                    int iFrames = 0;
                    oControl.DataReceived += (s, e) => lCommands.Add(((DataStreamEventArgs)e).Data);
                    oControl.FrameEnd += (s, e) => iFrames++;
                    System.Func<string, Control> find = sName => oControl.Controls.Find(sName, true)[0];

                    ShowImageTests.Click(oControl, "buttonInit_Click_1");
                    Assert.Equal(new[] { "init RGB 19200" }, lCommands);

                    oControl.WriteData(Chunk(Encoding.ASCII.GetBytes("OV Init OK\n")));
                    ShowImageTests.Click(oControl, "oTimer_Tick");
                    // The test expects Snap and Grab to be enabled only after the acknowledgment
                    // text and a timer tick.
                    Assert.True(find("buttonSnap").Enabled);
                    Assert.True(find("buttonGrab").Enabled);

                    ShowImageTests.Click(oControl, "buttonSnap_Click");
                    Assert.Equal("snap", lCommands[1]);

                    // Top half red, bottom half blue, in RGB565 with the high byte first.
                    byte[] bFrame = new byte[160 * 120 * 2];
                    for (int i = 0; i < bFrame.Length; i += 2)
                    {
                        // The bottom half starts at byte 19200, row 60 of 160-pixel rows. So
                        // 0xF800 puts five red bits at (0,0), giving (255,0,0), and 0x001F puts
                        // five blue bits at (159,119), giving (0,0,255).
                        bool bTop = i < bFrame.Length / 2;
                        bFrame[i] = (byte)(bTop ? 0xF8 : 0x00);
                        bFrame[i + 1] = (byte)(bTop ? 0x00 : 0x1F);
                    }
                    oControl.WriteData(Chunk(Encoding.ASCII.GetBytes("sRt\n")));
                    // The 38400 frame bytes go in four chunks of 9600, and exactly one FrameEnd is
                    // expected.
                    for (int iOffset = 0; iOffset < bFrame.Length; iOffset += 9600)
                    {
                        oControl.WriteData(Chunk(new List<byte>(bFrame).GetRange(iOffset, 9600).ToArray()));
                    }
                    Assert.Equal(1, iFrames);

                    var oPicture = (PictureBox)find("pictureBoxGrab");
                    // The image is set later; DoEvents pumps queued messages so a marshalled
                    // update can run while WaitUntil polls.
                    Assert.True(TestPath.WaitUntil(() => { Application.DoEvents(); return oPicture.Image != null; }));
                    Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ((Bitmap)oPicture.Image).GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), ((Bitmap)oPicture.Image).GetPixel(159, 119).ToArgb());
                    Assert.True(TestPath.WaitUntil(() => { Application.DoEvents(); return find("textBoxCamInfo").Text.StartsWith("Time Acquisition: "); }));

                    var oSettings = (CameraSettings)((PropertyGrid)find("propertyGrid1")).SelectedObject;
                    oSettings.Brightness = "+1";
                    ShowImageTests.Click(oControl, "propertyGrid1_PropertyValueChanged");
                    // One Brightness change appends one register-write command and leaves the two
                    // earlier commands in place.
                    Assert.Equal(new[] { "init RGB 19200", "snap", "ov_w085024" }, lCommands);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                oControl.Close();
            }
        }

        [Fact]
        public void FullResolutionColourFrameIsBuiltWhileTheNextOneStarts()
        {
            var oControl = new OVGrabberUserControl { IsConnected = true };
            try
            {
                using (var oForm = new Form())
                {
                    oForm.Controls.Add(oControl);
                    oForm.Show();
                    int iFrames = 0;
                    oControl.FrameEnd += (s, e) => iFrames++;
                    var oSettings = (CameraSettings)((PropertyGrid)oControl.Controls.Find("propertyGrid1", true)[0]).SelectedObject;
                    // Set before init, so the frame is 640x480, or 614400 bytes.
                    oSettings.X_Resolution = "640";

                    ShowImageTests.Click(oControl, "buttonInit_Click_1");
                    ShowImageTests.Click(oControl, "buttonSnap_Click");
                    oControl.WriteData(Chunk(Encoding.ASCII.GetBytes("sRt\n")));
                    byte[] bWhite = new byte[9600];
                    for (int i = 0; i < bWhite.Length; i++) bWhite[i] = 0xFF;
                    // 614400 / 9600 gives 64 chunks of 0xFF. Each pixel is 0xFFFF, which is white
                    // in RGB565.
                    for (int i = 0; i < 640 * 480 * 2 / 9600; i++)
                    {
                        oControl.WriteData(Chunk(bWhite));
                    }
                    Assert.Equal(1, iFrames);
                    // The next frame's start marker comes while this one is being built.
                    oControl.WriteData(Chunk(Encoding.ASCII.GetBytes("sRt\n")));

                    var oPicture = (PictureBox)oControl.Controls.Find("pictureBoxGrab", true)[0];
                    Assert.True(TestPath.WaitUntil(() => { Application.DoEvents(); return oPicture.Image != null; }));
                    // The bottom-right pixel shows that the whole frame was used, even though the
                    // new marker arrived during the build.
                    Assert.Equal(Color.White.ToArgb(), ((Bitmap)oPicture.Image).GetPixel(639, 479).ToArgb());
                }
            }
            finally
            {
                oControl.Close();
            }
        }
    }
}
