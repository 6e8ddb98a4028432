/*
 * Checks the scanning kit's paths that run without hardware: a virtual device's capabilities,
 * resizing a page to letter or legal size, and ending the network scan's internal page worker
 * before its task has started. The last test reaches the internal worker type through reflection.
 * It uses a scheduler that holds queued tasks, so Terminate meets a worker whose task has not
 * begun.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Norvirex.AppDevKit.Scan.Tests
{
    /// <summary>
    /// The kit's paths that need no device.
    /// </summary>
    public class ScanServiceTests
    {
        [Fact]
        public void AVirtualDevicesServiceReportsTheCapabilitiesItWasCreatedWith()
        {
            var given = new ScanCapabilities();
            // A service made for a virtual device must hand back the very capabilities object it
            // was given; Assert.Same fails on an equal copy.
            var service = ScanService.CreateBasicScanService(new DeviceInfo { UniqueID = "virtual", Category = DeviceCategory.VirtualDevice }, given);

            Assert.Equal(ScanState.Success, service.GetScanCapabilities(out var capabilities).State);
            Assert.Same(given, capabilities);
        }

        [Fact]
        public void ALandscapeLegalPageKeepsItsLegalLength()
        {
            var png = new MemoryStream();
            // 1400 by 850 pixels is 14 by 8.5 inches at 100 dpi, a legal page lying on its side,
            // so the resize must report success and leave both sides unchanged. ImageSharp writes
            // the image as PNG so that Aspose.Imaging can load a real file.
            new Image<Rgba32>(1400, 850).SaveAsPng(png);
            png.Position = 0;
            var page = Aspose.Imaging.Image.Load(png);

            Assert.True(page.ResizeToLetterOrLegal(100));
            Assert.Equal(1400, page.Width);
            Assert.Equal(850, page.Height);
        }

        /// <summary>Holds the tasks queued to it until a wait on one of them lets it run.</summary>
        private class HoldingScheduler : TaskScheduler
        {
            protected override void QueueTask(Task task)
            {
            }

            /// <summary>
            /// RunSynchronously calls this with taskWasPreviouslyQueued false, so the wrapper task
            /// runs at once. A wait on a held task arrives here with true. The task is then run on
            /// the thread pool, and returning false tells the waiter to keep blocking until it
            /// finishes.
            /// </summary>
            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
            {
                if (!taskWasPreviouslyQueued)
                {
                    return TryExecuteTask(task);
                }
                ThreadPool.QueueUserWorkItem(_ => TryExecuteTask(task));
                return false;
            }

            protected override IEnumerable<Task> GetScheduledTasks() => Array.Empty<Task>();
        }

        private class NoPages : ScanResultCallback
        {
            public void ScanResultCallback(ScanServiceResult result, ScannedImage image)
            {
            }
        }

        [Fact]
        public async Task APageWorkerTerminatedBeforeItBeganEnds()
        {
            // the network scan's page worker (internal), terminated before its task has begun, as a scan cancelled at once does
            var type = typeof(ScanService).Assembly.GetType("Norvirex.AppDevKit.Scan.ScanResultProcessor");
            var processor = Activator.CreateInstance(type, new ScanTicket(new DirectoryInfo(Path.GetTempPath())), new NoPages());
            // Running Start inside a task on the holding scheduler makes that scheduler current,
            // so a task that Start begins on the current scheduler is held and does not begin.
            new Task(() => type.GetMethod("Start").Invoke(processor, null)).RunSynchronously(new HoldingScheduler());

            // The 10-second WaitAsync turns a Terminate that never returns into a TimeoutException
            // instead of a hung test run.
            var state = await Task.Run(() => (ScanState)type.GetMethod("Terminate").Invoke(processor, null)).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(ScanState.Success, state);
        }
    }
}
