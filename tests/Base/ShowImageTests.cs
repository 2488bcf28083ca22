/*
 * Drives ShowImageUserControl inside a shown Form by invoking its private event handlers through
 * reflection, then reads the PictureBox named pictureBoxImage. One test saves three single-colour
 * PNGs and checks forward and backward stepping, wraparound, and replacing the list with
 * ListFolder. The other checks that Normal size mode paints the image unscaled and that a mouse
 * drag pans it. Pixel colours show which image, or which part of it, is on screen.
 */
namespace Obmemex.Tests.Base
{
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Obmemex.Base;
    using Xunit;

    public class ShowImageTests
    {
        /// <summary>
        /// Invokes a private handler by name with null sender and args, and is also used by other
        /// test classes; a wrong name makes GetMethod return null and throws
        /// NullReferenceException.
        /// </summary>
        internal static void Click(Control oControl, string sHandler)
        {
            oControl.GetType().GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { null, null });
        }

        [Fact]
        public void StepsThroughTheFolderAndWrapsAround()
        {
            string sFolder = TestPath.NewFolder();
            Color[] aColors = { Color.Red, Color.Lime, Color.Blue };
            for (int i = 0; i < aColors.Length; i++)
            {
                using (var oBitmap = new Bitmap(8, 8))
                {
                    using (var g = Graphics.FromImage(oBitmap)) g.Clear(aColors[i]);
                    oBitmap.Save(Path.Combine(sFolder, "pic" + i + ".png"));
                }
            }
            // The control lists the folder in the order the file system gives.
            var lOrder = Directory.EnumerateFiles(sFolder).Select(s => new Bitmap(s).GetPixel(0, 0).ToArgb()).ToList();

            var oControl = new ShowImageUserControl { PathImage = sFolder };
            using (var oForm = new Form())
            {
                oForm.Controls.Add(oControl);
                oForm.Show();
                var oPicture = (PictureBox)oControl.Controls.Find("pictureBoxImage", true)[0];
                System.Func<int> shown = () => ((Bitmap)oPicture.Image).GetPixel(0, 0).ToArgb();

                // The first forward click shows file 0. From file 2, a forward click wraps to 0,
                // and from 0 a backward click wraps to 2.
                Click(oControl, "buttonFW_Click");
                Assert.Equal(lOrder[0], shown());
                Click(oControl, "buttonFW_Click");
                Click(oControl, "buttonFW_Click");
                Assert.Equal(lOrder[2], shown());
                Click(oControl, "buttonFW_Click");
                Assert.Equal(lOrder[0], shown());
                Click(oControl, "buttonBW_Click");
                Assert.Equal(lOrder[2], shown());
                Click(oControl, "buttonBW_Click");
                Assert.Equal(lOrder[1], shown());

                // A shorter list starts again from its own files.
                Click(oControl, "buttonFW_Click");
                // The forward click moved the index from 1 to 2. After ListFolder swaps in a
                // one-file list, the backward click lands on that file, lOrder[0], instead of
                // reaching past the shorter list.
                var lOne = Directory.EnumerateFiles(sFolder).Take(1).ToList();
                oControl.ListFolder(lOne);
                Click(oControl, "buttonBW_Click");
                Assert.Equal(lOrder[0], shown());
            }
        }

        /// <summary>
        /// Works like Click but passes a left-button MouseEventArgs at x = iX, y = 0.
        /// </summary>
        private static void Mouse(Control oControl, string sHandler, int iX)
        {
            oControl.GetType().GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, iX, 0, 0) });
        }

        [Fact]
        public void NormalModeShowsAndPansTheImageOneToOne()
        {
            string sFolder = TestPath.NewFolder();
            // Normal mode is set on the property here and is applied again by the menu handler
            // once an image is loaded.
            var oControl = new ShowImageUserControl { PathImage = sFolder, SizeMode = ImageProp.Sizemode2.Normal };
            using (var oForm = new Form())
            {
                oForm.Controls.Add(oControl);
                oForm.Show();
                var oPicture = (PictureBox)oControl.Controls.Find("pictureBoxImage", true)[0];
                int iWidth = oPicture.Width;
                // Dragging before any image is shown moves nothing.
                Mouse(oControl, "pictureBoxImage_MouseDown", 20);
                Mouse(oControl, "pictureBoxImage_MouseMove", 10);
                Mouse(oControl, "pictureBoxImage_MouseUp", 10);

                // Red up to ten pixels before the box's right edge, blue from there on.
                using (var oBitmap = new Bitmap(iWidth + 50, oPicture.Height))
                {
                    using (var g = Graphics.FromImage(oBitmap))
                    {
                        g.Clear(Color.Red);
                        // Blue starts at x = iWidth - 10 and runs 60 pixels to the bitmap's end at
                        // iWidth + 50. Painted one to one, screen x = iWidth - 20 is red and x =
                        // iWidth - 5 is blue; any scaling would move that edge.
                        g.FillRectangle(Brushes.Blue, iWidth - 10, 0, 60, oPicture.Height);
                    }
                    oBitmap.Save(Path.Combine(sFolder, "wide.png"));
                }
                oControl.ListFolder(Directory.EnumerateFiles(sFolder).ToList());
                Click(oControl, "buttonFW_Click");
                Click(oControl, "normalToolStripMenuItem_Click");
                // Calls the Paint handler against an offscreen bitmap the size of the box and
                // reads row 1 at column iX.
                System.Func<int, int> painted = iX =>
                {
                    using (var oScreen = new Bitmap(oPicture.Width, oPicture.Height))
                    {
                        using (var g = Graphics.FromImage(oScreen))
                        {
                            oControl.GetType().GetMethod("pictureBoxImage_Paint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { null, new PaintEventArgs(g, oPicture.ClientRectangle) });
                        }
                        return oScreen.GetPixel(iX, 1).ToArgb();
                    }
                };
                Assert.Equal(Color.Red.ToArgb(), painted(iWidth - 20));
                Assert.Equal(Color.Blue.ToArgb(), painted(iWidth - 5));

                // Dragging from x = 30 to x = 15 pans the image 15 pixels left, so screen x =
                // iWidth - 20 now shows image x = iWidth - 5, which is blue.
                Mouse(oControl, "pictureBoxImage_MouseDown", 30);
                Mouse(oControl, "pictureBoxImage_MouseMove", 15);
                Assert.Equal(Color.Blue.ToArgb(), painted(iWidth - 20));
            }
        }
    }
}
