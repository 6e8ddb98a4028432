/*
 * Reads one request from a connected socket on the service side, routes it by its Category byte to
 * a registered plugin, and writes back whatever response that plugin builds. Partial messages are
 * kept in _commandBuffer between reads. Each receive is appended to the leftover bytes by
 * CreateCurrentResponseStream, parsing restarts from the first byte, and a short read is put back
 * into the buffer through StoreUnprocessedBuffer. Only one request is handled per
 * ProcessCommandSocket call, and the plugin dictionary belongs to the caller and is shared by
 * every dispatcher built over it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AppControl.Interface;
using AppControl.Service;

namespace AppControl
{
    /// <summary>
    /// コマンドリクエスト受信処理クラス
    /// </summary>
    public class CommandDispatcher : IDisposable
    {
        private readonly ILogger logger;
        /// <summary>
        /// リクエストバッファ
        /// </summary>
        private MemoryStream _commandBuffer = null;

        /// <summary>
        /// Maps a request's Category byte to the plugin that handles it. This is the same
        /// dictionary object the constructor receives, not a copy, so changes the owner makes are
        /// seen here.
        /// </summary>
        private Dictionary<byte, ServicePlugin> _dictServices = null;

        /// <summary>
        /// 接続継続判定
        /// </summary>
        public bool ShouldConnectionAlive { get; set; }

        #region IDisposable Support
        private bool disposedValue = false;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="services">要求対応Plugin辞書</param>
        public CommandDispatcher(Dictionary<byte, ServicePlugin> services)
        {
            _dictServices = services;
            // Taken from DIContainer, so an ILogger must be registered before any dispatcher is
            // built; otherwise GetInstance throws InvalidOperationException.
            logger = AppControl.DIContainer.GetInstance<ILogger>();
        }

        /// <summary>
        /// リクエスト要求対応Plugin取得処理
        /// </summary>
        /// <param name="request">リクエスト</param>
        /// <returns>リクエスト要求対応Plugin</returns>
        private ServicePlugin GetServicePlugin(CommandRequest request)
        {
            // Returns null both for a null request and for a Category that has no registered
            // plugin.
            ServicePlugin plugin = null;

            if (request != null)
            {
                if (_dictServices.ContainsKey(request.Category))
                {
                    plugin = _dictServices[request.Category];
                }
            }

            return plugin;
        }

        /// <summary>
        /// リクエスト処理陰メソッド
        /// </summary>
        /// <param name="sock">リクエスト通信ソケット</param>
        /// <returns>処理結果</returns>
        public bool ProcessCommandSocket(ICommandSocket sock)
        {
            // Each Receive fills at most 8192 bytes, so a longer message arrives over several loop
            // passes and is put back together through _commandBuffer.
            byte[] readBuffer = new byte[8192];
            int numRead = 0;
            CommandRequest request = null;

            // The loop ends when Receive returns 0 or less, meaning the peer closed before a
            // complete request arrived; request then stays null and the method returns false.
            while ((numRead = sock.Receive(readBuffer, 0, readBuffer.Length)) > 0)
            {
                MemoryStream msForCommand = null;
                try
                {
                    // The stream holds any leftover bytes followed by this read and is positioned
                    // at 0, so parsing always restarts at the beginning of the message.
                    msForCommand = CreateCurrentResponseStream(readBuffer, 0, numRead);
                    request = CommandRequest.Create(msForCommand);
                    // A full request was parsed, so the leftover buffer is dropped, and any bytes
                    // in this read beyond the parsed request are not kept.
                    DisposeUnprocessedBuffer();
                }
                catch (InsufficientProtocolDataException ex)
                {
                    // RollbackPosition is where the message began, which is 0 here because the
                    // stream is read from position 0. Example: a first read of 5 bytes cannot hold
                    // the 8-byte request header, so all 5 are stored; a next read of 20 bytes
                    // gives a 25-byte stream that is parsed again from the start.
                    if (msForCommand.Length > ex.RollbackPosition)
                    {
                        byte[] residueWork = msForCommand.ToArray();
                        StoreUnprocessedBuffer(residueWork, ex.RollbackPosition, residueWork.Length - ex.RollbackPosition);
                    }
                    else
                    {
                        DisposeUnprocessedBuffer();
                    }
                    // Go back to Receive for more bytes of the same message.
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other parse failure ends processing without sending a response.
                    logger.OutputLog(ex.Message, nameof(ProcessCommandSocket));
                    return false;
                }

                // Stop reading after the first complete request.
                break;
            }

            // If there is no request, or its Category has no plugin, nothing is sent and the
            // method returns false; only the unsupported-category case is logged.
            if (request == null || !_dictServices.ContainsKey(request.Category))
            {
                if (request != null)
                {
                    logger.OutputLog("Request is not supported.", nameof(ProcessCommandSocket));
                }

                return false;
            }

            ServicePlugin plugin = _dictServices[request.Category];
            CommandResponse response = plugin.ProcessCommandResponse(request);
            // A null response from the plugin means nothing is sent back, and the call still
            // counts as a success.
            if (response != null)
            {
                byte[] responseBuffer = response.ToByteArray();
                // Success here means Send reported more than zero bytes written.
                return sock.Send(responseBuffer, 0, responseBuffer.Length) > 0;
            }

            return true;
        }

        /// <summary>
        /// 残渣格納メソッド
        /// </summary>
        /// <param name="residueBuffer">残渣格納バッファ</param>
        /// <param name="bufferOffset">残渣格納バッファ格納位置</param>
        /// <param name="bufferCount">残渣格納バッファ長</param>
        private void StoreUnprocessedBuffer(byte[] residueBuffer, int bufferOffset, int bufferCount)
        {
            Dispose();
            // The new buffer replaces whatever was pending and holds bufferCount bytes starting at
            // bufferOffset.
            _commandBuffer = new MemoryStream();
            _commandBuffer.Write(residueBuffer, bufferOffset, bufferCount);
        }

        /// <summary>
        /// 未処理バッファ削除
        /// </summary>
        private void DisposeUnprocessedBuffer()
        {
            // Does nothing when no bytes are pending, so it can be called after every successful
            // parse.
            if (_commandBuffer != null)
            {
                _commandBuffer.Dispose();
                _commandBuffer = null;
            }
        }

        /// <summary>
        /// 電文ストリーム作成
        /// </summary>
        /// <param name="responseBuffer">電文格納バッファ</param>
        /// <param name="bufferOffset">電文格納バッファ格納位置</param>
        /// <param name="bufferCount">電文格納バッファ長</param>
        /// <returns>電文ストリーム</returns>
        private MemoryStream CreateCurrentResponseStream(byte[] responseBuffer, int bufferOffset, int bufferCount)
        {
            MemoryStream ms = new MemoryStream();

            // WriteTo copies the whole pending buffer whatever its current position, so the
            // leftover bytes come first in the new stream.
            if (_commandBuffer != null && _commandBuffer.Length > 0)
            {
                _commandBuffer.WriteTo(ms);
            }
            ms.Write(responseBuffer, bufferOffset, bufferCount);
            // Rewind so that CommandRequest.Create reads from the first byte.
            ms.Seek(0, SeekOrigin.Begin);

            return ms;
        }

        #region IDisposable Support
        // https://msdn.microsoft.com/ja-jp/library/b1yfkh5e(v=vs.110).aspx
        /// <summary>
        /// メモリ解放
        /// </summary>
        /// <param name="disposing">管理フラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // Guarded by disposedValue, so only the first call releases the pending buffer and
            // later calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    DisposeUnprocessedBuffer();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// メモリ解放発動処理
        /// </summary>
        public void Dispose()
        {
            // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
            Dispose(true);
        }
        #endregion
    }
}
