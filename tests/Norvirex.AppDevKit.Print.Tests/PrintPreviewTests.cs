/*
 * Drives the print service's preview path against a virtual printer. Each test writes JPEG pages
 * into a temporary folder, builds a PrintJob on that folder with an A4 ticket, and awaits
 * StartCreatePrintPreview with a Previews callback. The callback records the page total and one
 * state and image pair per drawn sheet. The asserts then check the order of states, the page
 * indexes and the pixels of the saved preview, and finally deletes the folder.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Norvirex.AppDevKit.Print.Tests
{
    public class PrintPreviewTests
    {
        /// <summary>
        /// A device description with a virtual connection and Print as its one supported function;
        /// each call returns a new instance.
        /// </summary>
        private static DeviceInfo VirtualPrinter() => new DeviceInfo
        {
            ModelName = "Virtual Printer",
            Category = DeviceCategory.VirtualDevice,
            ConnectionInfo = new DeviceConnectionInfo { Interface = ConnectionType.Virtual },
            SupportedFunctions = new List<SupportFunction> { SupportFunction.Print },
        };

        private class Previews : PrintPreviewCallback
        {
            /// <summary>
            /// Filled in the order the service reports sheets. A ConcurrentQueue lets the callback
            /// enqueue from any thread without a lock, and the asserts read it only after the
            /// preview task has finished.
            /// </summary>
            public readonly ConcurrentQueue<(PrintState State, PrintPreviewImage Image)> Sheets = new ConcurrentQueue<(PrintState, PrintPreviewImage)>();
            public int TotalPages;

            public void PrintTotalPagesCallback(PrintServiceResult result, int pageCount) => TotalPages = pageCount;

            public void PrintPreviewCallback(PrintServiceResult result, PrintPreviewImage preview) => Sheets.Enqueue((result.State, preview));
        }

        [Fact]
        public async Task PreviewDrawsEachPageFittedOnThePaper()
        {
            // A random name under the temp folder keeps runs from sharing files.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "printpreview-" + Path.GetRandomFileName()));
            try
            {
                // landscape photos on A4 portrait, fitted: a band across the middle of white paper, black on page 1, red on page 2
                var pages = new List<FileInfo>();
                foreach (var (name, color) in new[] { ("black.jpg", new Rgba32(0, 0, 0, 255)), ("red.jpg", new Rgba32(255, 0, 0, 255)) })
                {
                    var path = Path.Combine(dir.FullName, name);
                    // At 300 by 150 the photo is twice as wide as it is tall, so on portrait A4
                    // the fitted photo spans the width and leaves white paper above and below it.
                    using (var img = new Image<Rgba32>(300, 150, color))
                    {
                        img.SaveAsJpeg(path);
                    }

                    pages.Add(new FileInfo(path));
                }

                var service = PrintService.CreateService(VirtualPrinter(), new PrintCapabilities());
                var job = new PrintJob(dir);
                job.DefaultTicket.PagePaper.SizeType = MediaSize.Iso_A4_210x297mm;
                // Uniform fit scales the photo by one factor in both directions to the imageable
                // area, which leaves the white paper the pixel checks expect.
                job.DefaultTicket.PageScale.ScalingType = PrintScalingType.UniformFitToImageableArea;
                // At 150 dpi the 300-pixel photo measures 2 inches across before it is fitted.
                job.DefaultTicket.PageInputResolution = new Resolution { XDpi = 150, YDpi = 150 };
                job.DefaultTicket.PageOutputQuality = PrintPageOutputQuality.Document;
                job.Documents.Add(new PrintDocument { Document = pages });
                var previews = new Previews();

                // The 60-second bound makes a hung preview fail the test instead of blocking the
                // run.
                await service.StartCreatePrintPreview(job, 200, 400, previews).WaitAsync(System.TimeSpan.FromSeconds(60));

                Assert.Equal(2, previews.TotalPages);
                var sheets = previews.Sheets.ToList();
                // With two pages, the first sheet is reported as still in processing and the last
                // as Success.
                Assert.Equal(new[] { PrintState.InProcessing, PrintState.Success }, sheets.Select(s => s.State));
                // Page indexes are counted from 1.
                Assert.Equal(new[] { 1, 2 }, sheets.Select(s => s.Image.PageIndex));
                var second = sheets[1].Image;
                // Each sheet lists the photos drawn on it, and sheet 2 must carry only the red
                // one.
                Assert.Equal(pages[1].FullName, Assert.Single(second.SourceImages).FullName);
                // Fitted to a 200-pixel width, A4 is 200 × 297 / 210 ≈ 283 pixels high, and the
                // ranges allow a few pixels of rounding either way.
                Assert.InRange(second.WidthPixel, 195, 205);
                Assert.InRange(second.HeightPixel, 277, 289);
                using (var shown = Image.Load<Rgba32>(second.PreviewImage.FullName))
                {
                    // JPEG compression shifts colours, so the checks use thresholds: the centre
                    // must be strongly red and low in green.
                    var middle = shown[shown.Width / 2, shown.Height / 2];
                    Assert.True(middle.R > 200 && middle.G < 60, "second photo drawn in the middle");
                    // Both photos are low in green, so green above 200 twenty pixels from the top
                    // can only be white paper.
                    Assert.True(shown[shown.Width / 2, 20].G > 200, "paper above the photo stays white");
                }
            }
            finally
            {
                // Removes the folder and everything in it even when an assert failed.
                dir.Delete(true);
            }
        }

        [Fact]
        public async Task DuplexPreviewOfOneSheetEndsWithSuccess()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "printpreview-" + Path.GetRandomFileName()));
            try
            {
                var path = Path.Combine(dir.FullName, "page.jpg");
                using (var img = new Image<Rgba32>(150, 150, new Rgba32(0, 0, 0, 255)))
                {
                    img.SaveAsJpeg(path);
                }

                // Long-edge duplex with a single page must still give one page and exactly one
                // sheet, reported as Success, with no extra back side reported.
                var job = new PrintJob(dir) { PrintDuplex = Duplex.LongEdge };
                job.DefaultTicket.PagePaper.SizeType = MediaSize.Iso_A4_210x297mm;
                job.DefaultTicket.PageInputResolution = new Resolution { XDpi = 150, YDpi = 150 };
                job.Documents.Add(new PrintDocument { Document = new List<FileInfo> { new FileInfo(path) } });
                var previews = new Previews();

                await PrintService.CreateService(VirtualPrinter(), new PrintCapabilities()).StartCreatePrintPreview(job, 200, 400, previews).WaitAsync(System.TimeSpan.FromSeconds(60));

                Assert.Equal(1, previews.TotalPages);
                Assert.Equal(PrintState.Success, Assert.Single(previews.Sheets).State);
            }
            finally
            {
                dir.Delete(true);
            }
        }
    }
}
