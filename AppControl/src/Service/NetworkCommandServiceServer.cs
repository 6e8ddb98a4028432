/*
 * Service-side TCP transport. A background thread polls a TcpListener on all local IPv4 addresses,
 * and each accepted client is served on the thread pool: it is wrapped in NetworkCommandSocket and
 * handed to a CommandDispatcher built over the shared plugin table. One request is processed per
 * connection, after which the socket and dispatcher are disposed and the connection closes.
 * StartServer and StopServer drive the loop through _threadStarted and the listener. A counter
 * shared by all handler tasks triggers a full garbage collection every 32 connections.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace AppControl.Service
{
    /// <summary>
    /// リクエストサービスサーバー側（サービスアプリ側）における
    /// ネットワーク用リクエスト送受信処理
    /// </summary>
    public class NetworkCommandServiceServer : CommandServiceServer
    {
        /// <summary>
        /// ネットワーク用リクエストソケット
        /// </summary>
        private class NetworkCommandSocket : ICommandSocket, IDisposable
        {
            /// <summary>
            /// Tcpクライアント
            /// </summary>
            private TcpClient _tcpClient;

            /// <summary>
            /// ネットワークストリーム
            /// </summary>
            private NetworkStream _networkStream;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="client">Tcpクライアント側Socket</param>
            public NetworkCommandSocket(TcpClient client)
            {
                // A null client is refused with ArgumentNullException.
                if (client == null)
                {
                    throw new ArgumentNullException();
                }

                _tcpClient = client;
                // All reads and writes go through this stream; the TcpClient is kept for
                // Connected, for timeouts and for final disposal.
                _networkStream = client.GetStream();
            }

            /// <summary>
            /// 接続状態ステータス
            /// </summary>
            public bool Connected
            {
                get
                {
                    return _tcpClient.Connected;
                }
            }

            /// <summary>
            /// 電文受信処理メソッド
            /// </summary>
            /// <param name="buffer">受信バッファ</param>
            /// <param name="offset">受信バッファ格納位置</param>
            /// <param name="count">受信バッファ長</param>
            /// <returns>受信データ長</returns>
            public int Receive(byte[] buffer, int offset, int count)
            {
                // Read waits until data arrives or the peer closes, and returns 0 at end of
                // stream; -1 is returned only after Disconnect has cleared the stream.
                return _networkStream?.Read(buffer, offset, count) ?? -1;
            }

            /// <summary>
            /// 電文送信処理メソッド
            /// </summary>
            /// <param name="buffer">送信バッファ</param>
            /// <param name="offset">送信バッファ格納位置</param>
            /// <param name="count">送信バッファ長</param>
            /// <returns>送信データ長</returns>
            public int Send(byte[] buffer, int offset, int count)
            {
                // NetworkStream.Write either sends everything or throws, so count is returned as
                // the number of bytes sent.
                if (_networkStream != null)
                {
                    _networkStream?.Write(buffer, offset, count);
                    return count;
                }
                else
                {
                    return -1;
                }
            }

            /// <summary>
            /// タイムアウト設定処理メソッド
            /// </summary>
            /// <param name="milisec">タイムアウトウェイト時間</param>
            /// <param name="connection">コネクション種別</param>
            public void SetTimeout(int milisec, ConnectionDirection connection)
            {
                // TcpClient timeouts are in milliseconds.
                switch (connection)
                {
                    case ConnectionDirection.Both:
                        _tcpClient.SendTimeout = milisec;
                        _tcpClient.ReceiveTimeout = milisec;
                        break;
                    case ConnectionDirection.Output:
                        _tcpClient.SendTimeout = milisec;
                        break;
                    case ConnectionDirection.Input:
                        _tcpClient.ReceiveTimeout = milisec;
                        break;
                }
            }

            /// <summary>
            /// シャットダウン処理メソッド
            /// </summary>
            /// <param name="connection">コネクション種別</param>
            public void Shutdown(ConnectionDirection connection)
            {
                // Every direction is handled the same way, by disposing the stream; the field is
                // not cleared here.
                switch (connection)
                {
                    case ConnectionDirection.Both:
                    case ConnectionDirection.Output:
                    case ConnectionDirection.Input:
                        _networkStream?.Dispose();
                        break;
                }
            }

            /// <summary>
            /// 接続解除メソッド
            /// </summary>
            public void Disconnect()
            {
                // The stream is disposed before the client, and both fields are cleared so that
                // Receive and Send then return -1.
                if (_networkStream != null)
                {
                    _networkStream.Dispose();
                    _networkStream = null;
                }

                if (_tcpClient != null)
                {
                    _tcpClient.Dispose();
                    _tcpClient = null;
                }
            }

            #region IDisposable Support
            private bool disposedValue = false;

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

        /// <summary>
        /// クライアントアクセプト上限
        /// </summary>
        private static readonly int ClientAcceptLimit = 10;

        /// <summary>
        /// サーバー処理待ち時間
        /// </summary>
        private static readonly int SERVER_WAIT_TIME = 100;

        /// <summary>
        /// ガーベージコレクション実行回数
        /// </summary>
        private static readonly int countNumForGC = 30;

        /// <summary>
        /// サーバーポート番号
        /// </summary>
        private int CommandPort { get; set; }

        /// <summary>
        /// ネットワークリクエストソケットリスナー
        /// </summary>
        private TcpListener _listener;
        /// <summary>
        /// ネットワークリクエストソケットスレッド
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// ネットワークリクエストソケットスレッド起動判定
        /// </summary>
        private bool _threadStarted = false;

        /// <summary>
        /// リクエスト受信カウンタ
        /// </summary>
        private int countForRequest = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="commandPort">サーバーポート番号</param>
        public NetworkCommandServiceServer(int commandPort)
        {
            CommandPort = commandPort;

            // Created here but not listening until StartServer; IPAddress.Any accepts connections
            // on every local IPv4 address.
            _listener = new TcpListener(IPAddress.Any, CommandPort);
        }

        /// <summary>
        /// サーバー起動メソッド
        /// </summary>
        public override void StartServer()
        {
            // A second StartServer while running does nothing, and once StopServer has cleared
            // _thread the server can be started again.
            if (_thread == null)
            {
                // Set before the thread starts, so that ListenClient's loop does not exit
                // immediately.
                _threadStarted = true;

                _listener.Start(ClientAcceptLimit);

                _thread = new Thread(ListenClient);
                _thread.Start();

                logger.OutputLog("Start Server...", nameof(StartServer));
            }
        }

        /// <summary>
        /// サーバー停止メソッド
        /// </summary>
        public override void StopServer()
        {
            if (_thread != null)
            {
                // Clearing the flag ends the poll loop within one SERVER_WAIT_TIME. Stopping the
                // listener also makes a later Pending call throw, which ListenClient catches and
                // logs.
                _threadStarted = false;
                try
                {
                    _listener.Stop();
                    // Waits only for the listener thread; handler tasks that are already running
                    // are not waited on.
                    _thread.Join();
                }
                finally
                {
                    // Cleared even if Stop or Join throws, so StartServer can run again.
                    _thread = null;

                    logger.OutputLog("Stop Server", nameof(StopServer));
                }
            }
        }

        /// <summary>
        /// リスナー処理メソッド
        /// </summary>
        /// <param name="state">状態</param>
        private void ListenClient(object state)
        {
            try
            {
                // Polling Pending and then sleeping keeps the thread from blocking in accept, so
                // it can notice when _threadStarted becomes false.
                while (_threadStarted)
                {
                    // クライアントアクセプトを確認
                    if (_listener.Pending())
                    {
                        // Blocks on the accept result; Pending has just reported a waiting client.
                        var client = _listener.AcceptTcpClientAsync().Result;
                        logger.OutputLog("Connection is established from " + client.Client.RemoteEndPoint.ToString() + ".", nameof(ListenClient));
                        // Each client is served on the thread pool so the loop can go back to
                        // polling. Exceptions inside the try are logged there and never reach this
                        // thread.
                        Task.Run(() =>
                        {
                            try
                            {
                                // ソケット作成
                                using (var sock = new NetworkCommandSocket(client))
                                {
                                    // 依頼ハンドラ処理
                                    using (var dispatcher = new CommandDispatcher(_dictServices))
                                    {
                                        // Only one request is processed. The dispatcher's false
                                        // result is not acted on, and the connection closes either
                                        // way.
                                        if (sock.Connected)
                                        {
                                            logger.OutputLog("Wait Workflow Commands request from device.", nameof(ListenClient));
                                            if (!dispatcher.ProcessCommandSocket(sock))
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.OutputLog(ex.Message, nameof(ListenClient));
                            }
                            logger.OutputLog("Connection is closed", nameof(ListenClient));

                            // Garbage Collection
                            if (countForRequest++ > countNumForGC)
                            {
                                // countForRequest++ compares the old value, so collection runs
                                // when that value was 31, which is the 32nd connection after each
                                // reset. The counter is shared by all handler tasks.
                                countForRequest = 0;
                                GC.Collect();
                            }
                        });
                    }
                    Thread.Sleep(SERVER_WAIT_TIME);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the loop, such as the listener being stopped, is logged and ends
                // the thread.
                logger.OutputLog(ex.Message, nameof(ListenClient));
            }
        }
    }
}
