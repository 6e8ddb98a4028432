/*
 * Abstract base for the client side, which sends typed requests to the service and returns typed
 * results. Subclasses supply the transport. This base fixes the Category byte and the code page
 * stamped on every request, and takes its logger from DIContainer, so an ILogger must be
 * registered before any client is constructed. Results come back as CommandResult, or as
 * CommandResult<T> when a typed payload is expected, holding a status and, on failure, an error
 * message.
 */
using AppControl.Interface;

namespace AppControl.Service
{
    /// <summary>
    /// サービスクライアント側（AppLauncher）における
    /// リクエスト送受信処理の抽象クラス
    /// </summary>
    public abstract class CommandServiceClient
    {
        /// <summary>
        /// ロガー
        /// </summary>
        protected readonly ILogger logger;
        /// <summary>
        /// 業務分類
        /// </summary>
        protected byte CommandCategory { get; set; }
        /// <summary>
        /// 文字コードセット  
        /// </summary>
        protected CodePage CodePage { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="commandCategory">業務分類</param>
        /// <param name="codePage">文字コードセット  </param>
        protected CommandServiceClient(byte commandCategory, CodePage codePage)
        {
            // Fixed for the lifetime of the client. Every request it sends carries this Category,
            // which the server uses to choose a plugin.
            CommandCategory = commandCategory;
            // Written into each request's CharSet field; the network client shown still encodes
            // the request body itself as UTF-8.
            CodePage = codePage;
            logger = AppControl.DIContainer.GetInstance<ILogger>();
        }

        /// <summary>
        /// 取得結果ステータス結果
        /// </summary>
        public class CommandResult
        {
            /// <summary>
            /// ステータス
            /// </summary>
            public CommandStatus Status { get; set; }
            /// <summary>
            /// エラーメッセージ
            /// </summary>
            public string ErrorMessage { get; set; }
        }

        /// <summary>
        /// 結果返却リクエスト取得結果ステータス結果クラス
        /// </summary>
        /// <typeparam name="T">レスポンスデータタイプ</typeparam>
        public class CommandResult<T> : CommandResult
        {
            /// <summary>
            /// レスポンスデータ
            /// </summary>
            public T Result { get; set; }
        }

        /// <summary>
        /// リクエスト送受信処理抽象メソッド
        /// </summary>
        /// <typeparam name="REQUEST">リクエストデータタイプ</typeparam>
        /// <typeparam name="RESPONSE">レスポンスデータタイプ</typeparam>
        /// <param name="commandKind">コマンド資料</param>
        /// <param name="request">リクエスト要求データ</param>
        /// <returns>取得結果</returns>
        public abstract CommandResult<RESPONSE> ProcessCommandRequest<REQUEST, RESPONSE>(byte commandKind, REQUEST request) where RESPONSE : class;

        /// <summary>
        /// リクエスト送受信処理抽象メソッド
        /// </summary>
        /// <typeparam name="REQUEST">リクエストデータタイプ</typeparam>
        /// <param name="commandKind">コマンド資料</param>
        /// <param name="request">リクエスト要求データ</param>
        /// <returns>取得結果</returns>
        public abstract CommandResult ProcessCommandRequest<REQUEST>(byte commandKind, REQUEST request);
    }
}
