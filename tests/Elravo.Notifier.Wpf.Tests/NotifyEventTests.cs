/*
 * Checks that a push-scan notification sent over a named pipe reaches the notify-event manager's
 * handler in two cases. One is sent before any handler is attached, so it is held until processed.
 * The other is sent afterwards and arrives directly. The manager is a process-wide singleton,
 * initialized on a pipe name unique to the run and terminated at the end.
 */
using System;
using System.Threading.Tasks;
using Elravo.Notifier.Wpf;
using Elravo.UI.Shared.Wpf;
using Xunit;

namespace Elravo.Notifier.Wpf.Tests
{
    /// <summary>The notify-event pipe the notifier opens at start (NotifyEventManager over the SHC pipe server).</summary>
    public class NotifyEventTests
    {
        /// <summary>
        /// A push-scan state the app sends before the balloon listens is kept, and reaches the balloon's handler when
        /// the held events are processed; one sent while it listens reaches it directly.
        /// </summary>
        [Fact]
        public async Task PushScanStateReachesHandlerAfterOrWhileListening()
        {
            // Eight hex characters of a new Guid keep the pipe name apart from other runs.
            var pipeName = "iPSNotifyEventPipe_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            NotifyEventManager.Initialize(pipeName);
            var manager = NotifyEventManager.Instance;
            try
            {
                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, await SendAsync(pipeName, "early"));
                var deadline = DateTime.UtcNow.AddSeconds(10);
                // Polls every 50 ms for up to 10 seconds, because the send can return before the
                // manager has stored the event.
                while (!manager.HasUnhandledEvents && DateTime.UtcNow < deadline)
                {
                    await Task.Delay(50);
                }
                Assert.True(manager.HasUnhandledEvents);

                var received = new TaskCompletionSource<PushScanState>(TaskCreationOptions.RunContinuationsAsynchronously);
                // Attached only after the early event is held, so that event can reach it only
                // through ProcessUnhandledEventsAsync.
                manager.PushScanStateNotified += (s, e) => received.TrySetResult(e.State);
                await manager.ProcessUnhandledEventsAsync();
                var early = await received.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.Equal("early", early.ID);
                Assert.Equal(PushScanState.StateType.Error, early.State);
                Assert.False(manager.HasUnhandledEvents);

                // The first source is already completed; the handler captures the variable, not
                // the object, so it now completes this new one.
                received = new TaskCompletionSource<PushScanState>(TaskCreationOptions.RunContinuationsAsynchronously);
                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, await SendAsync(pipeName, "direct"));
                Assert.Equal("direct", (await received.Task.WaitAsync(TimeSpan.FromSeconds(10))).ID);
            }
            finally
            {
                // Terminate runs even when an assertion fails, so the singleton is always
                // released.
                NotifyEventManager.Terminate();
            }
        }

        private static Task<SHCNamedPipeClient.RequestStatus> SendAsync(string pipeName, string id)
        {
            var state = new PushScanState { ID = id, State = PushScanState.StateType.Error, ModelName = "Model" };
            var dataObject = new SHCNamedPipeDataObject
            {
                DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify,
                Data = PushScanState.Serialize(state)
            };
            return new SHCNamedPipeClient(pipeName, ".", 10000).SendDataObjectAsync(dataObject).WaitAsync(TimeSpan.FromSeconds(15));
        }
    }
}
