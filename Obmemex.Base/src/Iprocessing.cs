/*
 * Contract for image processing on bitmaps: grayscale, threshold, edge, median and blob steps,
 * plus ROI coordinates, with change notification and XML persistence.
 */
namespace Obmemex.Base
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    public interface IProcessing : INotifyPropertyChanged, Ixml
    {
        Bitmap ColorToGrayscale(Bitmap original);
        Bitmap Thresh(Bitmap image);
        Bitmap EdgeDetections(Bitmap original);
        List<structBlob> Blobs(Bitmap original);
        Bitmap Median(Bitmap original);
        void SetCoordinatesROI(System.Drawing.Point point,int Nroi, float iAddFactorX_temp, float iAddFactorY_temp);
    }
}
