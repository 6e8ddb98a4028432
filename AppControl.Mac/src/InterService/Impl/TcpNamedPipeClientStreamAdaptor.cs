using AppControl.InterService.Interface;
using AppControl.Interface;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace AppControl.Mac.InterService.Impl
{
    public class TcpNamedPipeClientStreamAdaptor : INamedPipeClientStreamAdaptor
    {
        private readonly ILogger logger;
        private readonly int port;
        private TcpClient tcpClient;
        private NetworkStream networkStream;
        private int readTimeout;
        private int writeTimeout;

        #region Connect retry

        /// <summary>
        /// Attempt limit shared by every instance. retryCount rises after each refused attempt, and
        /// the error is rethrown once it reaches 3, so there are at most three attempts with two
        /// 300 ms pauses between them.
        /// </summary>
        private static int MaxRetryCount = 3;
        private static int RetryIntervalMS = 300;

        #endregion

        /// <summary>
        /// The timeouts are assigned while tcpClient is still null, so the setters only store them;
        /// CreateTcpClient then copies the stored 30000 ms values (30 s) into the first client.
        /// </summary>
        public TcpNamedPipeClientStreamAdaptor(string pipeName)
        {
            logger = DIContainer.GetInstance<ILogger>();

            this.port = MacTcpPortDefinition.ConvertPipeNameToTcpPort(pipeName);

            ReadTimeout = 30000;
            WriteTimeout = 30000;

            // This client is only a placeholder until Connect, because ConnectProcess disposes it
            // and creates another before connecting.
            tcpClient = CreateTcpClient();
        }

        public bool IsConnected => tcpClient.Connected;

        /// <summary>
        /// The setter pushes the value into the live client at once; clients created later pick it
        /// up through CreateTcpClient.
        /// </summary>
        public int ReadTimeout
        {
            get => readTimeout;
            set
            {
                readTimeout = value;
                if (tcpClient != null)
                {
                    tcpClient.ReceiveTimeout = value;
                }
            }
        }

        public int WriteTimeout
        {
            get => writeTimeout;
            set
            {
                writeTimeout = value;
                if (tcpClient != null)
                {
                    tcpClient.SendTimeout = value;
                }
            }
        }

        /// <summary>
        /// Retries while the connection is refused, up to the max retry count.
        /// </summary>
        public void Connect(int timeout)
        {
            // Only SocketError.ConnectionRefused is retried, for example while the server is not
            // yet listening. A TimeoutException or any other socket error is rethrown on the first
            // occurrence. Each attempt can block for up to timeout ms, so the worst case is about
            // 3 × timeout + 600 ms.
            int retryCount = 0;
            while (true)
            {
                try
                {
                    ConnectProcess(timeout);
                }
                catch (Exception e)
                {
                    DebugLog(e.ToString());
                    logger.OutputLog(e.ToString(), nameof(Connect));

                    // ConnectAsync(...).Wait wraps failures in an AggregateException, so the
                    // refused-connection SocketException has to be searched for along the
                    // InnerException chain.
                    var socketException = GetInnerSocketException(e);
                    if (socketException == null ||
                        socketException.SocketErrorCode != SocketError.ConnectionRefused)
                    {
                        // timeout or etc
                        throw;
                    }

                    retryCount++;
                    if (retryCount >= MaxRetryCount)
                    {
                        // A bare throw rethrows the caught exception unchanged, so the caller sees
                        // the exception from the last attempt.
                        throw;
                    }

                    Task.Delay(RetryIntervalMS).Wait();
                    DebugLog($"Client will retry Connect: {retryCount}");
                    logger.OutputLog($"Client will retry Connect: {retryCount}", nameof(Connect));
                    // retry
                    continue;
                }

                break;
            }
        }

        private void ConnectProcess(int timeout)
        {
            try
            {
                DebugLog("Client Connect before");
                // Every attempt starts from a new TcpClient, and the previous client and stream
                // are closed first, so nothing from a failed or older connection is reused.
                DisposeTcpClientResources();
                tcpClient = CreateTcpClient();
                // Wait(timeout) returns false when the connect has not finished in time. The
                // client is then disposed so the pending attempt is dropped, and a
                // TimeoutException is raised, which Connect does not retry.
                if (!tcpClient.ConnectAsync(new IPAddress(new byte[] { 127, 0, 0, 1 }), port).Wait(timeout))
                {
                    logger.OutputLog($"{this.GetType().FullName}#{nameof(Connect)} timeout." +
                                     $" timeout: {timeout}", nameof(ConnectProcess));

                    DisposeTcpClientResources();
                    throw new TimeoutException("Connect timeout.");
                }

                if (!tcpClient.Connected)
                {
                    DisposeTcpClientResources();
                    throw new SocketException((int)SocketError.NotConnected);
                }

                // The stream is taken only after a confirmed connection; Read and Write depend on
                // it being set.
                networkStream = tcpClient.GetStream();
                DebugLog($"Client Connect after. IsConnected: {IsConnected}");
            }
            catch (Exception e)
            {
                DebugLog(e.ToString());
                logger.OutputLog(e.ToString(), nameof(ConnectProcess));
                throw;
            }
        }

        private TcpClient CreateTcpClient()
        {
            return new TcpClient()
            {
                ReceiveTimeout = ReadTimeout,
                SendTimeout = WriteTimeout,
            };
        }

        private SocketException GetInnerSocketException(Exception exception)
        {
            // Walks from the outer exception inward and returns the first SocketException found,
            // or null if the chain has none.
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                if (e is SocketException)
                {
                    return e as SocketException;
                }
            }

            return null;
        }


        public int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                DebugLog("Client Read before");
                // -1 means either that no stream exists yet or that the read failed; it is kept
                // apart from 0, which NetworkStream.Read returns when the peer has closed the
                // connection.
                var readCount = networkStream?.Read(buffer, offset, count) ?? -1;
                DebugLog("Client Read after");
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
                DebugLog("Client Write before");
                // Failures are logged and swallowed, and a missing stream makes the call do
                // nothing, so the caller gets no signal that the bytes were not sent.
                networkStream?.Write(buffer, offset, count);
                DebugLog("Client Write after");
            }
            catch (Exception e)
            {
                DebugLog(e.ToString());
                logger.OutputLog(e.ToString(), nameof(Write));
            }
        }

        private void DisposeTcpClientResources()
        {
            // The stream is closed before the client that owns its socket.
            networkStream?.Close();
            networkStream?.Dispose();

            tcpClient?.Close();
            tcpClient?.Dispose();
        }

        private void DebugLog(string str)
        {
        }

        #region Dispose

        private bool disposed;

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes a second Dispose call a no-op.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                DisposeTcpClientResources();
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
