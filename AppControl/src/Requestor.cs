/*
 * Sends one request over a client-side command socket and waits for the matching response, putting
 * it together from as many reads as needed. Leftover bytes of an incomplete response are held in
 * CommandBuffer between reads, prepended by CreateCurrentResponseStream, and replaced through
 * StoreUnprocessedBuffer whenever CommandResponse.Create runs out of data. Empty reads are retried
 * after a fixed sleep. Send, receive and parse failures end in a locally built error response
 * instead of an exception.
 */
using System;
using System.IO;
using System.Threading;
using AppControl.Interface;
using AppControl.Service;

namespace AppControl
{
    /// <summary>
    /// コマンドリクエスト送信処理クラス
    /// </summary>
    public class Requestor
    {
        private readonly ILogger logger;
        /// <summary>
        /// リクエストバッファ
        /// </summary>
        private MemoryStream CommandBuffer = null;
        /// <summary>
        /// リトライ回数
        /// </summary>
        private static readonly int READ_RETRY_COUNT = 180;
        /// <summary>
        /// リトライウェイト時間
        /// </summary>
        private static readonly int READ_TIME_WAIT = 500;

        #region IDisposable Support
        private bool disposedValue = false;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Requestor()
        {
            logger = AppControl.DIContainer.GetInstance<ILogger>();
        }

        /// <summary>
        /// 処理メソッド
        /// </summary>
        /// <param name="commandSocket">コマンドソケット</param>
        /// <param name="request">要求電文</param>
        /// <returns>応答電文</returns>
        public CommandResponse ProcessCommand(ICommandSocket commandSocket, CommandRequest request)
        {
            try
            {
                // ToByteArray returns null if serialization fails; reqBuffer.Length then throws,
                // and the outer catch turns that into an error response.
                byte[] reqBuffer = request.ToByteArray();
                commandSocket.Send(reqBuffer, 0, reqBuffer.Length);

                int numRetry = 0;
                int numRead = 0;
                byte[] readBuffer = new byte[8192];

                // Unlike the dispatcher, a zero-byte read stays in the loop; only a negative
                // result, which the client socket returns when it has no connection, ends it.
                while ((numRead = commandSocket.Receive(readBuffer, 0, readBuffer.Length)) >= 0)
                {
                    MemoryStream msForCommand = null;
                    try
                    {
                        // When numRead is 0 the stream holds only the leftover bytes, so a
                        // buffered partial response is parsed again on each retry.
                        msForCommand = CreateCurrentResponseStream(readBuffer, 0, numRead);
                        CommandResponse response = CommandResponse.Create(msForCommand);
                        DisposeUnprocessedBuffer();
                        // Bytes beyond the first complete response are not kept, since one
                        // response is expected per request.
                        return response;
                    }
                    catch (InsufficientProtocolDataException ex)
                    {
                        // Keeps everything from the message start (position 0 here) for the next
                        // pass; an empty stream clears the buffer instead.
                        if (msForCommand.Length > ex.RollbackPosition)
                        {
                            byte[] residueWork = msForCommand.ToArray();
                            StoreUnprocessedBuffer(residueWork, ex.RollbackPosition, residueWork.Length - ex.RollbackPosition);
                        }
                        else
                        {
                            DisposeUnprocessedBuffer();
                        }
                    }

                    // Retries are counted only for empty reads, and any read that returned data
                    // resets the count.
                    if (numRead == 0)
                    {
                        // 初期コネクション時等は接続に時間がかかるので、リトライする
                        if (READ_RETRY_COUNT < numRetry)
                        {
                            // Trace: numRetry counts 0, 1, 2 and so on, and this break is reached
                            // only when it is 181, so up to 181 sleeps happen before giving up.
                            break;
                        }

                        numRetry++;
                        // 処理待ち
                        Thread.Sleep(READ_TIME_WAIT);
                    }
                    else
                    {
                        numRetry = 0;
                    }
                }

                // Reached when the loop exits, either because retries ran out or because a read
                // returned a negative value.
                logger.OutputLog($"{this.GetType().FullName}#{nameof(ProcessCommand)} all retry failure.", nameof(ProcessCommand));
            }
            catch (Exception ex)
            {
                // Exceptions from building, sending or receiving are logged and also end in the
                // error response.
                logger.OutputLog(ex.ToString(), nameof(ProcessCommand));
            }

            return CreateErrorResponse(request);
        }

        /// <summary>
        /// エラー応答電文作成
        /// </summary>
        /// <param name="request">リクエスト</param>
        /// <returns>エラー応答電文</returns>
        private CommandResponse CreateErrorResponse(CommandRequest request)
        {
            // Builds a response that copies the request's Category and CommandKind, with status
            // ErrorInternalError and the body {"message":"error"} encoded using the request's
            // CharSet as the code page.
            ErrorMessage error = new ErrorMessage() { Message = "error" };
            byte[] serialize = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson<ErrorMessage>(error), (CodePage)request.CharSet);
            return new CommandResponse()
            {
                Category = request.Category,
                CommandKind = request.CommandKind,
                Status = (byte)CommandStatus.ErrorInternalError,
                Content = serialize
            };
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

            // The pending bytes are copied first, so the stream holds the leftover bytes plus the
            // new read; it is then rewound to 0 for parsing.
            if (CommandBuffer != null && CommandBuffer.Length > 0)
            {
                CommandBuffer.WriteTo(ms);
            }
            ms.Write(responseBuffer, bufferOffset, bufferCount);
            ms.Seek(0, SeekOrigin.Begin);

            return ms;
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
            // The new buffer replaces whatever was pending and holds the bytes from bufferOffset
            // onward.
            CommandBuffer = new MemoryStream();
            CommandBuffer.Write(residueBuffer, bufferOffset, bufferCount);
        }

        /// <summary>
        /// 未処理バッファ削除
        /// </summary>
        private void DisposeUnprocessedBuffer()
        {
            if (CommandBuffer != null)
            {
                CommandBuffer.Dispose();
                CommandBuffer = null;
            }
        }

        #region IDisposable Support
        // https://msdn.microsoft.com/ja-jp/library/b1yfkh5e(v=vs.110).aspx
        /// <summary>
        /// メモリ解放
        /// </summary>
        /// <param name="disposing">管理フラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call releases the pending buffer; later calls do nothing.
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
