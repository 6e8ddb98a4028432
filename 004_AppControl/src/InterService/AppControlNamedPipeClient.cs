/*
 * Sends commands over a named pipe, opening a new connection for each call. The constructor fixes
 * the pipe name, optionally adding the active console user name, and the timeout. Each
 * ProcessCommandRequest call connects a NamedPipeClientSocket and builds a CommandRequest from the
 * category, command kind, charset and the request serialized to JSON in UTF-8. It passes this to
 * Requestor and turns the response status into a CommandResult. Every failure, including a
 * non-success status, is raised internally and caught, so callers receive a status and message
 * rather than an exception. NamedPipeClientSocket wraps an adaptor from a factory resolved through
 * DIContainer, and Send and Receive work only after Connect succeeds.
 */
using System;
using System.Linq;
using System.IO.Pipes;
using AppControl.InterService.Interface;
using AppControl.Service;
using AppControl;
using AppControl.Interface;

namespace AppControl.InterService
{
    /// <summary>
    /// Provides a client that can connect to a named pipe.
    /// </summary>
    public class AppControlNamedPipeClient : CommandServiceClient
    {
        /// <summary>
        /// 名前付きパイプ名
        /// </summary>
        private string _pipeName;
        /// <summary>
        /// 名前付きパイプのサーバー名
        /// </summary>
        private string _serverName;
        /// <summary>
        /// タイムアウト時間
        /// </summary>
        private int _timeOut;

        /// <summary>
        /// constructor
        /// </summary>
        public AppControlNamedPipeClient(byte commandCategory, string pipeName, string serverName = ".", int timeOut = 30000, bool addUserName = true)
            :base(commandCategory, CodePage.UTF_8)
        {
            // Passed to every Connect call as the connection timeout; it defaults to 30000.
            _timeOut = timeOut;
            // The client and the server must build the name the same way, with the same base name
            // and flag; otherwise they open different pipes. For example, base "Svc" with console
            // user "operator" gives "Svcoperator". If the user lookup fails, Get returns an empty
            // string and the name stays "Svc".
            if (addUserName)
            {
                this._pipeName = pipeName + GetActiveUserName.Get();
            }
            else
            {
                this._pipeName = pipeName;
            }
            logger.OutputLog("AppControlNamedPipeClient pipeName..." + this._pipeName);
            _serverName = serverName;
        }

