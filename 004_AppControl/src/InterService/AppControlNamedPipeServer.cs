/*
 * Serves named pipe commands on a dedicated thread, one client connection at a time. StartServer
 * creates a cancellation source and starts a thread that runs ListenClient. That loop creates a
 * server stream, waits for a client, wraps the stream in NamedPipeServerSocket and passes it with
 * _dictServices to CommandDispatcher. StopServer clears _threadStarted, cancels the pending wait
 * and joins the thread. The pipe name is built the same way as on the client, and
 * GetActiveUserName supplies the user of the active console session through the Windows Terminal
 * Services API.
 */
using System;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using AppControl.InterService.Interface;
using AppControl.Service;
using AppControl;
using AppControl.Interface;

namespace AppControl.InterService
{
    /// <summary>
    /// Provides a connection with named pipe.
    /// </summary>
    public class AppControlNamedPipeServer : CommandServiceServer
    {
        /// <summary>
        /// Object of Thread using in this class.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Object of CancellationTokenSource using in this class.
        /// </summary>
        CancellationTokenSource pipeConnectCancellationTokenSource;
        /// <summary>
        /// Start status of Thread.
        /// </summary>
        private bool _threadStarted;
        /// <summary>
        /// Name of NamedPipe.
        /// </summary>
        private string _pipeName;

        /// <summary>
        /// Resolved from DIContainer in the constructor; CreateServer is virtual, so a subclass can
        /// bypass it.
        /// </summary>
        private readonly INamedPipeServerStreamFactory _factory;

        private System.Threading.ManualResetEvent _mre = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// Timeout time during reading.
        /// </summary>
        public int ReadWaitTime { get; set; } = READ_WAIT_TIME;

        /// <summary>
        /// Timeout time during writing.
        /// </summary>
        public int WriteWaitTime { get; set; } = WRITE_WAIT_TIME;

        /// <summary>
        /// Initial values for ReadWaitTime and WriteWaitTime.
        /// </summary>
        private static readonly int READ_WAIT_TIME = 10000;
        private static readonly int WRITE_WAIT_TIME = 10000;
        /// <summary>
        /// Pause in milliseconds after each loop pass, whether it succeeded or failed, before the
        /// next server stream is created.
        /// </summary>
        private static readonly int SERVER_WAIT_TIME = 100;

        /// <summary>
        /// Class that processes socket on named pipe server.
        /// </summary>
        private class NamedPipeServerSocket : ICommandSocket
        {
            private INamedPipeServerStreamAdaptor _pipeStream;

            /// <summary>
            /// Constructor with parameters.
            /// </summary>
            public NamedPipeServerSocket(INamedPipeServerStreamAdaptor stream)
            {
                // A null stream is refused at construction, so a new socket always starts with a
                // stream.
                if (stream == null)
                {
                    throw new ArgumentNullException();
                }

                _pipeStream = stream;
            }

            public bool Connected
            {
                get
                {
                    return _pipeStream.IsConnected;
                }
            }

            /// <summary>
            /// Receive data.
            /// </summary>
            public int Receive(byte[] buffer, int offset, int count)
            {
                return _pipeStream?.Read(buffer, offset, count) ?? -1;
            }

            /// <summary>
            /// Send data.
            /// </summary>
            public int Send(byte[] buffer, int offset, int count)
            {
                // The adaptor's Write returns nothing, so count is reported as sent.
                _pipeStream?.Write(buffer, offset, count);
                return count;
            }

            /// <summary>
            /// Set timeout for connection.
            /// </summary>
            public void SetTimeout(int milisec, ConnectionDirection connection)
            {
                if (_pipeStream != null)
                {
                    switch (connection)
                    {
                        case ConnectionDirection.Both:
                            _pipeStream.WriteTimeout = milisec;
                            _pipeStream.ReadTimeout = milisec;
                            break;

                        case ConnectionDirection.Output:
                            _pipeStream.WriteTimeout = milisec;
                            break;

                        case ConnectionDirection.Input:
                            _pipeStream.ReadTimeout = milisec;
                            break;
                    }
                }
            }

            /// <summary>
            /// Connection with Client is shutted down.
            /// </summary>
            public void Shutdown(ConnectionDirection connection)
            {
                switch (connection)
                {
                    case ConnectionDirection.Both:
                    case ConnectionDirection.Input:
                    case ConnectionDirection.Output:
                        // Any direction disposes the whole stream; unlike Disconnect, _pipeStream
                        // stays assigned.
                        _pipeStream?.Dispose();
                        break;
                }
            }

            /// <summary>
            /// Connection with Client is ended.
            /// </summary>
            public void Disconnect()
            {
                if (_pipeStream != null)
                {
                    _pipeStream.Dispose();
                    _pipeStream = null;
                }
            }

            #region Dispose
            private bool disposedValue;

            /// <summary>
            /// disposedValue makes a repeated Dispose do nothing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (disposing)
                    {
                        Disconnect();
                    }
                    disposedValue = true;
                }
            }

            // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
            public void Dispose()
            {
                // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
                Dispose(true);
            }
            #endregion
        }
        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        public AppControlNamedPipeServer(string pipeName, bool addUserName = true)
        {
            // pipeNameを元に、パイプ名を作ります。
            if (addUserName)
            {
                // Must match the client's construction with the same base name and flag, or the
                // two sides use different pipe names.
                this._pipeName = pipeName + GetActiveUserName.Get();
            }
            else
            {
                this._pipeName = pipeName;
            }
            logger.OutputLog("AppControlNamedPipeServer pipeName..." + this._pipeName);

            // Every server stream in ListenClient is created through this factory by way of
            // CreateServer.
            _factory = DIContainer.GetInstance<INamedPipeServerStreamFactory>();
        }

        /// <summary>
        /// Start named pipe server.
        /// </summary>
        public override void StartServer()
        {
            // A second StartServer call while the thread exists does nothing; StopServer sets
            // _thread to null again.
            if (_thread == null)
            {
                // Set before the thread starts so the loop in ListenClient runs from its first
                // check.
                _threadStarted = true;
                // 名前付きパイプは、トークンをキャンセルし、再利用する前に配置する必要があります。
                pipeConnectCancellationTokenSource?.Dispose();
                // A new source is needed on each start because StopServer disposes the previous
                // one, and a disposed source cannot hand out tokens.
                pipeConnectCancellationTokenSource = new CancellationTokenSource();
                // スレッド
                _thread = new Thread((Object state) =>
                {
                    // The thread blocks on the async ListenClient until the loop ends, so
                    // StopServer's Join waits for it.
                    ListenClient(state).GetAwaiter().GetResult();
                });
                _thread.Start();
                logger.OutputLog("Start Server...");
            }
        }

        /// <summary>
        /// Stop named pipe server.
        /// </summary>
        public override void StopServer()
        {
            if (_thread != null)
            {
                // Order matters: clearing the flag stops further iterations, Cancel wakes a
                // pending WaitForConnection, and Join then waits for the loop to exit. A dispatch
                // already under way is not cancelled, so Join waits for it to finish.
                _threadStarted = false;
                _mre.Set();
                try
                {
                    pipeConnectCancellationTokenSource.Cancel();
                    // Threadを終了待ち
                    _thread.Join();
                }
                finally
                {
                    // Runs even if Cancel or Join throws, so _thread is always cleared and
                    // StartServer can start again.
                    pipeConnectCancellationTokenSource.Dispose();
                    _thread = null;
                    logger.OutputLog("Stop Server");
                }
            }
        }

        /// <summary>
        /// Wait for connection with Client by waiting for connection.
        /// </summary>
        private async Task ListenClient(object state)
        {
            try
            {
                logger.OutputLog("Wait Workflow Commands request from device.");

                // Checked once per iteration, so a stop takes effect only after the current client
                // or wait ends.
                while (_threadStarted)
                {
                    try
                    {
                        // A new server stream is made for each client, with up to 10 instances,
                        // byte mode and asynchronous I/O. It is disposed at the end of the
                        // iteration so the next client gets a fresh one.
                        using (var serverStream = CreateServer(_pipeName, PipeDirection.InOut, 10, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                        {
                            // When StopServer cancels the token, this wait throws. The inner catch
                            // prints the message, and after the sleep the loop sees _threadStarted
                            // false and ends.
                            await serverStream.WaitForConnection(pipeConnectCancellationTokenSource.Token).ConfigureAwait(false);
                            using (var socket = new NamedPipeServerSocket(serverStream))
                            {
                                // let the service dispatcher perform
                                using (var disp = new CommandDispatcher(_dictServices))
                                {
                                    // Dispatch runs only if the pipe still reports a connection
                                    // after the wait.
                                    if (socket.Connected)
                                    {
                                        logger.OutputLog("Wait Workflow Commands request from device.");
                                        disp.ProcessCommandSocket(socket);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Writes to the console rather than the logger and keeps the loop alive
                        // after a failed client session or stream creation.
                        Console.WriteLine(ex.Message);
                    }
                    System.Threading.Thread.Sleep(SERVER_WAIT_TIME);
                }

            }
            catch (Exception ex)
            {
                // Reached only by exceptions raised outside the inner try, such as from the
                // logging call before the loop.
                logger.OutputLog(ex.Message);
            }
        }

        /// <summary>
        /// Forwards the parameters unchanged to the factory.
        /// </summary>
        protected virtual INamedPipeServerStreamAdaptor CreateServer(string pipeName, PipeDirection direction, int maxNumber, PipeTransmissionMode mode, PipeOptions option)
        {
            return _factory.CreateServer(pipeName, direction, maxNumber, mode, option);
        }
    }

    /// <summary>
    /// Returns the user name of the session attached to the physical console, or an empty string
    /// when the query fails.
    /// </summary>
    public static class GetActiveUserName
    {
        enum WtsInfoClass
        {
            /// <summary>
            /// Numeric values of the Windows WTS_INFO_CLASS members; only WTSUserName is queried.
            /// </summary>
            WTSUserName = 5,
            WTSDomainName = 7,
        }
        [System.Runtime.InteropServices.DllImport("Wtsapi32.dll")]
        private static extern bool WTSQuerySessionInformation(
          System.IntPtr hServer, int sessionId, WtsInfoClass wtsInfoClass, out System.IntPtr ppBuffer, out uint pBytesReturned);
        [System.Runtime.InteropServices.DllImport("Wtsapi32.dll")]
        private static extern void WTSFreeMemory(IntPtr pointer);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern uint WTSGetActiveConsoleSessionId();
        public static string Get()
        {
            // アクティブユーザー情報の取得
            string consoleUser = string.Empty;
            // The session id is returned as uint and cast to int for WTSQuerySessionInformation.
            uint dwSessionID = WTSGetActiveConsoleSessionId();

            IntPtr buf;
            uint len;
            // IntPtr.Zero as the server handle targets the local machine; when the query fails,
            // the empty string is returned and no buffer needs freeing.
            if (!WTSQuerySessionInformation(IntPtr.Zero, (int)dwSessionID, WtsInfoClass.WTSUserName, out buf, out len)) { return consoleUser; }
            // The buffer belongs to the WTS API, so it is copied into a managed string first and
            // only then released with WTSFreeMemory.
            consoleUser = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(buf);
            WTSFreeMemory(buf);
            return consoleUser;
        }
    }
}
