/*
 * Listens for pipe clients on its own thread and passes each connection to a CommandDispatcher.
 * StartServer starts a thread that runs ListenClient to completion. Each loop pass creates a
 * server stream, awaits a client with a cancellable wait, wraps the stream in
 * NamedPipeServerSocket and lets a dispatcher process it, then disposes all three and pauses
 * before the next pass. StopServer clears the running flag, cancels the pending wait and joins the
 * thread, in that order. GetActiveUserName supplies the user suffix that both this server and
 * AppControlNamedPipeClient append to pipe names on Windows.
 */
using AppControl.InterService.Interface;
using AppControl.Service;
using System;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace AppControl.InterService
{
    /// <summary>
    /// 名前付きパイプを使用して通信する場合のコマンド受信管理。
    /// </summary>
    /// 
    public class AppControlNamedPipeServer : CommandServiceServer
    {
        /// <summary>
        /// Default values, in milliseconds, for the ReadWaitTime and WriteWaitTime properties
        /// below.
        /// </summary>
        static readonly int READ_WAIT_TIME = 10000;
        static readonly int WRITE_WAIT_TIME = 10000;
        /// <summary>
        /// Pause in milliseconds between listen passes, taken after every connection and after
        /// every error.
        /// </summary>
        static readonly int SERVER_WAIT_TIME = 100;

        /// <summary>
        /// 読み取り待機時間(ms)
        /// </summary>
        public int ReadWaitTime { get; set; } = READ_WAIT_TIME;

        /// <summary>
        /// 書き込み待機時間(ms)
        /// </summary>
        public int WriteWaitTime { get; set; } = WRITE_WAIT_TIME;

        /// <summary>
        /// Non-null from StartServer until StopServer finishes, which is what makes a second
        /// StartServer a no-op.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Recreated on every start because a cancelled source stays cancelled; its token is passed
        /// to every WaitForConnection.
        /// </summary>
        private CancellationTokenSource pipeConnectCancellationTokenSource;
        private string _pipeName;
        private readonly INamedPipeServerStreamFactory _factory;
        /// <summary>
        /// Loop condition of ListenClient; StopServer clears it, so the loop ends after its current
        /// pass.
        /// </summary>
        private bool _threadStarted = false;

        private ManualResetEvent _mre = new ManualResetEvent(false);


        /// <summary>
        /// パイプの処理を開始
        /// </summary>
        public AppControlNamedPipeServer(string pipeName, bool addUserName = true)
        {
            // Same naming as AppControlNamedPipeClient: per console user on Windows only.
            _pipeName = addUserName && OperatingSystem.IsWindows() ? pipeName + GetActiveUserName.Get() : pipeName;
            // Resolved once from DIContainer; the virtual CreateServer uses it unless a subclass
            // overrides that method.
            _factory = DIContainer.GetInstance<INamedPipeServerStreamFactory>();
        }
        /// <summary>
        /// サーバーのリスナーを開始します。
        /// </summary>
        public override void StartServer()
        {
            if (_thread == null)
            {
                _threadStarted = true;
                pipeConnectCancellationTokenSource?.Dispose();
                pipeConnectCancellationTokenSource = new CancellationTokenSource();
                // The thread waits for the whole listen loop, so StopServer's Join returns only
                // once the loop has ended.
                _thread = new Thread(state => ListenClient(state).GetAwaiter().GetResult());
                _thread.Start();
                logger.OutputLog("Start Server...", nameof(StartServer));
            }
        }
        /// <summary>
        /// サーバーの処理を停止します。
        /// </summary>
        public override void StopServer()
        {
            // Does nothing when the server was never started or has already been stopped.
            if (_thread != null)
            {
                this._threadStarted = false;
                this._mre.Set();

                try
                {
                    // Cancel signals the token the pending WaitForConnection was given. Join then
                    // blocks until ListenClient returns, which includes waiting for any dispatch
                    // already in progress.
                    pipeConnectCancellationTokenSource.Cancel();
                    _thread.Join();
                }
                finally
                {
                    // Runs even if Cancel or Join throws, so _thread is always cleared and
                    // StartServer can start a fresh thread.
                    pipeConnectCancellationTokenSource.Dispose();
                    _thread = null;
                    logger.OutputLog("Stop Server", nameof(StopServer));
                }
            }
        }

        /// <summary>
        /// Runs on _thread, which blocks on the returned task. An exception inside a pass,
        /// including one from a cancelled wait, is printed and the loop goes on; only the flag,
        /// checked after the pause, ends the loop.
        /// </summary>
        private async Task ListenClient(object state)
        {
            try
            {
                logger.OutputLog("Wait Workflow Commands request from device.", nameof(ListenClient));

                while (_threadStarted)
                {

                    try
                    {
                        // A fresh stream for each pass, disposed when the pass ends, so each pass
                        // serves at most one client.
                        using (INamedPipeServerStreamAdaptor serverStream = CreateServer(_pipeName, PipeDirection.InOut, 10, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                        {
                            //接続を待機
                            await serverStream.WaitForConnection(pipeConnectCancellationTokenSource.Token).ConfigureAwait(false);

                            // After the await, this code may run on a thread-pool thread while
                            // _thread stays blocked waiting for the task.
                            using (var nss = new NamedPipeServerSocket(serverStream))
                            {
                                // A new dispatcher for each connection, built from _dictServices
                                // and disposed when the pass ends.
                                using (CommandDispatcher dispatcher = new CommandDispatcher(this._dictServices))
                                {
                                    // A client that has already gone is skipped without
                                    // dispatching.
                                    if (nss.Connected == true)
                                    {
                                        logger.OutputLog("Wait Workflow Commands request from device.", nameof(ListenClient));
                                        // Called without await, so the pass reaches its pause only
                                        // after this call returns.
                                        dispatcher.ProcessCommandSocket(nss);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-pass errors go to the console, not to the logger, and the loop
                        // continues.
                        System.Console.WriteLine(ex.Message);
                    }
                    Thread.Sleep(SERVER_WAIT_TIME);
                }
            }
            catch (Exception ex)
            {
                // Reached only by an exception outside the per-pass try. The listener then stops
                // while _thread stays set.
                logger.OutputLog(ex.Message, nameof(ListenClient));
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply its own stream instead of using the factory.
        /// </summary>
        protected virtual INamedPipeServerStreamAdaptor CreateServer(string pipeName, PipeDirection direction, int maxNumber, PipeTransmissionMode mode, PipeOptions option)
        {
            return _factory.CreateServer(pipeName, direction, maxNumber, mode, option);
        }
        /// <summary>
        /// CommandSocketのNamedPipe用の実装
        /// </summary>
        private class NamedPipeServerSocket : ICommandSocket
        {
            /// <summary>
            /// This is the same adaptor ListenClient holds in its using block, so after this
            /// socket's Dispose it receives a second Dispose from there.
            /// </summary>
            private INamedPipeServerStreamAdaptor _pipeStream;

            public NamedPipeServerSocket(INamedPipeServerStreamAdaptor stream)
            {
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
            /// byte配列を受信する
            /// </summary>
            /// <param name="buffer">格納場所</param>
            /// <param name="offset">オフセット</param>
            /// <param name="count">数</param>
            /// <returns>読み取ったbyte数</returns>
            public int Receive(byte[] buffer, int offset, int count)
            {
                // Returns -1 once Disconnect has released the stream.
                return _pipeStream?.Read(buffer, offset, count) ?? -1;
            }
            /// <summary>
            /// byte配列を送信する
            /// </summary>
            /// <param name="buffer">対象</param>
            /// <param name="offset">オフセット</param>
            /// <param name="count">数</param>
            /// <returns>送信したbyte数</returns>
            public int Send(byte[] buffer, int offset, int count)
            {
                // Returns count even when the stream was already released, so the return value
                // does not show whether anything was written.
                _pipeStream?.Write(buffer, offset, count);
                return count;
            }
            public void SetTimeout(int milisec, ConnectionDirection connection)
            {

                if (_pipeStream != null)
                {
                    switch (connection)
                    {
                        case ConnectionDirection.Both:
                            {
                                _pipeStream.WriteTimeout = milisec;
                                _pipeStream.ReadTimeout = milisec;
                            }
                            break;
                        case ConnectionDirection.Output:
                            _pipeStream.WriteTimeout = milisec;
                            break;
                        case ConnectionDirection.Input:
                            _pipeStream.ReadTimeout = milisec;
                            break;
                        default:
                            break;
                    }
                }
            }


            public void Shutdown(ConnectionDirection connection)
            {
                // As in the client socket, any defined direction disposes the whole stream, and
                // the field keeps its reference.
                switch (connection)
                {
                    case ConnectionDirection.Both:
                    case ConnectionDirection.Input:
                    case ConnectionDirection.Output:
                        break;
                    default:
                        return;
                }
                _pipeStream?.Dispose();
            }

            /// <summary>
            /// 初期化削除処理
            /// </summary>
            public void Disconnect()
            {
                if (_pipeStream != null)
                {
                    _pipeStream.Dispose();
                    _pipeStream = null;
                }
            }

            #region IDisposable Support
            private bool disposedValue = false; // 重複する呼び出しを検出するには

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

            public void Dispose()
            {
                Dispose(true);
            }
            #endregion
        }
    }

    /// <summary>
    /// Returns the name of the user at the active console session on Windows, or the user of this
    /// process on other platforms.
    /// </summary>
    public static class GetActiveUserName
    {
        enum WtsInfoClass
        {
            /// <summary>
            /// These values are passed straight to the native query, so they must match its
            /// info-class numbering.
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
            // Without Terminal Services (macOS, Linux) the active user is the user of this process.
            if (!OperatingSystem.IsWindows())
            {
                return Environment.UserName;
            }
            // アクティブユーザー情報の取得
            string consoleUser = string.Empty;
            uint dwSessionID = WTSGetActiveConsoleSessionId();

            IntPtr buf;
            uint len;
            // On failure the empty string is returned, so the callers append nothing to the pipe
            // name.
            if (!WTSQuerySessionInformation(IntPtr.Zero, (int)dwSessionID, WtsInfoClass.WTSUserName, out buf, out len)) { return consoleUser; }
            // The string is copied out before WTSFreeMemory releases the buffer the query
            // allocated; the reverse order would read freed memory.
            consoleUser = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(buf);
            WTSFreeMemory(buf);
            return consoleUser;
        }
    }
}
