/*
 * Sends one command per call to a pipe server and turns the reply into a CommandResult. Each
 * ProcessCommandRequest opens its own NamedPipeClientSocket, serializes the request to JSON in
 * UTF-8, wraps it in a CommandRequest and lets Requestor exchange it for a CommandResponse. The
 * socket is disposed when the call ends. A non-success status makes the reply body be read as an
 * ErrorMessage. Every exception inside the call, connection failure included, is caught and
 * returned as a result whose Status shows how far the call got. The socket gets its stream adaptor
 * from a factory resolved through DIContainer, so the transport behind it can be swapped.
 */
using System;
using System.IO.Pipes;
using AppControl.InterService.Interface;
using AppControl.Service;

namespace AppControl.InterService
{
    /// <summary>
    /// 名前付きパイプを使用して通信する場合のコマンド送信管理。
    /// </summary>
    public class AppControlNamedPipeClient : Service.CommandServiceClient
    {

        /// <summary>
        /// Final pipe name: on Windows, when addUserName is true, the active user's name is
        /// appended, and the server builds its name the same way, so both sides must agree on
        /// addUserName for Connect to find the pipe.
        /// </summary>
        private string _pipeName;
        private string _serverName;
        /// <summary>
        /// Applies only to waiting for the connection; nothing in this class sets a send or receive
        /// timeout.
        /// </summary>
        private int _timeOut;
        /// <summary>
        /// AppControlNamedPipeClientオブジェクトの初期化を行います。
        /// 処理内容の種類[必須]
        /// pipeName：名前付きパイプ名の指定[必須]
        /// serverName：サーバーネームの指定。省略時はローカル。
        /// timeout：名前付きパイプへの接続タイムアウト時間の指定。省略時は30秒。
        /// </summary>
        public AppControlNamedPipeClient(byte commandCategory, string pipeName, string serverName = ".", int timeOut = 30000, bool addUserName = true) : base(commandCategory, AppControl.CodePage.UTF_8)
        {
            _timeOut = timeOut;
            // Windows pipes are per console user (the server appends the same name); other
            // platforms map the plain pipe name to a TCP port.
            _pipeName = addUserName && OperatingSystem.IsWindows() ? pipeName + GetActiveUserName.Get() : pipeName;
            _serverName = serverName;
        }
        /// <summary>
        /// コマンドの送信要求を発信し、結果応答を受信します。後処理は自動で実行されます。
        /// </summary>
        /// <typeparam name="REQUEST">requestのオブジェクト型</typeparam>
        /// <typeparam name="RESPONSE">responseのオブジェクト型</typeparam>
        /// <param name="request">実行するコマンドのリクエストパラメータが格納されたオブジェクト</param>
        /// <returns>実行されたコマンドのリザルトパラメータが格納されたオブジェクトとエラー結果</returns>
        public override CommandResult<RESPONSE> ProcessCommandRequest<REQUEST, RESPONSE>(byte commandKind, REQUEST request)
        {
            // Starts as Error, so an exception before a reply arrives, such as a serialization
            // failure or one raised inside Requestor, is reported as Error. Later steps overwrite
            // it with ErrorConnectionFailure or with the server's own status before they throw.
            CommandStatus retCode = CommandStatus.Error;
            try
            {
                logger.OutputLog("Start connecting to pipe (" + _pipeName + ")...", nameof(ProcessCommandRequest));
                // A new socket for each call, released on every exit path, including the return
                // from inside the block and any exception, through Dispose calling Disconnect.
                using (var cs = new NamedPipeClientSocket())
                {
                    // Connect reports failure by returning false instead of throwing, and it has
                    // already disposed any half-created stream.
                    if (cs.Connect(_serverName, _pipeName, _timeOut))
                    {
                        logger.OutputLog("Connection is established.", nameof(ProcessCommandRequest));

                        CommandRequest cmdrequest = new CommandRequest();

                        cmdrequest.Category = this.CommandCategory;
                        cmdrequest.CommandKind = commandKind;
                        // The constructor hands UTF_8 to the base class, and Content below is
                        // always encoded as UTF-8 whatever CodePage holds.
                        cmdrequest.CharSet = (ushort)this.CodePage;
                        cmdrequest.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(request), AppControl.CodePage.UTF_8);
                        // Length is the encoded byte count, not the character count. For example,
                        // the JSON text {"a":"é"} has 9 characters but 10 UTF-8 bytes, so 10 is
                        // sent; this is why Length must be set after Content.
                        cmdrequest.Length = (uint)cmdrequest.Content.Length;

                        var requestor = new Requestor();
                        // Sending and receiving happen inside Requestor over cs; this method sees
                        // only the resulting CommandResponse.
                        CommandResponse response = requestor.ProcessCommand(cs, cmdrequest);

                        // 応答電文からコード取得
                        retCode = (CommandStatus)response.Status;

                        // Any status other than Success, including Status_ServiceDependent, counts
                        // as failure. The reply body is then read as an ErrorMessage and its text
                        // is thrown, so the catch returns the server's status together with that
                        // text.
                        if (retCode != CommandStatus.Success)
                        {
                            // エラー詳細メッセージ
                            ErrorMessage errMsg = CommonCommand.DeserializeFromJson<ErrorMessage>(CommonCommand.ConvertByteArrayToString(response.Content, AppControl.CodePage.UTF_8));
                            throw new Exception(errMsg.Message);
                        }

                        // Content that cannot be read as RESPONSE is reported as Error.
                        retCode = CommandStatus.Error;
                        var result = CommonCommand.DeserializeFromJson<RESPONSE>(CommonCommand.ConvertByteArrayToString(response.Content, AppControl.CodePage.UTF_8));

                        // The response status is always Success at this point.
                        return new CommandResult<RESPONSE>() { Status = CommandStatus.Success, Result = result };
                    }
                    else
                    {
                        logger.OutputLog("Connection has failed.", nameof(ProcessCommandRequest));
                        // Set before throwing, so the catch reports ErrorConnectionFailure instead
                        // of the initial Error.
                        retCode = CommandStatus.ErrorConnectionFailure;
                        throw new Exception("Connection has failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions never leave this method: they are logged and turned into a result
                // whose Result stays at its default.
                logger.OutputLog(ex.Message, nameof(ProcessCommandRequest));

                return new CommandResult<RESPONSE>() { Status = retCode, ErrorMessage = ex.Message };
            }
            finally
            {
                // Runs after both the successful return and the catch's return.
                logger.OutputLog("Request processing from device is terminated.", nameof(ProcessCommandRequest));
            }
        }
        /// <summary>
        /// コマンドの送信要求を発信し、結果応答を受信します。後処理は自動で実行されます。
        /// </summary>
        /// <typeparam name="REQUEST">requestのオブジェクト型</typeparam>
        /// <param name="request">実行するコマンドのリクエストパラメータが格納されたオブジェクト</param>
        /// <returns>エラー結果</returns>
        public override CommandResult ProcessCommandRequest<REQUEST>(byte commandKind, REQUEST request)
        {
            // Follows the same flow as the generic overload above, but on Success the reply body
            // is never read, so its content does not matter.
            CommandStatus retCode = CommandStatus.Error;
            try
            {
                logger.OutputLog("Start connecting to pipe (" + _pipeName + ")...", nameof(ProcessCommandRequest));
                using (var cs = new NamedPipeClientSocket())
                {
                    if (cs.Connect(_serverName, _pipeName, _timeOut))
                    {
                        logger.OutputLog("Connection is established.", nameof(ProcessCommandRequest));

                        CommandRequest cmdrequest = new CommandRequest();

                        cmdrequest.Category = this.CommandCategory;
                        cmdrequest.CommandKind = commandKind;
                        cmdrequest.CharSet = (ushort)this.CodePage;
                        cmdrequest.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(request), AppControl.CodePage.UTF_8);
                        cmdrequest.Length = (uint)cmdrequest.Content.Length;

                        var requestor = new Requestor();
                        CommandResponse response = requestor.ProcessCommand(cs, cmdrequest);

                        // 応答電文からコード取得
                        retCode = (CommandStatus)response.Status;

                        if (retCode != CommandStatus.Success)
                        {
                            // エラー詳細メッセージ
                            ErrorMessage errMsg = CommonCommand.DeserializeFromJson<ErrorMessage>(CommonCommand.ConvertByteArrayToString(response.Content, AppControl.CodePage.UTF_8));
                            throw new Exception(errMsg.Message);
                        }

                        return new CommandResult() { Status = CommandStatus.Success };
                    }
                    else
                    {
                        logger.OutputLog("Connection has failed.", nameof(ProcessCommandRequest));
                        retCode = CommandStatus.ErrorConnectionFailure;
                        throw new Exception("Connection has failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog(ex.Message, nameof(ProcessCommandRequest));
                return new CommandResult() { Status = retCode, ErrorMessage = ex.Message };
            }
            finally
            {
                logger.OutputLog("Request processing from device is terminated.", nameof(ProcessCommandRequest));
            }

        }
        /// <summary>
        /// 名前付きパイプで通信するためのデバイスインターフェース内で実行されます。
        /// </summary>
        public class NamedPipeClientSocket : ICommandSocket
        {
            /// <summary>
            /// Resolved from DIContainer once, when the socket is constructed, which happens at the
            /// start of every ProcessCommandRequest.
            /// </summary>
            private readonly INamedPipeClientStreamFactory _factory;
            /// <summary>
            /// Null until Connect succeeds and null again after Disconnect; Receive and Send return
            /// -1 while it is null.
            /// </summary>
            private INamedPipeClientStreamAdaptor _socket;

            public NamedPipeClientSocket()
            {
                _factory = DIContainer.GetInstance<INamedPipeClientStreamFactory>();
            }

            /// <summary>
            /// Opens an in/out asynchronous pipe and waits up to timeout milliseconds. On any
            /// exception the new adaptor is disposed, _socket is left as it was and false is
            /// returned.
            /// </summary>
            public bool Connect(string serverName, string pipeName, int timeout)
            {
                INamedPipeClientStreamAdaptor adaptor = null;
                try
                {
                    adaptor = CreateClient(serverName, pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                    adaptor.Connect(timeout);
                    _socket = adaptor;
                    return true;
                }
                catch (Exception)
                {
                    if (adaptor != null)
                    {
                        adaptor.Dispose();
                    }
                    return false;
                }
                
            }
            public bool Connected
            {
                get
                {
                    // False both before Connect and after Disconnect, because a null stream falls
                    // through to false.
                    return _socket?.IsConnected ?? false;
                }
            }

            /// <summary>
            /// 切断します。
            /// </summary>
            public void Disconnect()
            {
                // Setting the field to null after disposal makes repeated calls harmless and makes
                // Send and Receive return -1.
                if (_socket != null)
                {
                    _socket.Dispose();
                    _socket = null;
                }
            }
            /// <summary>
            /// バイトデータを受信します。
            /// </summary>
            /// <param name="buffer">受信バイト配列</param>
            /// <param name="offset">受信データの格納を開始する配列内の位置</param>
            /// <param name="count">受信する最大バイト数</param>
            public int Receive(byte[] buffer, int offset, int count)
            {
                // Returns whatever the stream's Read returns, or -1 when there is no stream.
                return _socket?.Read(buffer, offset, count) ?? -1;
            }
            /// <summary>
            /// バイトデータを送信します。
            /// </summary>
            /// <param name="buffer">送信バイト配列</param>
            /// <param name="offset">送信配列に格納されている、ソケットによる送信を開始するバイトを示す位置</param>
            /// <param name="count">送信するバイト数</param>
            public int Send(byte[] buffer, int offset, int count)
            {
                if (_socket != null)
                {
                    _socket.Write(buffer, offset, count);
                    // Write returns nothing, so count is reported as sent whenever Write does not
                    // throw.
                    return count;
                }
                else
                    return -1;
            }
            /// <summary>
            /// 送受信のタイムアウト値を設定します。
            /// </summary>
            /// <param name="milisec">ミリセカンド時間</param>
            public void SetTimeout(int milisec, ConnectionDirection connection)
            {

                // Without a stream this does nothing, so timeouts only take effect when set after
                // Connect.
                if (_socket != null)
                {
                    switch (connection)
                    {
                        case ConnectionDirection.Both:
                            {
                                _socket.WriteTimeout = milisec;
                                _socket.ReadTimeout = milisec;
                            }
                            break;
                        case ConnectionDirection.Output:
                            _socket.WriteTimeout = milisec;
                            break;
                        case ConnectionDirection.Input:
                            _socket.ReadTimeout = milisec;
                            break;
                        default:
                            break;
                    }
                }
            }

            /// <summary>
            /// ソケットに対して受信と送信のうち、どちらか一方または両方を無効にします。
            /// </summary>
            /// <param name="connection">処理方法を指定します。ソケットの動作を制御するためのものです。input:受信を無効（データ受信は不可になります）、output:送信を無効（データ送信は不可になります）</param>
            public void Shutdown(ConnectionDirection connection)
            {
                // The direction only filters out undefined values. Both, Input and Output all
                // dispose the entire stream, so shutting down one side closes both, and _socket
                // keeps its reference.
                switch (connection)
                {
                    case ConnectionDirection.Both:
                    case ConnectionDirection.Input:
                    case ConnectionDirection.Output:
                        break;
                    default:
                        return;
                }
                _socket?.Dispose();
            }


            /// <summary>
            /// 名前付きパイプを作成します。
            /// </summary>
            /// <param name="serverName">サーバー名</param>
            /// <param name="pipeName">パイプ名</param>
            /// <param name="direction">パイプの送受信情報</param>
            /// <param name="options">オプション</param>
            /// <returns>NamedPipeClientStreamのアダプタ</returns>
            private INamedPipeClientStreamAdaptor CreateClient(string serverName, string pipeName, PipeDirection direction, PipeOptions options)
            {
                return _factory.CreateClient(serverName, pipeName, direction, options);
            }

            #region IDisposable Support
            /// <summary>
            /// Lets Dispose do its work only once; later calls do nothing.
            /// </summary>
            private bool disposedValue = false; // 重複する呼び出しを検出するには

            /// <summary>
            /// Only the disposing path releases the stream; with false the object is just marked as
            /// disposed.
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

            public void Dispose()
            {
                Dispose(true);
            }
            #endregion
        }

    }
}
