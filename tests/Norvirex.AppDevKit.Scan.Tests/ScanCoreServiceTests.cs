/*
 * Runs ScanService on the scanner core and checks how that one core is shared. HeldAtFirstPage
 * parks the scanning thread inside its callback until the test releases it. This lets one test
 * start a second scan and query capabilities while the first scan is mid-page, and expect
 * ErrorExclusiveAccess from both. The other test makes services for two devices, scans with the
 * first, then reads the core's static field to see which device it has selected. Each test copies
 * the sRGB profile into place first and retries CreateService once on FileNotFoundException.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Xunit;

namespace Norvirex.AppDevKit.Scan.Tests
{
    /// <summary>
    /// The kit's scanner-core path (ScanService.CreateService) on the stand-in core stubs/ScanCore, whose feeder holds two pages.
    /// </summary>
    public class ScanCoreServiceTests
    {
        /// <summary>Holds the scan at its first page until released.</summary>
        private class HeldAtFirstPage : ScanResultCallback
        {
            /// <summary>
            /// Set by the first callback; the test waits on it to know the scan has reached a page.
            /// </summary>
            public readonly ManualResetEventSlim FirstPage = new ManualResetEventSlim();
            /// <summary>
            /// Every callback blocks on this, and a callback whose Release was set beforehand
            /// returns at once.
            /// </summary>
            public readonly ManualResetEventSlim Release = new ManualResetEventSlim();
            public readonly ConcurrentQueue<ScanServiceResult> Received = new ConcurrentQueue<ScanServiceResult>();

            /// <summary>
            /// Runs on the scanning thread. The result is queued before the wait, so the test can
            /// read it while the scan is held.
            /// </summary>
            public void ScanResultCallback(ScanServiceResult result, ScannedImage image)
            {
                Received.Enqueue(result);
                FirstPage.Set();
                Release.Wait();
            }
        }

        [Fact]
        public async Task AScanRefusedWhileAnotherRunsLeavesTheRunningScanItsCore()
        {
            // the page save reads the host's sRGB profile from the Windows colour folder (here a path under the working folder)
            File.Copy("sRGB Color Space Profile.icm", Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), @"spool\drivers\color\sRGB Color Space Profile.icm"), true);
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scancore-" + Path.GetRandomFileName()));
            var device = new DeviceInfo
            {
                ModelName = "Stand-in Scanner",
                UniqueID = "standin-core",
                Category = DeviceCategory.Scanner,
                ConnectionInfo = new DeviceConnectionInfo { Interface = ConnectionType.USB },
            };
            // Declared outside the try so that both the first attempt and the retry can assign it.
            ScanService service;
            try
            {
                service = ScanService.CreateService(device);
            }
            catch (FileNotFoundException)
            {
                // the first service of a process loads the imaging library's licence, which is not there
                service = ScanService.CreateService(device);
            }
            // Both Start calls use this one ticket, so the second request differs from the first
            // only in its callback.
            var ticket = new ScanTicket(dir) { PaperSource = ScanPaperSource.ADF, ScanResolution = new Resolution { XDpi = 100, YDpi = 100 }, ImageQualitySetting = new ScanTicket.ImageQualityOption(), AdvancedSetting = new ScanTicket.AdvancedOption() };
            var first = new HeldAtFirstPage();
            var second = new HeldAtFirstPage();
            // The refused request's callback must not block, or awaiting its Start would never
            // finish.
            second.Release.Set();
            try
            {
                // Started on the thread pool because the first callback blocks its caller until
                // Release; the test then waits up to 30 seconds for the first page.
                var running = Task.Run(() => service.Start(ticket, first));
                Assert.True(first.FirstPage.Wait(TimeSpan.FromSeconds(30)));

                // Returns once the refusal has been handed to the second callback, while the scan
                // above still holds the core.
                await service.Start(ticket, second);
                Assert.True(second.Received.TryDequeue(out var refused));
                Assert.Equal(ScanState.ErrorExclusiveAccess, refused.State);
                // the scan still runs, so the core stays closed to others
                Assert.Equal(ScanState.ErrorExclusiveAccess, service.GetScanCapabilities(out _).State);

                // Lets the held scan go on. Release stays set, so the callbacks for later pages do
                // not block.
                first.Release.Set();
                await running.WaitAsync(TimeSpan.FromSeconds(30));
                // The held scan must still end with Success after the refused request.
                Assert.Contains(first.Received, r => r.State == ScanState.Success);
            }
            finally
            {
                // Set again here so that a failed assert does not leave the scanning thread
                // blocked inside the callback.
                first.Release.Set();
                dir.Delete(true);
            }
        }

        [Fact]
        public async Task AServiceMadeBeforeOneForAnotherDeviceScansItsOwnDevice()
        {
            File.Copy("sRGB Color Space Profile.icm", Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), @"spool\drivers\color\sRGB Color Space Profile.icm"), true);
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scancore-" + Path.GetRandomFileName()));
            // UniqueID equals the model name, so the two devices differ in both.
            DeviceInfo Device(string name) => new DeviceInfo { ModelName = name, UniqueID = name, Category = DeviceCategory.Scanner, ConnectionInfo = new DeviceConnectionInfo { Interface = ConnectionType.USB } };
            ScanService first;
            try
            {
                first = ScanService.CreateService(Device("Scanner A"));
            }
            catch (FileNotFoundException)
            {
                first = ScanService.CreateService(Device("Scanner A"));
            }
            // This service is made only for its effect on the shared core and is then dropped.
            ScanService.CreateService(Device("Scanner B"));
            var pages = new HeldAtFirstPage();
            // Released up front so the scan runs straight through its pages.
            pages.Release.Set();
            try
            {
                await first.Start(new ScanTicket(dir) { PaperSource = ScanPaperSource.ADF, ScanResolution = new Resolution { XDpi = 100, YDpi = 100 }, ImageQualitySetting = new ScanTicket.ImageQualityOption(), AdvancedSetting = new ScanTicket.AdvancedOption() }, pages);

                Assert.Contains(pages.Received, r => r.State == ScanState.Success);
                // The core sits in the private static field _core of ScanCoreService, shared by
                // every service. If that field is renamed, GetField returns null and this line
                // throws.
                var core = (ScanCoreApi)typeof(ScanCoreService).GetField("_core", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                // Scanner B's service was made later, yet after A's service has scanned, the core
                // must hold Scanner A.
                Assert.Equal("Scanner A", core.GetSelectedDeviceInfo().ModelName);
            }
            finally
            {
                dir.Delete(true);
            }
        }
    }
}
