/*
 * Implements the server end of the notification pipe: it listens under Client_ and posts under
 * Server_. The first StartConnection received adopts the client's ID as MessageID, marks the pipe
 * connected, replies AcceptConnection with that ID, and releases any WaitForConnectionAsync
 * waiter. Later requests are ignored.
 */
using Foundation;
using System.Threading;
using System.Threading.Tasks;
using static AppControl.Mac.Pipe.PipeByNotification.Message;

namespace AppControl.Mac.Pipe
{
    public class ServerPipe : PipeByNotification
    {
        private readonly ManualResetEvent manualResetEvent = new ManualResetEvent(false);

        public ServerPipe(string pipeName) : base(pipeName)
        {
        }

        protected override string NotificationNameForPost => (string)GetServerNotificationName();

        protected override string NotificationNameForReceive => (string)GetClientNotificationName();

        protected override void OnRequestConnectionMsgReceived(Message msg)
        {
            // Responds AcceptConnection message.
            lock (this)
            {
                // The check and the set share one lock, so two concurrent requests cannot both be
                // accepted.
                if (IsConnected)
                {
                    return;
                }

                IsConnected = true;
            }
            MessageID = msg.ID;
            PostNotification(new Message { ID = MessageID, Type = MessageType.AcceptConnection });
            lock (manualResetEvent)
            {
                manualResetEvent.Set();
            }
        }

        protected override void OnAcceptConnectionMsgReceived(Message msg)
        {
        }

        public Task WaitForConnectionAsync(CancellationToken cancellationToken)
        {
            if (IsConnected)
            {
                // When already connected, it returns a task that completes at once.
                return Task.Run(() => { });
            }

            lock (manualResetEvent)
            {
                // Next call wait
                manualResetEvent.Reset();
            }


            // Returns the task of wait
            return Task.Run(() =>
            {
                // Index 1 is the token's handle, so cancellation throws
                // OperationCanceledException. Index 0 means a client was accepted.
                if (WaitHandle.WaitAny(new WaitHandle[] { manualResetEvent, cancellationToken.WaitHandle }) == 1)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }
                return;
            }, cancellationToken);
        }
    }
}
