using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Device;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.DataControl;
using Norvirex.Tests.Shared;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norvirex.AppDevKit.FaxTx.Tests
{
    /// <summary>
    /// SNMP and the raw port of the device are stubs/Device, its Phoenix HTTP service the shared stand-in.
    /// </summary>
    public sealed class FaxTxServiceTests : IDisposable
    {
        private readonly StandInDevice device = new StandInDevice();
        private readonly PhoenixDeviceStandIn phoenix = new PhoenixDeviceStandIn();
        private readonly DirectoryInfo cache = Directory.CreateTempSubdirectory("faxtest");

        public FaxTxServiceTests()
        {
            device.Start();
            BrNetworkSnmpClient.DefaultPort = device.SnmpPort;
            // Three static ports are redirected here and restored in Dispose, which is why tests
            // in this assembly run one at a time.
            BrPort9100Client.DefaultPort = device.RawPort;
            BrPhoenixControlImpl.DefaultPort = phoenix.Port;
            device.SetText(new BrOID.OID_NodeName().Mib.Original, "BRN000001");
            device.SetInteger(new BrOID.OID_PhoenixSupport().Mib.Original, 1);
            device.SetInteger(new BrOID.OID_PhoenixEnabled().Mib.Original, 1);
            device.SetInteger(new BrOID.OID_FaxDialPrefixMode().Mib.Original, (int)Norvirex.Common.Device.BrDeviceDialPrefixMode.Always);
            device.SetText(new BrOID.OID_FaxDialPrefixNumber().Mib.Original, "9");
            phoenix.Capabilities = new BrCapabilities
            {
                fax = new BrFaxCaps(),
                phoneBooks = { new BrGeneralPhoneBookCaps { phoneBookType = BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED, phoneNumber = new BrPhoneNumberCaps { pbxSymbol = "P", pauseSymbol = "-" } } }
            };
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            BrPort9100Client.DefaultPort = 9100;
            BrPhoenixControlImpl.DefaultPort = 0;
            device.Dispose();
            phoenix.Dispose();
            cache.Delete(true);
        }

        /// <summary>
        /// Writes a 200 by 100 white PNG with a black block, so the encoder gets a page that is
        /// mostly white but not blank.
        /// </summary>
        private FileInfo Page(string name)
        {
            var path = Path.Combine(cache.FullName, name);
            using (var image = new Image<Rgba32>(200, 100, Color.White))
            {
                // x runs from 20 to 119 and y from 20 to 59, so 4000 of the 20000 pixels are
                // black.
                for (int x = 20; x < 120; x++) for (int y = 20; y < 60; y++) image[x, y] = Color.Black;
                image.SaveAsPng(path);
            }
            return new FileInfo(path);
        }

        private static FaxTxService CreateService(out FaxTxCapabilities caps)
        {
            var info = new DeviceInfo();
            info.ConnectionInfo.Interface = ConnectionType.Network;
            info.ConnectionInfo.IPAddress = "127.0.0.1";
            info.SupportedFunctions.Add(SupportFunction.OutputFax);
            var service = FaxTxService.CreateService(info);
            Assert.Equal(FaxTxState.Success, service.GetFaxTxCapabilities(out caps).State);
            return service;
        }

        [Fact]
        public async Task FaxIsSentAndTheDeviceReceivesItsPages()
        {
            FaxTxCapabilities caps;
            var service = CreateService(out caps);
            Assert.Equal("-", caps.DevicePauseSymbol);
            // With the Phoenix service reachable, Auto is offered. When it is off, the second test
            // gets only NoPrefix.
            Assert.Contains(DialPrefixMode.Auto, caps.DialPrefixModes);

            var job = new FaxTxJob(cache) { Prefix = DialPrefixMode.Auto };
            job.Addresses.Add("0311112222");
            job.SourceImages.Add(Page("p1.png"));
            job.SourceImages.Add(Page("p2.png"));
            job.ImageParams.SizeType = DocumentSize.A4;
            var callback = new Results();

            await service.StartSendFax(job, callback).WaitAsync(TimeSpan.FromSeconds(60));

            // When the send fails, the assert message shows Detail and ErrorLocation.
            Assert.True(callback.Last.State == FaxTxState.Success, callback.Last.Detail + callback.Last.ErrorLocation);
            Assert.Equal(2, callback.TotalPages);
            // The device files the job once the connection is closed.
            for (int i = 0; i < 100 && device.RawJobs.Count == 0; i++) await Task.Delay(50);
            // Exactly one raw job must arrive, and it is read as ASCII PJL text.
            var sent = Encoding.ASCII.GetString(Assert.Single(device.RawJobs));
            // The device's prefix number is put in front of the address (BrDeviceDialPrefixMode.Always).
            Assert.Contains("@PJL SET FAXADDRESS=\"90311112222\"", sent);
            // Each page header gives the width, the height and the encoded byte size.
            var pages = Regex.Matches(sent, @"@PJL ENTER LANGUAGE=FAXG3 WIDTH=(\d+) HEIGHT=(\d+) SIZE=(\d+)");
            Assert.Equal(2, pages.Count);
            foreach (Match page in pages)
            {
                // MH coding makes a mostly white page far smaller than its 1-bit rows.
                int rawBytes = (int.Parse(page.Groups[1].Value) + 7) / 8 * int.Parse(page.Groups[2].Value);
                // The raw size is whole bytes per row times height; for example, a width of 1000
                // gives (1000+7)/8 = 125 bytes per row. The encoded size must be at least 1 byte
                // and at most a quarter of that.
                Assert.InRange(int.Parse(page.Groups[3].Value), 1, rawBytes / 4);
            }
        }

        [Fact]
        public async Task FaxIsSentThroughADeviceThatSupportsPhoenixButHasItSwitchedOff()
        {
            // A switched-off service does not answer.
            device.SetInteger(new BrOID.OID_PhoenixEnabled().Mib.Original, 0);
            phoenix.Dispose();
            FaxTxCapabilities caps;
            var service = CreateService(out caps);
            Assert.Equal(new[] { DialPrefixMode.NoPrefix }, caps.DialPrefixModes);
            var job = new FaxTxJob(cache) { Prefix = DialPrefixMode.NoPrefix };
            job.Addresses.Add("0311112222");
            job.SourceImages.Add(Page("p1.png"));
            job.ImageParams.SizeType = DocumentSize.A4;
            var callback = new Results();

            await service.StartSendFax(job, callback).WaitAsync(TimeSpan.FromSeconds(60));

            Assert.True(callback.Last.State == FaxTxState.Success, callback.Last.Detail + callback.Last.ErrorLocation);
            // Up to 100 polls of 50 ms, about five seconds, give the device time to file the job.
            for (int i = 0; i < 100 && device.RawJobs.Count == 0; i++) await Task.Delay(50);
            // With NoPrefix, the address is sent exactly as entered, without the 9 in front.
            Assert.Contains("@PJL SET FAXADDRESS=\"0311112222\"", Encoding.ASCII.GetString(Assert.Single(device.RawJobs)));
        }

        [Fact]
        public async Task AddressWithTheDevicePbxSymbolIsRefusedWhenThePrefixIsAlwaysDialled()
        {
            FaxTxCapabilities caps;
            var service = CreateService(out caps);
            var job = new FaxTxJob(cache) { Prefix = DialPrefixMode.Auto };
            // The address already starts with the device's PBX symbol P while the prefix is always
            // dialled. The job is refused as ErrorInvalidParam and nothing reaches the raw port.
            job.Addresses.Add("P0311112222");
            job.SourceImages.Add(Page("p1.png"));
            job.ImageParams.SizeType = DocumentSize.A4;
            var callback = new Results();

            await service.StartSendFax(job, callback).WaitAsync(TimeSpan.FromSeconds(60));

            Assert.Equal(FaxTxState.ErrorInvalidParam, callback.Last.State);
            Assert.Empty(device.RawJobs);
        }

        [Fact]
        public async Task PreviewGivesOnePageImagePerSourceWithinTheMaximum()
        {
            FaxTxCapabilities caps;
            var service = CreateService(out caps);
            var param = new FaxTxImageParams(cache) { SizeType = DocumentSize.A4 };
            var callback = new Results();

            // The last two numbers are the preview limits, 300 wide and 400 high, and each page
            // image must fit inside both.
            await service.StartCreateFaxTxPreview(new List<FileInfo> { Page("p1.png"), Page("p2.png") }, param, 300, 400, callback).WaitAsync(TimeSpan.FromSeconds(60));

            Assert.Equal(2, callback.TotalPages);
            // Two pages give two callbacks with page indexes starting at 1. Only the last one
            // reports Success; the one before it reports InProcessing.
            Assert.Equal(new[] { FaxTxState.InProcessing, FaxTxState.Success }, callback.Previews.Select(p => p.Item1.State));
            Assert.Equal(new[] { 1, 2 }, callback.Previews.Select(p => p.Item2.PageIndex));
            foreach (var preview in callback.Previews)
            {
                var info = Image.Identify(preview.Item2.PreviewImage.FullName);
                Assert.True(info.Width <= 300 && info.Height <= 400, info.Width + "x" + info.Height);
            }
        }

        [Fact]
        public void ImagingInfoOfAStandardA4PageIsInMicrometresAt200x100Dpi()
        {
            FaxTxCapabilities caps;
            var service = CreateService(out caps);
            var param = new FaxTxImageParams(cache) { SizeType = DocumentSize.A4, Resolution = FaxTxResolution.Standard };

            ImagingInfo info;
            Assert.Equal(FaxTxState.Success, service.GetImagingInfo(param, out info).State);

            // A4 is 210 by 297 mm, reported in micrometres.
            Assert.Equal(210000, info.PaperSize.Width);
            Assert.Equal(297000, info.PaperSize.Height);
            Assert.Equal(100, info.Resolution.YDpi);
            // Standard resolution gives 100 dpi vertically, so the imageable height is at most 297
            // / 25.4 × 100, about 1169 rows.
            Assert.InRange(info.ImageableArea.Height, 1, 297 * 100 / 25.4);
        }

        /// <summary>
        /// Last is overwritten on every progress callback, so after the await it holds the final
        /// state. Previews keeps every preview callback in the order it arrived.
        /// </summary>
        private class Results : FaxTxResultCallback, FaxTxPreviewCallback
        {
            public List<Tuple<FaxTxServiceResult, FaxTxPreviewImage>> Previews = new List<Tuple<FaxTxServiceResult, FaxTxPreviewImage>>();

            public void FaxTxPreviewCallback(FaxTxServiceResult result, FaxTxPreviewImage image) { Previews.Add(Tuple.Create(result, image)); }

            public FaxTxServiceResult Last;
            public int TotalPages;

            public void FaxTxResultCallback(FaxTxServiceResult result, int progress) { Last = result; }
            public void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages) { TotalPages = totalPages; }
        }
    }
}
