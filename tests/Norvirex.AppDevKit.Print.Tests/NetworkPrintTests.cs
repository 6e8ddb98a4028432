using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Device;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Norvirex.AppDevKit.Print.Tests
{
    /// <summary>
    /// The kit's network path against the stand-in printer on 127.0.0.1 (SNMP for the capabilities, LPR for the data).
    /// </summary>
    public class NetworkPrintTests : System.IDisposable
    {
        /// <summary>
        /// NodeName is written both to the device's SNMP node-name value and to the DeviceInfo
        /// connection, so the two always agree.
        /// </summary>
        private const string NodeName = "BRN-STANDIN";
        private readonly StandInDevice _device = new StandInDevice();
        /// <summary>
        /// Each test instance gets its own randomly named temp folder, which holds the generated
        /// photos and serves as the print job's working folder.
        /// </summary>
        private readonly DirectoryInfo _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "networkprint-" + Path.GetRandomFileName()));

        public NetworkPrintTests()
        {
            _device.Start();
            // These default ports are static, so they stay pointed at this test's device after it
            // ends; the next test's constructor overwrites them before anything is sent.
            BrNetworkSnmpClient.DefaultPort = _device.SnmpPort;
            BrLprClient.DefaultPort = _device.LprPort;
            _device.SetText(new BrOID.OID_NodeName().Mib.Original, NodeName);
            // The value is a comma-separated list of PWG media names, and the capabilities test
            // expects exactly A4 and Letter to come out of it.
            _device.SetText(new BrOID.OID_PrintPapersSupport().Mib.Original, "iso_a4_210x297mm,na_letter_8.5x11in");
            _device.SetInteger(new BrOID.OID_PrintBrCommonPDLSupport().Mib.Original, 1);
            _device.SetInteger(new BrOID.OID_PrintBrCommonPDLAutoRotate().Mib.Original, 1);
            // Color is 1 by default here; the capabilities theory overwrites it, and duplex, with
            // its own inputs.
            _device.SetInteger(new BrOID.OID_PrintColor().Mib.Original, 1);
        }

        public void Dispose()
        {
            _device.Dispose();
            // The device is stopped before the folder is deleted recursively, together with every
            // photo and job file the test wrote.
            _dir.Delete(true);
        }

        /// <summary>
        /// Builds a new DeviceInfo on each call, so a test that changes one cannot affect another
        /// service built from it.
        /// </summary>
        private static DeviceInfo Printer() => new DeviceInfo
        {
            ModelName = "Stand-in Printer",
            UniqueID = "standin",
            Category = DeviceCategory.NetworkLaserPrinter,
            ConnectionInfo = new DeviceConnectionInfo { Interface = ConnectionType.Network, IPAddress = "127.0.0.1", NodeName = NodeName },
            SupportedFunctions = new List<SupportFunction> { SupportFunction.Print },
        };

        /// <summary>
        /// Writes count portrait JPEGs of 200x280 pixels, where page i is solid red at 40*i; with
        /// two pages, page 0 is black and page 1 has red 40.
        /// </summary>
        private List<FileInfo> Photos(int count)
        {
            var files = new List<FileInfo>();
            for (int i = 0; i < count; i++)
            {
                var path = Path.Combine(_dir.FullName, $"page{i}.jpg");
                using (var img = new Image<Rgba32>(200, 280, new Rgba32((byte)(40 * i), 0, 0, 255)))
                {
                    img.SaveAsJpeg(path);
                }

                files.Add(new FileInfo(path));
            }

            return files;
        }

        private PrintJob Job(List<FileInfo> pages)
        {
            var job = new PrintJob(_dir);
            // The A4 paper chosen here is what the two-page test later finds as "@PJL SET
            // PAPER=A4" in the LPR data.
            job.DefaultTicket.PagePaper.SizeType = MediaSize.Iso_A4_210x297mm;
            job.DefaultTicket.PageInputResolution = new Resolution { XDpi = 150, YDpi = 150 };
            job.DefaultTicket.PageScale.ScalingType = PrintScalingType.UniformFitToImageableArea;
            job.Documents.Add(new PrintDocument { Document = pages });
            return job;
        }

        /// <summary>
        /// Records every callback. The queues are concurrent, so callbacks can enqueue from any
        /// thread while the test reads them afterwards.
        /// </summary>
        private class Recorder : PrintResultCallback
        {
            public readonly ConcurrentQueue<(PrintState State, int Progress, string Detail)> Results = new ConcurrentQueue<(PrintState, int, string)>();
            public readonly ConcurrentQueue<int> PagesSent = new ConcurrentQueue<int>();
            /// <summary>
            /// Starts at -1, so a test can tell that the total-pages callback never ran.
            /// </summary>
            public int TotalPages = -1;
            /// <summary>
            /// Runs only on InProcessing results; the cancel test uses it to call Abort as soon as
            /// progress is first reported.
            /// </summary>
            public System.Action OnProgress;

            public void PrintTotalPagesCallback(PrintServiceResult result, int pageCount) => TotalPages = pageCount;

            public void PrintResultCallback(PrintServiceResult result, int progress)
            {
                Results.Enqueue((result.State, progress, result.Detail));
                if (result.State == PrintState.InProcessing)
                {
                    OnProgress?.Invoke();
                }
            }

            public void PrintPageIndexCallback(PrintServiceResult result, int pageIndex) => PagesSent.Enqueue(pageIndex);
        }

        /// <summary>
        /// Color and duplex are set together: with 1 both must be reported as supported, and with 0
        /// neither is, while black-and-white must appear in both cases.
        /// </summary>
        [Theory]
        [InlineData(1, 1)]
        [InlineData(0, 0)]
        public void CapabilitiesComeFromTheDevicesSnmpValues(int color, int duplex)
        {
            _device.SetInteger(new BrOID.OID_PrintColor().Mib.Original, color);
            _device.SetInteger(new BrOID.OID_PrintDuplex().Mib.Original, duplex);

            var result = PrintService.CreateService(Printer()).GetPrintCapabilities(out var caps);

            Assert.True(result.State == PrintState.Success, result.ToString());
            Assert.Equal(duplex == 1, caps.DuplexSupport);
            Assert.Equal(color == 1, caps.Colors.Contains(PrintColor.FullColor));
            Assert.Contains(PrintColor.BlackAndWhite, caps.Colors);
            Assert.Contains(MediaSize.Iso_A4_210x297mm, caps.MediaSizes);
            Assert.Contains(MediaSize.Na_Letter_8_5x11in, caps.MediaSizes);
            // A3 is not in the seeded paper list, so the service must not report it.
            Assert.DoesNotContain(MediaSize.Iso_A3_210x297mm, caps.MediaSizes);
            Assert.Contains(PrintEncoding.BrGeneric, caps.Encodings);
        }

        [Fact]
        public void CapabilitiesOfADeviceThatDoesNotAnswerAreRefused()
        {
            // Stopping the device before the query leaves nothing answering SNMP; the service must
            // then report a non-success state and leave caps null.
            _device.Dispose();

            var result = PrintService.CreateService(Printer()).GetPrintCapabilities(out var caps);

            Assert.NotEqual(PrintState.Success, result.State);
            Assert.Null(caps);
        }

        [Fact]
        public async Task TwoPageJobDeliversTwoPagesAndCompletes()
        {
            var service = PrintService.CreateService(Printer());
            Assert.Equal(PrintState.Success, service.GetPrintCapabilities(out _).State);
            var recorder = new Recorder();

            // WaitAsync bounds the wait to 60 seconds; if the print task has not finished by then
            // it throws TimeoutException and the test fails.
            await service.StartPrint(Job(Photos(2)), recorder).WaitAsync(System.TimeSpan.FromSeconds(60));

            // Results are queued in arrival order, so Last is the final report, which must be
            // Success at 100 percent.
            var last = recorder.Results.Last();
            Assert.True(last.State == PrintState.Success, string.Join(", ", recorder.Results));
            Assert.Equal(100, last.Progress);
            Assert.Equal(2, recorder.TotalPages);
            // Page indexes arrive zero-based here, in the order the pages were sent.
            Assert.Equal(new[] { 0, 1 }, recorder.PagesSent.ToArray());
            var job = Assert.Single(await LprJobsAsync());
            var data = Encoding.ASCII.GetString(Assert.Single(job.DataFiles));
            // The data holds one JPEG language switch per page, so two photos must give exactly
            // two.
            Assert.Equal(2, CountOf(data, "@PJL ENTER LANGUAGE=JPEG"));
            Assert.Contains("@PJL SET PAPER=A4", data);
            // The data must end with the PJL universal exit sequence that closes the job.
            Assert.EndsWith("\x1b%-12345X", data);
        }

        // The stand-in files an LPR job when the client closes its connection, which may come
        // just after the service reports the job done.
        private async Task<IReadOnlyList<LprJob>> LprJobsAsync()
        {
            // Polls up to 50 times, 100 ms apart, which gives about 5 seconds; if no job has
            // arrived it returns the empty list, and Assert.Single then fails.
            for (int i = 0; i < 50 && _device.LprJobs.Count == 0; i++)
            {
                await Task.Delay(100);
            }
            return _device.LprJobs;
        }

        [Fact]
        public async Task SavedCapabilitiesRestoreTheServiceThatPrints()
        {
            Assert.Equal(PrintState.Success, PrintService.CreateService(Printer()).GetPrintCapabilities(out var caps).State);
            var saved = new MemoryStream();
            // The capabilities are serialized into memory; Position is reset to 0 because writing
            // leaves the stream at its end, and restoring must read from the start.
            caps.GetSerializableObject().SerializeTo(saved);
            saved.Position = 0;
            var restored = PrintCapabilities.RestoreCapabilities(new SerializableObject(saved));

            // This service is built from the restored capabilities with no fresh
            // GetPrintCapabilities call, and it must still print one page.
            var service = PrintService.CreateService(Printer(), restored);
            var recorder = new Recorder();
            await service.StartPrint(Job(Photos(1)), recorder).WaitAsync(System.TimeSpan.FromSeconds(60));

            Assert.True(recorder.Results.Last().State == PrintState.Success, string.Join(", ", recorder.Results));
            Assert.Single(await LprJobsAsync());
        }

        [Fact]
        public async Task PrintingToAPrinterThatRefusesTheConnectionFails()
        {
            var service = PrintService.CreateService(Printer());
            Assert.Equal(PrintState.Success, service.GetPrintCapabilities(out _).State);
            // Port 0 makes the OS pick a free port; the listener is stopped right after, so LPR
            // connections to that port are refused. Capabilities were already read over SNMP
            // before the switch.
            var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            BrLprClient.DefaultPort = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            var recorder = new Recorder();

            await service.StartPrint(Job(Photos(1)), recorder).WaitAsync(System.TimeSpan.FromSeconds(60));

            var outcome = recorder.Results.Where(r => r.State != PrintState.InProcessing).ToList();
            // Exactly one result other than progress is expected, and it must be a connection
            // failure; the device must have filed no job.
            Assert.True(outcome.Count == 1 && outcome[0].State == PrintState.ErrorConnectionFailure, string.Join(", ", recorder.Results));
            Assert.Empty(_device.LprJobs);
        }

        [Fact]
        public async Task CancellingAJobInProgressEndsAborted()
        {
            var service = PrintService.CreateService(Printer());
            Assert.Equal(PrintState.Success, service.GetPrintCapabilities(out _).State);
            var recorder = new Recorder();
            // Aborting on the first progress report cuts the job short while pages of the
            // three-photo job are still unsent; Abort may be called again on later progress
            // reports.
            recorder.OnProgress = () => service.Abort();

            await service.StartPrint(Job(Photos(3)), recorder).WaitAsync(System.TimeSpan.FromSeconds(60));

            // progress of the sheet being drawn may still come in; the outcome is the one non-progress result
            var outcome = recorder.Results.Where(r => r.State != PrintState.InProcessing).ToList();
            Assert.True(outcome.Count == 1 && outcome[0].State == PrintState.ErrorCancel, string.Join(", ", recorder.Results));
        }

        /// <summary>
        /// Counts non-overlapping occurrences by resuming the search just past each match; for
        /// example, "aaaa" searched for "aa" gives 2.
        /// </summary>
        private static int CountOf(string text, string part)
        {
            int count = 0;
            for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + part.Length))
            {
                count++;
            }

            return count;
        }
    }
}
