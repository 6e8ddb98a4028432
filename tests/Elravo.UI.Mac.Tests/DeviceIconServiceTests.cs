/*
 * Checks that a broken icon download leaves nothing behind that blocks a later request. The first
 * request's body fails while being read, and a second request for the same model must still
 * produce the icon file with the right bytes.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services;
using Xunit;

namespace Elravo.UI.Mac.Tests
{
    /// <summary>
    /// The top page asks for a network device's icon (AirPrint icon over HTTP), cached as &lt;ModelName&gt;.png.
    /// </summary>
    public class DeviceIconServiceTests
    {
        [Fact]
        public void AnIconDownloadThatBreaksOff_IsTriedAgainOnTheNextRequest()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            try
            {
                var http = new BreaksOffOnceHttpService();
                var service = new DeviceIconService { HttpService = http };
                var device = DeviceInfoCapability.CreateBuilder().SetModelName("Model X")
                    .SetConnectionInfo(DeviceConnectionInfo.CreateBuilder().SetInterface(ConnectionType.Network).SetIpAddress("127.0.0.1"))
                    .Build();

                // The first callback is ignored because that request's read fails.
                service.GetDeviceIcon(device, new DirectoryImpl(dir), _ => { });
                var second = new TaskCompletionSource<string>();
                // The second callback completes the task with the icon's path.
                service.GetDeviceIcon(device, new DirectoryImpl(dir), path => second.TrySetResult(path));

                // Waits up to five seconds, since the answer may arrive on another thread.
                Assert.True(second.Task.Wait(5000), "the second request was never answered");
                // The file holds the second body's bytes, so the service fetched the icon again
                // instead of keeping what the broken read left.
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(second.Task.Result));
            }
            finally
            {
                dir.Delete(true);
            }
        }

        /// <summary>The device's connection drops while the first icon is read; afterwards it answers.</summary>
        private class BreaksOffOnceHttpService : IHttpService
        {
            private int calls;

            public Task<HttpResult<Stream>> GetStream(string requestUri)
            {
                // Interlocked keeps the count right if calls come from several threads; only the
                // first call gets the broken body.
                Stream body = Interlocked.Increment(ref calls) == 1 ? new BrokenStream() : new MemoryStream(new byte[] { 1, 2, 3 });
                return Task.FromResult(new HttpResult<Stream>(body, HttpStatusCode.OK));
            }
        }

        private class BrokenStream : MemoryStream
        {
            /// <summary>
            /// Every read throws, as a dropped connection would.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) => throw new IOException("connection reset");
        }
    }
}
