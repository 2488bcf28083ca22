/*
 * Holds image display settings, a size mode and an image path, shown in a property grid under the
 * Image category.
 */
namespace Obmemex.Base
{
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    public class ImageProp
    {
   
        public enum Sizemode2
        {
            Normal = 0,
            Stretch = 1,
        }

        public ImageProp()
        {
            // Stretch is the default, so Normal has to be set explicitly.
            this.SizeMode = ImageProp.Sizemode2.Stretch;
        }

        #region Properties, event, delegate, variable

        [Category("Image"), Browsable(true), DisplayName("SizeMode")]
        public ImageProp.Sizemode2 SizeMode { get; set; }

        [Browsable(true), DisplayName("Path Image"), Category("Image")]
        public string PathImage { get; set; }

        #endregion
    }
}
