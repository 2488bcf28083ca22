namespace Obmemex.MBED.OVImage
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Builds the picture of a frame from the camera's bytes.
    /// </summary>
    public static class BMP
    {
        /// <summary>
        /// format 8: one byte of gray per pixel; 16: RGB565, two bytes per pixel, high byte
        /// first; 24: YUV 4:2:2 (Y0 U Y1 V), two bytes per pixel. The picture is saved as BMP
        /// when EnableSaveFile is set.
        /// </summary>
        public static Bitmap BuildBitmap(OVCameraStruct oCam)
        {
            Bitmap oBitmap = new Bitmap(oCam.width, oCam.height, PixelFormat.Format24bppRgb);
            BitmapData oData = oBitmap.LockBits(new Rectangle(0, 0, oCam.width, oCam.height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] bRow = new byte[oData.Stride];
            for (int y = 0; y < oCam.height; y++)
            {
                for (int x = 0; x < oCam.width; x++)
                {
                    int iPixel = y * oCam.width + x;
                    int r, g, b;
                    if (oCam.format == 8)
                    {
                        r = g = b = oCam.data[iPixel];
                    }
                    else if (oCam.format == 16)
                    {
                        int v = (oCam.data[2 * iPixel] << 8) | oCam.data[2 * iPixel + 1];
                        r = ((v >> 11) & 0x1F) * 255 / 31;
                        g = ((v >> 5) & 0x3F) * 255 / 63;
                        b = (v & 0x1F) * 255 / 31;
                    }
                    else
                    {
                        // Each 4-byte group Y0 U Y1 V gives two pixels that share U and V.
                        int iGroup = (iPixel / 2) * 4;
                        int Y = oCam.data[iGroup + (iPixel % 2) * 2];
                        int U = oCam.data[iGroup + 1] - 128;
                        int V = oCam.data[iGroup + 3] - 128;
                        r = Clamp(Y + 1.402 * V);
                        g = Clamp(Y - 0.344 * U - 0.714 * V);
                        b = Clamp(Y + 1.772 * U);
                    }
                    bRow[3 * x] = (byte)b;
                    bRow[3 * x + 1] = (byte)g;
                    bRow[3 * x + 2] = (byte)r;
                }
                Marshal.Copy(bRow, 0, oData.Scan0 + y * oData.Stride, oData.Stride);
            }
            oBitmap.UnlockBits(oData);

            if (oCam.EnableSaveFile)
            {
                oBitmap.Save(Path.Combine(oCam.pathFile, oCam.nameFile), ImageFormat.Bmp);
            }
            return oBitmap;
        }

        private static int Clamp(double dValue)
        {
            return (int)Math.Max(0, Math.Min(255, Math.Round(dValue)));
        }
    }
}
