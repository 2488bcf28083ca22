/*
 * Passes small OVCameraStruct frames, two pixels wide and one high, to BMP.BuildBitmap and checks
 * the resulting pixels for format 8 (gray), format 16 (RGB565, high byte first) and format 24 (YUV
 * pairs). One more test checks that the bitmap is saved to a file when EnableSaveFile is set.
 */
namespace Obmemex.Tests.MBED
{
    using System.Drawing;
    using System.IO;
    using Obmemex.MBED.OVImage;
    using Xunit;

    public class BMPTests
    {
        /// <summary>
        /// bData holds two pixels in the byte layout of iFormat: 2 bytes for format 8, and 4 bytes
        /// for formats 16 and 24.
        /// </summary>
        private static Color[] Pixels(int iFormat, params byte[] bData)
        {
            var oCam = new OVCameraStruct { format = iFormat, width = 2, height = 1, data = bData };
            Bitmap oBitmap = BMP.BuildBitmap(oCam);
            return new[] { oBitmap.GetPixel(0, 0), oBitmap.GetPixel(1, 0) };
        }

        [Fact]
        public void GrayBytesBecomeGrayPixels()
        {
            Color[] aPixels = Pixels(8, 10, 200);
            Assert.Equal(Color.FromArgb(10, 10, 10).ToArgb(), aPixels[0].ToArgb());
            Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), aPixels[1].ToArgb());
        }

        [Fact]
        public void Rgb565TakesTheHighByteFirst()
        {
            // 0x07E0 is full green, 0xF81F is red with blue.
            Color[] aPixels = Pixels(16, 0x07, 0xE0, 0xF8, 0x1F);
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), aPixels[0].ToArgb());
            Assert.Equal(Color.FromArgb(255, 0, 255).ToArgb(), aPixels[1].ToArgb());
        }

        [Fact]
        public void YuvPairsShareTheirColour()
        {
            // Y0=100 U=128 Y1=50 V=228: both pixels get V-128 = 100 of red.
            Color[] aPixels = Pixels(24, 100, 128, 50, 228);
            // Red is Y + 140 for both pixels (240 and 190), and blue stays equal to Y because U -
            // 128 is 0. Green drops to 29 for Y0 = 100 and clamps at 0 for Y1 = 50.
            Assert.Equal(Color.FromArgb(240, 29, 100).ToArgb(), aPixels[0].ToArgb());
            Assert.Equal(Color.FromArgb(190, 0, 50).ToArgb(), aPixels[1].ToArgb());
        }

        [Fact]
        public void SavesTheBitmapWhenAsked()
        {
            string sFolder = Obmemex.Tests.TestPath.NewFolder();
            // The bitmap is written into pathFile under nameFile. Byte 2 of the data is pixel 1,
            // which reads back as gray 2.
            var oCam = new OVCameraStruct { format = 8, width = 2, height = 1, data = new byte[] { 1, 2 }, EnableSaveFile = true, pathFile = sFolder, nameFile = "frame.bmp" };
            BMP.BuildBitmap(oCam);
            using (var oSaved = new Bitmap(Path.Combine(sFolder, "frame.bmp")))
            {
                // The loaded Bitmap keeps its file open until it is disposed, so it is read inside
                // a using block.
                Assert.Equal(Color.FromArgb(2, 2, 2).ToArgb(), oSaved.GetPixel(1, 0).ToArgb());
            }
        }
    }
}
