/*
 * Reports the desired print preview size as a fixed 1600 by 2400 pixel value held in one readonly
 * field.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Services
{
    public class ImageProcessingInformationService : IImageProcessingInformationService
    {
        public PixelSize GetDesirablePrintPreviewSize()
        {
            return PrintPreviewSize;
        }
        private readonly PixelSize PrintPreviewSize = 
            new PixelSize(1600, 2400);
    }
}
