/*
 * Emulates a byte pipe between processes using distributed notifications. Each event is an
 * XML-serialized Message, posted as the notification object under the subclass's post name, and
 * the constructor registers HandleNotification under the receive name. StartConnection and
 * AcceptConnection go to subclass hooks, which set MessageID and IsConnected. Data messages whose
 * ID matches MessageID are appended to a blocking receive buffer, and Read drains that buffer.
 * Dispose removes the observer.
 */
using Foundation;
using System;
using System.IO;
using System.Xml.Serialization;
using static AppControl.Mac.Pipe.PipeByNotification.Message;

namespace AppControl.Mac.Pipe
{
    public abstract class PipeByNotification : IDisposable
    {
        private string pipeName;
        private TokenForUnregist token;
        private bool disposed;

        /// <summary>
        /// This session ID is stamped on every posted message and compared against incoming ones.
        /// It stays null until a subclass sets it, and a null ID never matches.
        /// </summary>
        protected string MessageID { get; set; }

        public bool IsConnected { get; protected set; }

        private readonly ISyncOneTimeReadBuffer receiveBuffer = new SyncOneTimeReadBuffer();

        /// <summary>
        /// Gets or sets the num of milliseconds to wait
        /// </summary>
        public int ReadTimeout { get; set; } = 10000;


        protected abstract void OnRequestConnectionMsgReceived(Message msg);

        protected abstract void OnAcceptConnectionMsgReceived(Message msg);

        protected abstract string NotificationNameForPost { get; }

        protected abstract string NotificationNameForReceive { get; }

        protected PipeByNotification(string pipeName)
        {
            this.pipeName = pipeName;
            // Runs inside the base constructor, so it reads the subclass's
            // NotificationNameForReceive before the subclass constructor body runs. The overrides
            // only use pipeName, which is already assigned above.
            token = this.RegisterHandler(this.NotificationNameForReceive, this.HandleNotification);
        }

        private void HandleNotification(NSNotification notification)
        {
            // Skips notifications whose object is not a string, because the payload is always the
            // serialized Message text.
            if (!(notification.Object is NSString sendedString))
            {
                return;
            }

            var serializer = new XmlSerializer(typeof(Message));
            var stringReader = new StringReader((string)sendedString);
            // Malformed XML makes Deserialize throw rather than return null.
            if (!(serializer.Deserialize(stringReader) is Message recievedMsg))
            {
                return;
            }

            switch (recievedMsg.Type)
            {
                case MessageType.StartConnection:
                    this.OnRequestConnectionMsgReceived(recievedMsg);
                    return;

                case MessageType.AcceptConnection:
                    this.OnAcceptConnectionMsgReceived(recievedMsg);
                    return;

                // Data is accepted only when it carries the current session ID.
                case MessageType.Message:
                    if (!IsValidMessage(recievedMsg))
                    {
                        return;
                    }

                    // Appending sets the buffer's event, which wakes a Read waiting for data.
                    receiveBuffer.Write(recievedMsg.Data, 0, recievedMsg.Data.Length);
                    return;
            }
        }

        protected bool IsValidMessage(Message msg)
        {
            if (msg == null)
            {
                return false;
            }

            // Rejects a null message, a null ID, or an ID different from MessageID.
            return msg.ID?.Equals(MessageID) ?? false;
        }

        /// <summary>
        /// The server posts under this name and the client listens on it.
        /// </summary>
        protected NSString GetServerNotificationName()
        {
            return new NSString("Server_" + this.pipeName);
        }

        /// <summary>
        /// The client posts under this name and the server listens on it.
        /// </summary>
        protected NSString GetClientNotificationName()
        {
            return new NSString("Client_" + this.pipeName);
        }

        private TokenForUnregist RegisterHandler(string name, Action<NSNotification> handler)
        {
            var center = NSDistributedNotificationCenter.DefaultCenter;
            // The observer object returned here is wrapped so that Dispose can remove it later.
            var token = center.AddObserver(new NSString(name), handler);
            return new TokenForUnregist(token);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            // Copies only the requested slice, so the message carries exactly count bytes. Each
            // Write becomes one notification, sent without waiting for a reader.
            var data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            PostNotification(new Message { ID = MessageID, Type = MessageType.Message, Data = data });
        }

        protected void PostNotification(Message message)
        {
            var serializer = new XmlSerializer(typeof(Message));
            var stringWriter = new StringWriter();
            serializer.Serialize(stringWriter, message);

            var center = NSDistributedNotificationCenter.DefaultCenter;
            // The XML text is the notification object and userInfo is null; true requests
            // immediate delivery.
            center.PostNotificationName(NotificationNameForPost, stringWriter.ToString(), null, true);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            // The buffer waits up to ReadTimeout ms, and only when no bytes are held. A return of
            // -1 means the wait expired and is turned into an IOException; otherwise the result is
            // between 0 and count bytes.
            var readCount = receiveBuffer.Read(buffer, offset, count, ReadTimeout);
            if (readCount == -1)
            {
                throw new IOException($"Timeout {ReadTimeout} ms. Perhaps, NSDistributedNotification couldn't be received.");
            }

            return readCount;
        }


        #region Dispose

        /// <summary>
        /// Token for unregist by using "using" block
        /// </summary>
        protected class TokenForUnregist : IDisposable
        {
            private NSObject token;
            private bool disposed;

            public TokenForUnregist(NSObject token)
            {
                this.token = token;
            }

            public void Dispose()
            {
                Dispose(true);
            }

            /// <summary>
            /// Removes the observer from the distributed center once; later calls do nothing.
            /// </summary>
            private void Dispose(bool disposing)
            {
                if (disposed)
                {
                    return;
                }

                if (disposing)
                {
                    NSNotificationCenter center = NSDistributedNotificationCenter.DefaultCenter;
                    center.RemoveObserver(token);

                    token = null;
                }

                disposed = true;
            }
        }


        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposing the token unregisters HandleNotification, so no further messages reach the
        /// receive buffer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                this.token?.Dispose();
                this.token = null;
            }

            disposed = true;
        }

        #endregion

        /// <summary>
        /// This envelope is posted for every pipe event. XmlSerializer writes Data as base64 inside
        /// the XML.
        /// </summary>
        public class Message
        {
            public MessageType Type { get; set; }

            public string ID { get; set; }

            public byte[] Data { get; set; }

            /// <summary>
            /// XmlEnum fixes the text written for each value, so both ends read the same names.
            /// </summary>
            public enum MessageType
            {
                [XmlEnum("StartConnection")]
                StartConnection,
                [XmlEnum("AcceptConnection")]
                AcceptConnection,
                [XmlEnum("Message")]
                Message,
            }
        }
    }
}
