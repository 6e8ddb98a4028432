/*
 * Supplies the preferred print preview size, which is always the fixed 1600 by 2400 pixel value
 * stored in a read-only field.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services
{
    public class ImageProcessingInformationService : IImageProcessingInformationService
    {
        readonly PixelSize PrintPreviewSize = new PixelSize(1600, 2400);

        public PixelSize GetDesirablePrintPreviewSize()
        {
            return PrintPreviewSize;
        }
    }
}
