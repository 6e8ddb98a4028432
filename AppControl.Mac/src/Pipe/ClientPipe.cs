/*
 * Implements the client end of the notification pipe: it posts under the Client_ name, listens
 * under Server_, and creates a new hex GUID as its session ID at construction. Connect posts
 * StartConnection repeatedly and waits on an event. The handler sets that event when an
 * AcceptConnection arrives carrying the same ID.
 */
using Foundation;
using System.Threading;
using static AppControl.Mac.Pipe.PipeByNotification.Message;

namespace AppControl.Mac.Pipe
{
    public class ClientPipe : PipeByNotification
    {
        private static readonly int RetryIntervalMS = 1000;

        private readonly ManualResetEvent manualResetEvent = new ManualResetEvent(false);

        public ClientPipe(string pipeName) : base(pipeName)
        {
            MessageID = System.Guid.NewGuid().ToString("N");
        }

        protected override string NotificationNameForPost => (string)GetClientNotificationName();

        protected override string NotificationNameForReceive => (string)GetServerNotificationName();

        protected override void OnRequestConnectionMsgReceived(Message msg)
        {
        }

        protected override void OnAcceptConnectionMsgReceived(Message msg)
        {
            if (!IsValidMessage(msg))
            {
                return;
            }

            IsConnected = true;
            lock (manualResetEvent)
            {
                manualResetEvent.Set();
            }
        }

        public void Connect(int timeout)
        {
            // Each attempt waits RetryIntervalMS. For example, a timeout of 3500 gives 3 attempts
            // (about 3 seconds), and a timeout of 500 is raised to 1 attempt.
            int retryCount = timeout / RetryIntervalMS;
            if (retryCount <= 0)
            {
                retryCount = 1;
            }

            for (int index = 0; index < retryCount; index++)
            {
                lock (manualResetEvent)
                {
                    // Resetting before each post stops a Set left over from an earlier attempt
                    // from ending this wait early. IsConnected is still checked after the wait.
                    manualResetEvent.Reset();
                }

                PostNotification(new Message { ID = this.MessageID, Type = MessageType.StartConnection });

                manualResetEvent.WaitOne(RetryIntervalMS);
                if (IsConnected)
                {
                    return;
                }
            }

            throw new System.TimeoutException("Connect timeout.");
        }

    }
}
