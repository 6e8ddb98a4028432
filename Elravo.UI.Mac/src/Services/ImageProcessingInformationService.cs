/*
 * Gives a fixed 1600 × 2400 pixel size as the preferred print preview size, returning the same
 * instance on every call.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services;

public class ImageProcessingInformationService : IImageProcessingInformationService
{
    private readonly PixelSize PrintPreviewSize = new PixelSize(1600, 2400);

    public PixelSize GetDesirablePrintPreviewSize()
    {
        return PrintPreviewSize;
    }
}
