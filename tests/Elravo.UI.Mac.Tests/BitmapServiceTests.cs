/*
 * Writes a two-pixel PNG to a temporary file, inverts it with the Mac bitmap service, reads it
 * back and checks the pixels, the file type and the result for a missing file.
 */
using System;
using System.IO;
using CoreGraphics;
using Foundation;
using ImageIO;
using Elravo.UI.Mac.Services;
using Xunit;

namespace Elravo.UI.Mac.Tests
{
    /// <summary>
    /// The Mac app's IBitmapService inverts a scanned page in place when the scan asks for black and white reversed
    /// (ScanResultViewModel, ScanSettingViewModel); the image is read and written through ImageIO.
    /// </summary>
    public class BitmapServiceTests
    {
        [Fact]
        public void InvertBlackAndWhite_FlipsTheColoursKeepsAlphaAndFormat_AndFailsOnAMissingFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            try
            {
                // Two non-premultiplied RGBA pixels: opaque black, then white at alpha 128; after
                // inverting they become opaque white and black at alpha 128.
                byte[] pixels = { 0, 0, 0, 255, 255, 255, 255, 128 };
                // Width 2, height 1, 8 bits per component, 32 per pixel and 8 bytes per row; alpha
                // last in big-endian order keeps the bytes in the order written.
                using (var image = new CGImage(2, 1, 8, 32, 8, CGColorSpace.CreateSrgb(), CGBitmapFlags.Last | CGBitmapFlags.ByteOrder32Big,
                    new CGDataProvider(pixels, 0, pixels.Length), null, false, CGColorRenderingIntent.Default))
                {
                    var destination = CGImageDestination.Create(NSUrl.FromFilename(path), "public.png", 1);
                    destination.AddImage(image, (NSDictionary)null);
                    Assert.True(destination.Close());
                }

                var service = new BitmapService();
                Assert.True(service.InvertBlackAndWhite(path));

                using (var source = CGImageSource.FromUrl(NSUrl.FromFilename(path)))
                {
                    Assert.Equal("public.png", source.TypeIdentifier);
                    // Only the colour bytes flip and each alpha stays; the type identifier shows
                    // the file was written back as PNG.
                    Assert.Equal(new byte[] { 255, 255, 255, 255, 0, 0, 0, 128 }, source.CreateImage(0, null).DataProvider.CopyData().ToArray());
                }
                // A path that does not exist gives false rather than an exception.
                Assert.False(service.InvertBlackAndWhite(path + ".missing"));
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                File.Delete(path);
            }
        }
    }
}
