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
            }
        }
    }
}
