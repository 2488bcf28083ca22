/*
 * Runs the example ImageProcessing, attached to ShowImageUserControl, on a 100x80 black picture
 * with two white rectangles at known places. WithSquares builds the folder, shows the control in a
 * form and steps to the picture before the test body runs. The tests then press the convert,
 * threshold and blob buttons through ShowImageTests.Click and read the shown bitmap, the
 * blob-count text box and the blob rectangles.
 */
namespace Obmemex.Tests.Example
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Obmemex.Base;
    using Obmemex.Example;
    using Obmemex.Tests.Base;
    using Xunit;

    public class ImageProcessingTests
    {
        /// <summary>
        /// A folder holding one black picture with two white squares, shown in the control with
        /// the example's processor, as the example hosts it.
        /// </summary>
        private static void WithSquares(Action<ShowImageUserControl, ImageProcessing, string> body)
        {
            string sFolder = TestPath.NewFolder();
            using (var oBitmap = new Bitmap(100, 80))
            {
                using (var g = Graphics.FromImage(oBitmap))
                {
                    g.Clear(Color.Black);
                    g.FillRectangle(Brushes.White, 10, 10, 20, 15);
                    g.FillRectangle(Brushes.White, 60, 40, 30, 25);
                }
                oBitmap.Save(Path.Combine(sFolder, "squares.png"));
            }
            // The processor's settings file is kept in the test folder next to the picture.
            var oProcessing = new ImageProcessing { XMLNameFile = Path.Combine(sFolder, "processing.xml") };
            var oControl = new ShowImageUserControl { PathImage = sFolder, SetProcessingObj = oProcessing };
            using (var oForm = new Form())
            {
                oForm.Controls.Add(oControl);
                oForm.Show();
                // One forward click loads the only picture, so every processing button has an
                // image to work on.
                ShowImageTests.Click(oControl, "buttonFW_Click");
                body(oControl, oProcessing, sFolder);
            }
        }

        private static Bitmap Shown(ShowImageUserControl oControl)
        {
            return (Bitmap)((PictureBox)oControl.Controls.Find("pictureBoxImage", true)[0]).Image;
        }

        [Fact]
        public void GrayThresholdAndTwoBlobsWithTheirBoxes()
        {
            WithSquares((oControl, oProcessing, sFolder) =>
            {
                ((CheckBox)oControl.Controls.Find("checkBoxSave", true)[0]).Checked = true;
                ShowImageTests.Click(oControl, "buttonConvert_Click");
                // After gray conversion, white inside the first square at (15,15) stays 255 and
                // black between the squares at (45,30) stays 0.
                Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), Shown(oControl).GetPixel(15, 15).ToArgb());
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Shown(oControl).GetPixel(45, 30).ToArgb());
                Assert.True(File.Exists(Path.Combine(sFolder, "out_0.bmp")));

                // A threshold of 300 lies above every 8-bit gray level, so even white turns black.
                // It is set back to 128 before blob detection.
                oProcessing.Threshold = 300;
                ShowImageTests.Click(oControl, "buttonThresh_Click");
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Shown(oControl).GetPixel(15, 15).ToArgb());
                oProcessing.Threshold = 128;

                // Two blobs are counted, and Blobs returns their rectangles in the drawn order,
                // each matching its square exactly.
                ShowImageTests.Click(oControl, "buttonBlob_Click");
                Assert.Equal("2", oControl.Controls.Find("textBoxNBlobs", true)[0].Text);
                var lBlobs = oProcessing.Blobs(Shown(oControl));
                Assert.Equal(new Rectangle(10, 10, 20, 15), new Rectangle(lBlobs[0].x, lBlobs[0].y, lBlobs[0].width, lBlobs[0].height));
                Assert.Equal(new Rectangle(60, 40, 30, 25), new Rectangle(lBlobs[1].x, lBlobs[1].y, lBlobs[1].width, lBlobs[1].height));
            });
        }

        [Fact]
        public void RoiLimitsBlobToTheSquareInsideIt()
        {
            WithSquares((oControl, oProcessing, sFolder) =>
            {
                var oPicture = (PictureBox)oControl.Controls.Find("pictureBoxImage", true)[0];
                // Scale factors from image pixels to box pixels, used to place the clicks, because
                // in Normal mode Blob stretches the picture to fill the box.
                float fX = (float)oPicture.Width / 100, fY = (float)oPicture.Height / 80;
                MethodInfo oMouseClick = typeof(ShowImageUserControl).GetMethod("pictureBoxImage_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // In Normal size mode, Blob stretches the picture, and the ROI follows the stretch.
                oControl.SizeMode = ImageProp.Sizemode2.Normal;
                ShowImageTests.Click(oControl, "normalToolStripMenuItem_Click");
                ShowImageTests.Click(oControl, "buttonBlob_Click");

                // After button1, clicks at image points (50,35) and (99,79) set the ROI. Only the
                // second square, spanning x 60 to 90 and y 40 to 65, lies inside it, so one blob
                // is counted.
                ShowImageTests.Click(oControl, "button1_Click");
                oMouseClick.Invoke(oControl, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, (int)(50 * fX), (int)(35 * fY), 0) });
                oMouseClick.Invoke(oControl, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, (int)(99 * fX), (int)(79 * fY), 0) });
                ShowImageTests.Click(oControl, "buttonBlob_Click");

                Assert.Equal("1", oControl.Controls.Find("textBoxNBlobs", true)[0].Text);
            });
        }
    }
}