        /// <summary>
        /// Sends a request and returns the deserialized response.
        /// </summary>
        public override CommandResult<RESPONSE> ProcessCommandRequest<REQUEST, RESPONSE>(byte commandKind, REQUEST request)
        {
            // Starts as Error so that an exception before any response, such as a serialization or
            // Requestor failure, is reported as Error.
            CommandStatus status = CommandStatus.Error;
            try
            {
                logger.OutputLog("Start connecting to pipe (" + _pipeName + ")...");
                using (var socket = new NamedPipeClientSocket())
                {
                    // Connect reports failure by returning false rather than throwing, which leads
                    // to the else branch below.
                    if(socket.Connect(_serverName, _pipeName, _timeOut))
                    {
                        logger.OutputLog("Connection is established.");
                        var req = new CommandRequest();

                        // Category comes from the constructor argument held by the base class;
                        // CommandKind is chosen by the caller for each call.
                        req.Category = base.CommandCategory;
                        req.CommandKind = commandKind;
                        // CharSet carries the numeric value of the inherited CodePage member, such
                        // as 65001 for UTF_8, while Content below is always encoded as UTF-8.
                        req.CharSet = (ushort)CodePage;

                        // serialize the real request
                        req.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson<REQUEST>(request), CodePage.UTF_8);
                        // Length is the count of encoded bytes, not characters, so JSON holding
                        // multi-byte characters gives a Length larger than the string length.
                        req.Length = (uint)req.Content.Length;

                        // let the requester handle the request / response
                        var requestor = new Requestor();
                        // Requestor exchanges req over the connected socket and returns the
                        // response whose Status and Content are read below.
                        var res = requestor.ProcessCommand(socket, req);

                        // extract the result from the response
                        status = (CommandStatus)res.Status;
                        // For any status other than Success, Content is read as ErrorMessage JSON
                        // and its Message is thrown. The catch then returns with status still
                        // holding the server's code, for example 0xC1 gives ErrorServiceNotFound.
                        if (status != CommandStatus.Success)
                        {
                            throw new Exception(CommonCommand.DeserializeFromJson<ErrorMessage>(CommonCommand.ConvertByteArrayToString(res.Content, CodePage.UTF_8)).Message);
                        }

                        // return the real result; content that cannot be read as RESPONSE is reported as Error
                        status = CommandStatus.Error;
                        var response = CommonCommand.DeserializeFromJson<RESPONSE>(CommonCommand.ConvertByteArrayToString(res.Content, CodePage.UTF_8));
                        return new CommandResult<RESPONSE>() { Status = CommandStatus.Success, Result = response };
                    }
                    else
                    {
                        logger.OutputLog("Connection has failed.");
                        // Set before the throw so the catch reports ErrorConnectionFailure instead
                        // of the initial Error.
                        status = CommandStatus.ErrorConnectionFailure;
                        throw new Exception("Connection has failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog(ex.Message);
                // Status is whatever was last assigned: Error by default, the server's code,
                // ErrorConnectionFailure, or Error again when deserializing the response failed.
                return new CommandResult<RESPONSE>() { Status = status, ErrorMessage = ex.Message };
            }
            finally
            {
                // Runs after both the success return and the catch return, once the using block
                // has already disposed the socket.
                logger.OutputLog("Request processing from device is terminated.");
            }
        }

        /// <summary>
        /// Sends a request and returns the status.
        /// </summary>
        public override CommandResult ProcessCommandRequest<REQUEST>(byte commandKind, REQUEST request)
        {
            // Follows the same connect, build, send and status steps as the generic overload, but
            // expects no payload back.
            CommandStatus status = CommandStatus.Error;
            try
            {
                logger.OutputLog("Start connecting to pipe (" + _pipeName + ")...");
                using (var socket = new NamedPipeClientSocket())
                {
                    if (socket.Connect(_serverName, _pipeName, _timeOut))
                    {
                        logger.OutputLog("Connection is established.");
                        // serialize the real request
                        var req = new CommandRequest();
                        req.Category = base.CommandCategory;
                        req.CommandKind = commandKind;
                        req.CharSet = (ushort)CodePage;
                        req.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson<REQUEST>(request), CodePage.UTF_8);
                        req.Length = (uint)req.Content.Length;

                        // let the requester handle the request / response
                        var requestor = new Requestor();
                        var res = requestor.ProcessCommand(socket, req);

                        // extract the result from the response
                        status = (CommandStatus)res.Status;
                        if (status != CommandStatus.Success)
                        {
                            throw new Exception(CommonCommand.DeserializeFromJson<ErrorMessage>(CommonCommand.ConvertByteArrayToString(res.Content, CodePage.UTF_8)).Message);
                        }
                        // On success the response Content is not read, and only the status is
                        // returned.
                        return new CommandResult() { Status = CommandStatus.Success };
                    }
                    else
                    {
                        logger.OutputLog("Connection has failed.");
                        status = CommandStatus.ErrorConnectionFailure;
                        throw new Exception("Connection has failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog(ex.Message);
                return new CommandResult() { Status = status, ErrorMessage = ex.Message };
            }
            finally
            {
                logger.OutputLog("Request processing from device is terminated.");
            }
        }

        /// <summary>
        /// Socket class over a named pipe client.
        /// </summary>
        public class NamedPipeClientSocket : ICommandSocket
        {
            /// <summary>
            /// Resolved once per socket; each Connect call creates a new adaptor through it.
            /// </summary>
            private readonly INamedPipeClientStreamFactory _factory;
            /// <summary>
            /// Null until Connect succeeds and again after Disconnect; while it is null, Send and
            /// Receive return -1.
            /// </summary>
            private INamedPipeClientStreamAdaptor _socket;
            private bool disposedValue;

            public NamedPipeClientSocket()
            {
                _factory = DIContainer.GetInstance<INamedPipeClientStreamFactory>();
            }

            /// <summary>
            /// Creates a bidirectional asynchronous client stream and connects it within timeout.
            /// The stream is stored only after a successful connect, so a failed attempt leaves
            /// _socket unchanged.
            /// </summary>
            public bool Connect(string serverName, string pipeName, int timeout)
            {
                INamedPipeClientStreamAdaptor stream = null;
                try
                {
                    // Set the properties and connect to the Named pipe.
                    stream = CreateClient(serverName, pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);

                    // Connect the pipe to Client.
                    stream.Connect(timeout);
                    _socket = stream;
                    return true;
                }
                catch (Exception)
                {
                    // Disposes a stream that was created but failed to connect; stream is null
                    // when the factory itself threw.
                    stream?.Dispose();
                    return false;
                }
            }
            /// <summary>
            /// Connection with the server is established.
            /// </summary>
            public bool Connected
            {
                get
                {
                    // False both before any successful Connect and after Disconnect has cleared
                    // _socket.
                    return _socket?.IsConnected ?? false;
                }
            }

            /// <summary>
            /// Dispose the stream of the Named pipe and set it to null.
            /// </summary>
            public void Disconnect()
            {
                if (_socket != null)
                {
                    _socket.Dispose();
                    _socket = null;
                }
            }

            /// <summary>
            /// After you have been connecting to the server, the command is received at this point.
            /// </summary>
            public int Receive(byte[] buffer, int offset, int count)
            {
                // -1 marks "no stream", which keeps it apart from a read of 0 bytes.
                return _socket?.Read(buffer, offset, count) ?? -1;
            }

            /// <summary>
            /// Send the command to the Server side.
            /// </summary>
            public int Send(byte[] buffer, int offset, int count)
            {
                if (_socket != null)
                {
                    _socket.Write(buffer, offset, count);
                    // Write returns nothing, so the full count is reported as sent.
                    return count;
                }
                return -1;
            }

            /// <summary>
            /// タイムアウトを設定
            /// </summary>
            public void SetTimeout(int milisec, ConnectionDirection connection)
            {
                if (_socket != null)
                {
                    switch (connection)
                    {
                        case ConnectionDirection.Both:
                            _socket.WriteTimeout = milisec;
                            _socket.ReadTimeout = milisec;
                            break;

                        case ConnectionDirection.Output:
                            _socket.WriteTimeout = milisec;
                            break;

                        case ConnectionDirection.Input:
                            _socket.ReadTimeout = milisec;
                            break;
                    }
                }
            }

            /// <summary>
            /// Stop the connection with the server.
            /// </summary>
            public void Shutdown(ConnectionDirection connection)
            {
                // Every direction disposes the whole stream, because a pipe cannot be closed one
                // way only. Unlike Disconnect, this leaves _socket assigned.
                switch (connection)
                {
                    case ConnectionDirection.Both:
                    case ConnectionDirection.Input:
                    case ConnectionDirection.Output:
                        _socket?.Dispose();
                        break;
                }
            }

            private INamedPipeClientStreamAdaptor CreateClient(string serverName, string pipeName, PipeDirection direction, PipeOptions options)
            {
                return _factory.CreateClient(serverName, pipeName, direction, options);
            }

            /// <summary>
            /// disposedValue makes any later Dispose call do nothing; only the disposing path
            /// closes the stream.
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
        }
    }
}
