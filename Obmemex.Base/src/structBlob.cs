namespace Obmemex.Base
{
    using System.Drawing;
    /// <summary>
    /// One blob found by IProcessing.Blobs: its box, the total number of blobs and the picture
    /// they were found in.
    /// </summary>
    public struct structBlob
    {
        public int count;
        public Bitmap BlobImage;
        public int x;
        public int y;
        public int width;
        public int height;
    }
}
