/*
 * The camera values are strings, so the grid accepts any text and each Description only lists the
 * expected values. The constructor sets RGB565 at width 160 with brightness and contrast 0, and
 * the bool options start false.
 */
namespace Obmemex.MBED.OVImage
{
    using System.ComponentModel;
    /// <summary>
    /// Camera settings shown in the grabber's property grid.
    /// </summary>
    public class CameraSettings
    {
        public CameraSettings()
        {
            Format = "RGB565";
            X_Resolution = "160";
            Brightness = "0";
            Contrast = "0";
        }

        [Category("Camera Init"), Description("Black_White, RGB565, YUVtoRGB or RAW_Bayer")]
        public string Format { get; set; }

        [Category("Camera Init"), Description("160, 320 or 640")]
        public string X_Resolution { get; set; }

        [Category("Camera Settings"), Description("-2, -1, 0, +1 or +2")]
        public string Brightness { get; set; }

        [Category("Camera Settings"), Description("-2, -1, 0, +1 or +2")]
        public string Contrast { get; set; }

        /// <summary>
        /// One switch for all three automatic controls; it is off by default.
        /// </summary>
        [Category("Camera Settings"), Description("Automatic exposure, white balance and gain")]
        public bool AEC_AWB_AGC { get; set; }

        [Category("Camera Settings")]
        public bool flipped { get; set; }

        [Category("Camera Settings")]
        public bool Mirrored { get; set; }

        [Category("Save Image"), Description("Save every picture")]
        public bool bImageSave { get; set; }

        /// <summary>
        /// The folder editor gives this field a browse button in the grid, which fills it with the
        /// chosen folder's path.
        /// </summary>
        [Category("Save Image"), Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string sPathImageSave { get; set; }

        [Category("Save Image")]
        public string sNameImageSave { get; set; }
    }
}
