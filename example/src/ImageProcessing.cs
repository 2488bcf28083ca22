/*
 * Every operation first turns the bitmap into an int[x, y] array of gray levels with GrayLevels,
 * works on that array, and turns the result into a new bitmap with FromGray, so the input bitmap
 * is only read. Thresh and Blobs share the threshold. Blobs also reads the ROI corners that
 * SetCoordinatesROI stores, so a corner set from a click changes the next blob search.
 */
namespace Obmemex.Example
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Obmemex.Base;
    using Obmemex.Base.XML;

    /// <summary>
    /// The image processor this host hands to ShowImageUserControl: grayscale, threshold, edges,
    /// 3x3 median and blobs, with plain pixel loops. Its settings are kept in XMLNameFile.
    /// </summary>
    public class ImageProcessing : IProcessing
    {
        /// <summary>
        /// Gray levels at or above this value become white: with 128, a gray of 128 is white and
        /// 127 is black.
        /// </summary>
        private int iThreshold = 128;
        /// <summary>
        /// Two corners in picture pixels, in either order; bROISet tells which of them has been
        /// given.
        /// </summary>
        private readonly Point[] aROI = new Point[2];
        private readonly bool[] bROISet = new bool[2];

        public event PropertyChangedEventHandler PropertyChanged;

        [Category("Processing"), Description("Gray level from which a pixel is white (0-255)")]
        public int Threshold
        {
            get { return iThreshold; }
            set
            {
                iThreshold = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Threshold"));
            }
        }

        [Category("Setup XML"), Description("Name XML File")]
        public string XMLNameFile { get; set; }

        public void XmlSerialize()
        {
            XmlDumper.XmlConfigSerialize(XMLNameFile, this);
        }

        public void XmlDeserialize()
        {
            var oLoaded = (ImageProcessing)XmlDumper.XmlConfigDeserialize(XMLNameFile, typeof(ImageProcessing));
            // Only the threshold is copied, and it goes through the setter so listeners hear of
            // it. A null result keeps the current value.
            if (oLoaded != null) Threshold = oLoaded.Threshold;
        }

        private static int Gray(Color oColor)
        {
            // The weights sum to 1 and the added 0.5 rounds to nearest, so results stay in 0 to
            // 255. Pure red gives 76.245 + 0.5, which truncates to 76.
            return (int)(0.299 * oColor.R + 0.587 * oColor.G + 0.114 * oColor.B + 0.5);
        }

        private static Bitmap FromGray(int[,] aGray)
        {
            // The array's first index is x and its second is y. Each value must lie in 0 to 255,
            // since Color.FromArgb throws outside that range, and every caller here keeps that.
            var oResult = new Bitmap(aGray.GetLength(0), aGray.GetLength(1));
            for (int x = 0; x < oResult.Width; x++)
                for (int y = 0; y < oResult.Height; y++)
                    oResult.SetPixel(x, y, Color.FromArgb(aGray[x, y], aGray[x, y], aGray[x, y]));
            return oResult;
        }

        private static int[,] GrayLevels(Bitmap oImage)
        {
            var aGray = new int[oImage.Width, oImage.Height];
            for (int x = 0; x < oImage.Width; x++)
                for (int y = 0; y < oImage.Height; y++)
                    aGray[x, y] = Gray(oImage.GetPixel(x, y));
            return aGray;
        }

        public Bitmap ColorToGrayscale(Bitmap original)
        {
            return FromGray(GrayLevels(original));
        }

        private int[,] ThreshLevels(Bitmap image)
        {
            int[,] aGray = GrayLevels(image);
            for (int x = 0; x < aGray.GetLength(0); x++)
                for (int y = 0; y < aGray.GetLength(1); y++)
                    aGray[x, y] = aGray[x, y] >= iThreshold ? 255 : 0;
            return aGray;
        }

        public Bitmap Thresh(Bitmap image)
        {
            return FromGray(ThreshLevels(image));
        }

        /// <summary>
        /// Sobel gradient magnitude, clipped to 255; the border stays black.
        /// </summary>
        public Bitmap EdgeDetections(Bitmap original)
        {
            int[,] aGray = GrayLevels(original);
            int iWidth = aGray.GetLength(0), iHeight = aGray.GetLength(1);
            var aEdge = new int[iWidth, iHeight];
            // Starting at 1 and stopping one short keeps the 3x3 window inside the picture. The
            // untouched ring stays 0, and a picture under 3 pixels wide or high comes out all
            // black.
            for (int x = 1; x < iWidth - 1; x++)
            {
                for (int y = 1; y < iHeight - 1; y++)
                {
                    // gx is the right column minus the left and gy is the lower row minus the
                    // upper, each weighted 1, 2, 1. A step from 0 on the left to 255 on the right
                    // gives gx 1020 and gy 0, which is clipped to 255.
                    int gx = aGray[x + 1, y - 1] + 2 * aGray[x + 1, y] + aGray[x + 1, y + 1] - aGray[x - 1, y - 1] - 2 * aGray[x - 1, y] - aGray[x - 1, y + 1];
                    int gy = aGray[x - 1, y + 1] + 2 * aGray[x, y + 1] + aGray[x + 1, y + 1] - aGray[x - 1, y - 1] - 2 * aGray[x, y - 1] - aGray[x + 1, y - 1];
                    aEdge[x, y] = Math.Min(255, (int)Math.Sqrt(gx * gx + gy * gy));
                }
            }
            return FromGray(aEdge);
        }

        /// <summary>
        /// Median of each pixel's 3x3 neighbourhood, on the gray levels; the border is kept.
        /// </summary>
        public Bitmap Median(Bitmap original)
        {
            int[,] aGray = GrayLevels(original);
            int iWidth = aGray.GetLength(0), iHeight = aGray.GetLength(1);
            // Reading from aGray and writing to a clone keeps filtered values out of later windows
            // and leaves border pixels at their gray level.
            var aMedian = (int[,])aGray.Clone();
            var aWindow = new int[9];
            for (int x = 1; x < iWidth - 1; x++)
            {
                for (int y = 1; y < iHeight - 1; y++)
                {
                    int n = 0;
                    for (int dx = -1; dx <= 1; dx++)
                        for (int dy = -1; dy <= 1; dy++)
                            aWindow[n++] = aGray[x + dx, y + dy];
                    // After sorting, index 4 is the middle of the nine values. Eight 10s and one
                    // 250 give 10, so a single bright speck vanishes.
                    Array.Sort(aWindow);
                    aMedian[x, y] = aWindow[4];
                }
            }
            return FromGray(aMedian);
        }

        /// <summary>
        /// The 4-connected white regions of the thresholded picture, inside the ROI once both of
        /// its corners are set. Every blob carries the total count and the thresholded picture.
        /// </summary>
        public List<structBlob> Blobs(Bitmap original)
        {
            int[,] aThresh = ThreshLevels(original);
            Bitmap oThresh = FromGray(aThresh);
            Rectangle oArea = new Rectangle(0, 0, oThresh.Width, oThresh.Height);
            // Corner 1 is cleared whenever corner 0 is set, so a half-given ROI means the whole
            // picture is searched.
            if (bROISet[0] && bROISet[1])
            {
                // Min, max and the +1 include both corner pixels whatever their order: corners
                // (50, 40) and (10, 20) give a 41 by 21 area from (10, 20). Intersect clips it to
                // the picture, and an ROI wholly outside leaves an empty area and no blobs.
                oArea.Intersect(Rectangle.FromLTRB(Math.Min(aROI[0].X, aROI[1].X), Math.Min(aROI[0].Y, aROI[1].Y), Math.Max(aROI[0].X, aROI[1].X) + 1, Math.Max(aROI[0].Y, aROI[1].Y) + 1));
            }

            var lBlobs = new List<structBlob>();
            var bSeen = new bool[oThresh.Width, oThresh.Height];
            var oQueue = new Queue<Point>();
            for (int x = oArea.Left; x < oArea.Right; x++)
            {
                for (int y = oArea.Top; y < oArea.Bottom; y++)
                {
                    if (bSeen[x, y] || aThresh[x, y] == 0) continue;
                    int iLeft = x, iTop = y, iRight = x, iBottom = y;
                    bSeen[x, y] = true;
                    // This is a breadth-first fill. Marking a pixel when it is queued, not when it
                    // is taken out, keeps it from entering the queue twice.
                    oQueue.Enqueue(new Point(x, y));
                    while (oQueue.Count > 0)
                    {
                        Point p = oQueue.Dequeue();
                        iLeft = Math.Min(iLeft, p.X); iRight = Math.Max(iRight, p.X);
                        iTop = Math.Min(iTop, p.Y); iBottom = Math.Max(iBottom, p.Y);
                        foreach (Point q in new[] { new Point(p.X + 1, p.Y), new Point(p.X - 1, p.Y), new Point(p.X, p.Y + 1), new Point(p.X, p.Y - 1) })
                        {
                            // Contains checks against an area inside the picture and the ROI, so a
                            // region crossing the ROI border is cut there and neighbours off the
                            // picture are never indexed.
                            if (oArea.Contains(q) && !bSeen[q.X, q.Y] && aThresh[q.X, q.Y] != 0)
                            {
                                bSeen[q.X, q.Y] = true;
                                oQueue.Enqueue(q);
                            }
                        }
                    }
                    // Bounds are inclusive, so a single white pixel gives a 1 by 1 box. Every blob
                    // refers to the same thresholded bitmap.
                    lBlobs.Add(new structBlob { BlobImage = oThresh, x = iLeft, y = iTop, width = iRight - iLeft + 1, height = iBottom - iTop + 1 });
                }
            }
            // The total is known only after the scan, and structBlob is a struct, so each element
            // is copied, changed and written back. Three blobs give count 3 in each; no white
            // pixel gives an empty list.
            for (int i = 0; i < lBlobs.Count; i++)
            {
                structBlob oBlob = lBlobs[i];
                oBlob.count = lBlobs.Count;
                lBlobs[i] = oBlob;
            }
            return lBlobs;
        }

        /// <summary>
        /// Corner Nroi (0 or 1) of the ROI, given in picture box pixels with the box-to-picture
        /// factors. Setting corner 0 starts a new ROI.
        /// </summary>
        public void SetCoordinatesROI(Point point, int Nroi, float iAddFactorX_temp, float iAddFactorY_temp)
        {
            // Dividing by the factors maps box pixels to picture pixels, truncating: (200, 150)
            // with factors 2 and 1.5 becomes (100, 100). An Nroi other than 0 or 1 throws at the
            // array index.
            aROI[Nroi] = new Point((int)(point.X / iAddFactorX_temp), (int)(point.Y / iAddFactorY_temp));
            bROISet[Nroi] = true;
            if (Nroi == 0) bROISet[1] = false;
        }
    }
}
