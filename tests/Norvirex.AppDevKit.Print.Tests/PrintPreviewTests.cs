using System.Collections.Generic;
using System.IO;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Norvirex.AppDevKit.Print.Tests
{
    public class PrintPreviewTests
    {
        private static DeviceInfo VirtualPrinter() => new DeviceInfo
        {
            ModelName = "Virtual Printer",
            Category = DeviceCategory.VirtualDevice,
            ConnectionInfo = new DeviceConnectionInfo { Interface = ConnectionType.Virtual },
            SupportedFunctions = new List<SupportFunction> { SupportFunction.Print },
        };

        [Fact]
        public void PreviewOfAPageDrawsTheImageFittedOnThePaper()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "printpreview-" + Path.GetRandomFileName()));
            try
            {
                // a black landscape photo on A4 portrait, fitted: a black band across the middle of white paper
                var photo = Path.Combine(dir.FullName, "photo.jpg");
                using (var img = new Image<Rgba32>(300, 150, new Rgba32(0, 0, 0, 255)))
                {
                    img.SaveAsJpeg(photo);
                }

                var service = PrintService.CreateService(VirtualPrinter(), new PrintCapabilities());
                var ticket = new PrintTicket();
                ticket.PagePaper.SizeType = MediaSize.Iso_A4_210x297mm;
                ticket.PageScale.ScalingType = PrintScalingType.UniformFitToImageableArea;
                ticket.PageInputResolution = new Resolution { XDpi = 150, YDpi = 150 };
                ticket.PageOutputQuality = PrintPageOutputQuality.Document;

                var result = service.CreatePrintPreview(dir, new List<FileInfo> { new FileInfo(photo) }, ticket, 200, 400, out var preview);

                Assert.True(result.State == PrintState.Success, result.ToString());
                Assert.True(preview.PreviewImage.Exists);
                Assert.InRange(preview.WidthPixel, 195, 205);
                Assert.InRange(preview.HeightPixel, 277, 289);
                using (var shown = Image.Load<Rgba32>(preview.PreviewImage.FullName))
                {
                    Assert.Equal(preview.WidthPixel, shown.Width);
                    Assert.True(shown[shown.Width / 2, shown.Height / 2].R < 60, "image drawn in the middle");
                    Assert.True(shown[shown.Width / 2, 20].R > 200, "paper above the image stays white");
                }
            }
            finally
            {
                dir.Delete(true);
            }
        }
    }
}
