using AppControl.InterService.Interface;
using AppControl.Interface;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace AppControl.Mac.InterService.Impl
{
    public class TcpNamedPipeServerStreamAdaptor : INamedPipeServerStreamAdaptor
    {
        private readonly ILogger logger;
        private readonly TcpListener tcpListener;
        private TcpClient acceptedTcpClient;
        private NetworkStream acceptedNetworkStream;
        private int readTimeout;
        private int writeTimeout;

        public TcpNamedPipeServerStreamAdaptor(string pipeName)
        {
            logger = DIContainer.GetInstance<ILogger>();
            // Uses the same pipe-name-to-port conversion as the client adaptor, which is what lets
            // the two sides meet.
            this.tcpListener = new TcpListener(new IPAddress(new byte[] { 127, 0, 0, 1 }),
                MacTcpPortDefinition.ConvertPipeNameToTcpPort(pipeName));

            // No client has been accepted yet, so these values are only stored and are copied onto
            // the client right after accept.
            ReadTimeout = 30000;
            WriteTimeout = 30000;
        }

        /// <summary>
        /// False until WaitForConnection has accepted a client.
        /// </summary>
        public bool IsConnected => acceptedTcpClient?.Connected ?? false;

        public int ReadTimeout
        {
            get => readTimeout;
            set
            {
                readTimeout = value;
                if (acceptedTcpClient != null)
                {
                    acceptedTcpClient.ReceiveTimeout = value;
                }
            }
        }

        public int WriteTimeout
        {
            get => writeTimeout;
            set
            {
                writeTimeout = value;
                if (acceptedTcpClient != null)
                {
                    acceptedTcpClient.SendTimeout = value;
                }
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                DebugLog("Server Read before");
                // Returns -1 before a client is accepted or when the read throws; a return of 0
                // comes from the stream itself when the peer has closed.
                var readCount = acceptedNetworkStream?.Read(buffer, offset, count) ?? -1;
                DebugLog("Server Read after");
                return readCount;
            }
            catch (Exception e)
            {
                DebugLog(e.ToString());
                logger.OutputLog(e.ToString(), nameof(Read));
                return -1;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                DebugLog("Server Write before");
                acceptedNetworkStream?.Write(buffer, offset, count);
                DebugLog("Server Write after");
            }
            catch (Exception e)
            {
                DebugLog(e.ToString());
                logger.OutputLog(e.ToString(), nameof(Write));
            }
        }

        /// <summary>
        /// The task ends normally even when accept fails, because the catch only logs. Callers must
        /// check IsConnected to learn whether a client actually arrived. If the token is already
        /// cancelled before Task.Run starts the work, awaiting the task throws
        /// OperationCanceledException instead.
        /// </summary>
        public async Task WaitForConnection(CancellationToken cancellationToken)
        {
            await Task.Run(async () =>
            {
                try
                {
                    DebugLog("Server WaitForConnection before");
                    tcpListener.Start();
                    // Cancelling stops the listener, which ends the pending AcceptTcpClientAsync
                    // with an exception that the catch below logs. The registration is disposed
                    // once accept returns, so a later cancellation no longer affects the listener.
                    using (cancellationToken.Register(() => tcpListener.Stop()))
                    {
                        acceptedTcpClient = await tcpListener.AcceptTcpClientAsync();
                    }
                    // Applies the stored timeouts, since the setters could not reach a client that
                    // did not yet exist.
                    acceptedTcpClient.ReceiveTimeout = ReadTimeout;
                    acceptedTcpClient.SendTimeout = WriteTimeout;

                    acceptedNetworkStream = acceptedTcpClient.GetStream();

                    DebugLog("Server WaitForConnection after");
                }
                catch (Exception e)
                {
                    logger.OutputLog(e.ToString(), nameof(WaitForConnection));
                }
            }, cancellationToken);
        }

        private void DebugLog(string str)
        {
        }


        #region Dispose

        private bool disposed;

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Stops the listener first, then closes the accepted stream before its client; the
                // disposed flag makes a second call do nothing.
                tcpListener.Stop();

                acceptedNetworkStream?.Close();
                acceptedNetworkStream?.Dispose();

                acceptedTcpClient?.Close();
                acceptedTcpClient?.Dispose();
            }

            disposed = true;
        }


        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
