/*
 * Client-side TCP transport. For each call it opens a fresh IPv4 connection to the configured
 * service address and port, sends one request, waits for one response, and closes the connection.
 * The request body is the caller's object serialized to JSON and encoded as UTF-8, while the
 * client's CodePage is only written into the CharSet field. Requestor does the sending and
 * receiving over the nested NetworkCommandSocket, and the response Status decides whether the body
 * is read as the expected result type or as an ErrorMessage. Failures, including connection
 * failures and non-success statuses, come back as a CommandResult with a status and a message
 * rather than as exceptions.
 */
using System;
using System.Net.Sockets;

namespace AppControl.Service
{
    /// <summary>
    /// サービスクライアント側（AppLauncher側）における
    /// ネットワーク用リクエスト送受信処理
    /// </summary>
    public class NetworkCommandServiceClient : CommandServiceClient
    {
        /// <summary>
        /// ネットワーク用コマンドソケットクラス
        /// </summary>
        public class NetworkCommandSocket : ICommandSocket, IDisposable
        {
            /// <summary>
            /// ソケット
            /// </summary>
            private System.Net.Sockets.Socket _socket;

            /// <summary>
            /// 通信処理Socket接続メソッド
            /// </summary>
            /// <param name="ipAddress">IPアドレス</param>
            /// <param name="port">ポート番号</param>
            /// <returns>処理結果</returns>
            public bool Connect(string ipAddress, int port)
            {
                // Kept in a local until Connect succeeds, so a failed attempt never leaves a
                // half-open socket in _socket.
                var socket = default(System.Net.Sockets.Socket);
                try
                {
                    // An IPv4 TCP stream socket.
                    socket = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(ipAddress, port);
                    _socket = socket;
                    return true;    // 成功
                }
                catch (Exception)
                {
                    if (socket != null)
                    {
                        // Any failure, such as an address that cannot be reached, disposes the new
                        // socket and returns false instead of throwing.
                        socket.Dispose();
                    }
                    return false;    // 失敗
                }
            }

            /// <summary>
            /// 接続状態ステータス
            /// </summary>
            public bool Connected { get { return _socket?.Connected ?? false; } }

            /// <summary>
            /// 通信処理Socket接続解除メソッド
            /// </summary>
            public void Disconnect()
            {
                // Disposes the socket; does nothing if Connect never succeeded.
                _socket?.Dispose();
            }

            /// <summary>
            /// 電文受信処理メソッド
            /// </summary>
            /// <param name="buffer">受信バッファ</param>
            /// <param name="offset">受信バッファ格納位置</param>
            /// <param name="count">受信バッファ長</param>
            /// <returns>処理結果</returns>
            public int Receive(byte[] buffer, int offset, int count)
            {
                // Returns -1 when there is no socket, which ends Requestor's receive loop; a
                // result of 0 means the peer has closed its side.
                return _socket?.Receive(buffer, offset, count, SocketFlags.None) ?? -1;
            }

            /// <summary>
            /// 電文送信処理メソッド
            /// </summary>
            /// <param name="buffer">送信バッファ</param>
            /// <param name="offset">送信バッファ格納位置</param>
            /// <param name="count">送信バッファ長</param>
            /// <returns>処理結果</returns>
            public int Send(byte[] buffer, int offset, int count)
            {
                // Returns -1 when not connected; otherwise the byte count the socket reports as
                // sent.
                return _socket?.Send(buffer, offset, count, SocketFlags.None) ?? -1;
            }

