using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.DataControl;
using Norvirex.Tests.Shared;
using Xunit;

namespace Norvirex.AppDevKit.Copy.Tests
{
    public class CopyServiceTests
    {
        /// <summary>
        /// Two A4 colour copies at ratio 100. The first test reads the copy count and the paper
        /// size back from the device's single job.
        /// </summary>
        private static BrIoCopy TwoCopies()
        {
            var io = new BrIoCopy();
            io.setColorMode(BrColorMode.Color);
            io.setNumCopies(2);
            io.setPaperSize(BrPaperSize.A4);
            io.setRatio(100);
            return io;
        }

        [Fact]
        public async Task CopyOfTwoReachesTheDeviceSessionAndCompletes()
        {
            using (var device = new PhoenixDeviceStandIn())
            {
                var service = new CopyService(device.Authority, false);
                var events = new List<BrSerioEvent>();
                var errors = new List<BrSerioEventException>();

                // Events are added under a lock because the callback may run on a thread other
                // than the test's.
                await service.Copy(TwoCopies(), e => { lock (events) events.Add(e); }, errors.Add).WaitAsync(TimeSpan.FromSeconds(20));

                Assert.Empty(errors);
                Assert.Equal(1, device.SessionsCreated);
                Assert.Equal(2, device.CopyJobs.Single().numCopies);
                Assert.Equal(BrPaperSize.A4, device.CopyJobs.Single().paperSize);
                // Two copies give two page-printed events, and the last event reports the finished
                // job with two pages.
                Assert.Equal(2, events.Count(e => e.jobOnePagePrintedEvent != null));
                Assert.Contains(events, e => e.jobStatusChangedEvent != null && e.jobStatusChangedEvent.status == 2 && e.jobStatusChangedEvent.reason == 2);
                Assert.Equal(2, events.Last().jobDoneEvent.numPages);

                // The session outlives a finished copy and is removed only by this explicit call.
                await service.DeleteSession();
                Assert.Empty(device.Sessions);
            }
        }

        [Fact]
        public async Task CancelStopsTheRunningCopyAndClosesTheSession()
        {
            // Two seconds per page keeps the job running long enough for the cancel to land
            // mid-copy.
            using (var device = new PhoenixDeviceStandIn { PageTime = TimeSpan.FromSeconds(2) })
            {
                var service = new CopyService(device.Authority, false);
                // Completed by the first event, so the cancel is sent only once the device is
                // already reporting on the job.
                var started = new TaskCompletionSource<bool>();
                var copy = service.Copy(TwoCopies(), e => started.TrySetResult(true), e => { });
                await started.Task.WaitAsync(TimeSpan.FromSeconds(10));

                await service.CancelAsync().WaitAsync(TimeSpan.FromSeconds(10));

                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => copy.WaitAsync(TimeSpan.FromSeconds(10)));
                Assert.Empty(device.Sessions);
                Assert.Contains(device.JobEvents[1], e => e.jobStatusChangedEvent != null && e.jobStatusChangedEvent.status == 3);
            }
        }

        [Fact]
        public async Task WrongAccountFailsTheCopyWithoutAJob()
        {
            using (var device = new PhoenixDeviceStandIn { Password = "1234" })
            {
                var service = new CopyService(device.Authority, false);

                // The wrong password fails the copy with a plain Exception whose message is
                // ExecuteCopyError, and no job reaches the device.
                var ex = await Assert.ThrowsAsync<Exception>(() => service.Copy(TwoCopies(), e => { }, e => { }).WaitAsync(TimeSpan.FromSeconds(10)));

                Assert.Equal("ExecuteCopyError", ex.Message);
                Assert.Empty(device.CopyJobs);
            }
        }
    }
}