            /// <summary>
            /// タイムアウト設定処理メソッド
            /// </summary>
            /// <param name="milisec">タイムアウトウェイト時間</param>
            /// <param name="connection">コネクション種別</param>
            public void SetTimeout(int milisec, ConnectionDirection connection)
            {
                // Timeouts are in milliseconds, and the calls are skipped when there is no socket.
                switch (connection)
                {
                    case ConnectionDirection.Both:
                        _socket?.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, milisec);
                        _socket?.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, milisec);
                        break;
                    case ConnectionDirection.Output:
                        _socket?.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, milisec);
                        break;
                    case ConnectionDirection.Input:
                        _socket?.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, milisec);
                        break;
                }
            }

            /// <summary>
            /// シャットダウン処理メソッド
            /// </summary>
            /// <param name="connection">コネクション種別</param>
            public void Shutdown(ConnectionDirection connection)
            {
                // Input maps to SocketShutdown.Receive and Output to SocketShutdown.Send.
                switch (connection)
                {
                    case ConnectionDirection.Both:
                        _socket?.Shutdown(SocketShutdown.Both);
                        break;
                    case ConnectionDirection.Input:
                        _socket?.Shutdown(SocketShutdown.Receive);
                        break;
                    case ConnectionDirection.Output:
                        _socket?.Shutdown(SocketShutdown.Send);
                        break;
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
        /// サービスアプリ側IPアドレス
        /// </summary>
        private string ServiceAddress { get; set; }
        /// <summary>
        /// ポート
        /// </summary>
        private int CommandPort { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="serviceAddress">サービスアプリ側IPアドレス</param>
        /// <param name="port">ポート番号</param>
        /// <param name="commandCategory">業務分類</param>
        /// <param name="codePage">文字コードセット</param>
        public NetworkCommandServiceClient(string serviceAddress, int port, byte commandCategory, CodePage codePage) : base(commandCategory, codePage)
        {
            ServiceAddress = serviceAddress;
            CommandPort = port;
        }

        /// <summary>
        /// ネットワークリクエスト要求送受信メソッド
        /// </summary>
        /// <typeparam name="REQUEST">リクエストデータタイプ</typeparam>
        /// <typeparam name="RESPONSE"> レスポンスデータタイプ</typeparam>
        /// <param name="commandKind">コマンド資料</param>
        /// <param name="request">リクエスト要求データ</param>
        /// <returns>取得結果</returns>
        public override CommandResult<RESPONSE> ProcessCommandRequest<REQUEST, RESPONSE>(byte commandKind, REQUEST request)
        {
            // Starts as Error, so any exception thrown before a response status is known is
            // reported as a general error.
            CommandStatus retStatus = CommandStatus.Error;
            try
            {
                logger.OutputLog("Start connecting to device (" + ServiceAddress + ")...", nameof(ProcessCommandRequest));

                // A new connection for each call; the using block closes it on every path,
                // including the throws below.
                using (var sock = new NetworkCommandSocket())
                {
                    if (sock.Connect(ServiceAddress, CommandPort))
                    {
                        logger.OutputLog("Connection is established.", nameof(ProcessCommandRequest));

                        // Request header: Category from the client, CommandKind from the caller,
                        // and CharSet from CodePage.
                        var req = new CommandRequest();
                        req.Category = CommandCategory;
                        req.CommandKind = commandKind;
                        req.CharSet = (ushort)CodePage;

                        // The body is always UTF-8 JSON whatever CodePage says. Length is set from
                        // the encoded byte count so that ToByteArray writes the whole body.
                        req.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson<REQUEST>(request), CodePage.UTF_8);
                        req.Length = (uint)req.Content.Length;

                        // Requestor deals with partial reads and retries, and returns an error
                        // response instead of throwing.
                        var requestor = new Requestor();
                        var res = requestor.ProcessCommand(sock, req);
                        // The response's Status byte is kept in retStatus, so a failure thrown
                        // below is reported with the service's own status.
                        retStatus = (CommandStatus)res.Status;
                        if (retStatus != CommandStatus.Success)
                        {
                            // A non-success body is read as an ErrorMessage, and its text becomes
                            // the exception message that the catch copies into ErrorMessage.
                            ErrorMessage errorMessage = CommonCommand.DeserializeFromJson<ErrorMessage>(CommonCommand.ConvertByteArrayToString(res.Content, CodePage.UTF_8));

                            throw new Exception(errorMessage.Message);
                        }

                        // Reset to Error so that a failure while deserializing the result is not
                        // reported with Success status.
                        retStatus = CommandStatus.Error;
                        // An empty body leaves Content null, and decoding null throws, so in that
                        // case this path returns Error.
                        var result = CommonCommand.DeserializeFromJson<RESPONSE>(CommonCommand.ConvertByteArrayToString(res.Content, CodePage.UTF_8));

                        return new CommandResult<RESPONSE>() { Status = CommandStatus.Success, Result = result };
                    }
                    else
                    {
                        logger.OutputLog("Connection has failed.", nameof(ProcessCommandRequest));
                        // Connection failures get their own status, which lets callers tell them
                        // apart from errors reported by the service.
                        retStatus = CommandStatus.ErrorConnectionFailure;

                        throw new Exception("Connection has failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the deliberate throws above, becomes a result instead
                // of propagating to the caller.
                logger.OutputLog(ex.Message, nameof(ProcessCommandRequest));
                return new CommandResult<RESPONSE>()
                {
                    Status = retStatus,
                    ErrorMessage = ex.Message
                };
            }
            finally
            {
                // Logged on success and on failure alike.
                logger.OutputLog("Request processing from device is terminated.", nameof(ProcessCommandRequest));
            }
        }

        /// <summary>
        /// ネットワークリクエスト要求送受信メソッド
        /// </summary>
        /// <typeparam name="REQUEST">リクエストデータタイプ</typeparam>
        /// <param name="commandKind">コマンド資料</param>
        /// <param name="request">リクエスト要求データ</param>
        /// <returns>取得結果</returns>
        public override CommandResult ProcessCommandRequest<REQUEST>(byte commandKind, REQUEST request)
        {
            // Same flow as the generic overload, but with no result payload, so the body of a
            // success response is never read.
            CommandStatus retStatus = CommandStatus.Error;
            try
            {
                logger.OutputLog("Start connecting to device (" + ServiceAddress + ")...", nameof(ProcessCommandRequest));

                using (var sock = new NetworkCommandSocket())
                {
                    if (sock.Connect(ServiceAddress, CommandPort))
                    {
                        logger.OutputLog("Connection is established.", nameof(ProcessCommandRequest));

                        var req = new CommandRequest();
                        req.Category = CommandCategory;
                        req.CommandKind = commandKind;
                        req.CharSet = (ushort)CodePage;

                        req.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson<REQUEST>(request), CodePage.UTF_8);
                        req.Length = (uint)req.Content.Length;

                        var requestor = new Requestor();
                        var res = requestor.ProcessCommand(sock, req);
                        retStatus = (CommandStatus)res.Status;
                        if (retStatus != CommandStatus.Success)
                        {
                            // If a non-success response has an empty body, Content is null and
                            // decoding throws; the reported message is then that exception's text,
                            // while retStatus still holds the service's status.
                            ErrorMessage errorMessage = CommonCommand.DeserializeFromJson<ErrorMessage>(CommonCommand.ConvertByteArrayToString(res.Content, CodePage.UTF_8));

                            throw new Exception(errorMessage.Message);
                        }

                        // Success is decided by the status alone, and any body is ignored.
                        return new CommandResult() { Status = CommandStatus.Success };
                    }
                    else
                    {
                        logger.OutputLog("Connection has failed.", nameof(ProcessCommandRequest));
                        retStatus = CommandStatus.ErrorConnectionFailure;

                        throw new Exception("Connection has failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog(ex.Message, nameof(ProcessCommandRequest));
                return new CommandResult()
                {
                    Status = retStatus,
                    ErrorMessage = ex.Message
                };
            }
            finally
            {
                logger.OutputLog("Request processing from device is terminated.", nameof(ProcessCommandRequest));
            }
        }
    }
}
