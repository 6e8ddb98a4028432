using System;

namespace SharePointService
{
    ///<summary>
    /// SharePointサービス例外
    ///</summary>
    public class SharePointServiceException : Exception
    {
        /// <summary>
        /// エラーコード情報
        /// </summary>
        public SharePointServiceErrorCode ErrorCode;

        /// <summary>
        /// SharePointService例外のコンストラクタ
        /// </summary>
        /// <param name="code">エラーコード情報</param>
        /// <param name="innerException">内部で発生した例外情報</param>
        public SharePointServiceException(SharePointServiceErrorCode code, Exception innerException = null) : base(null, innerException)
        {

            // The base message is null, so the code in ErrorCode is the only description this
            // exception carries.
            ErrorCode = code;
        }

        ///<summary>
        ///エラーコード
        ///</summary>
        public enum SharePointServiceErrorCode
        {

            ///<summary>
            /// ファイルが既に存在する
            ///</summary>
            FileAlreadyExist = 0,

            ///<summary>
            /// アップロード時にアップロードが一定時間を超えた場合
            ///</summary>
            TimeOut,

            ///<summary>
            /// アップロード時にサポートしていない形式のファイルをアップロードした場合
            ///</summary>
            UnsupportedFileType,

            ///<summary>
            /// サーバ側のエラー
            ///</summary>
            ServerInternalError,

            ///<summary>
            /// ユーザ名/パスワードが間違っていた場合
            ///</summary>
            AuthorizationFailed,

            /// <summary>
            /// SharePointサーバー側のディスクの容量不足
            /// </summary>
            ServerErrorInsufficientSpace,

            /// <summary>
            /// 指定したURLがSharePointサーバではない
            /// </summary>
            UrlIsNotForSharePoint,

            /// <summary>
            /// サポートしていないSharePointのバージョンを指定した場合
            /// </summary>
            SharePointVersionNotSupported,

            /// <summary>
            /// アップロードファイル数の上限を超えた
            /// </summary>
            UpperLimitOverOfFileNumber,

            /// <summary>
            /// ファイル名が長すぎる場合
            /// </summary>
            FileNameIsTooLong,

            /// <summary>
            /// URLが入力されていない場合
            /// </summary>
            UrlIsRequired,

            /// <summary>
            /// コンピューターがネットワークに接続されていない
            /// </summary>
            NetworkUnavailable,

            /// <summary>
            /// ファイルサイズが0バイトの場合
            /// </summary>
            FileSizeError,

            /// <summary>
            /// 内部的なエラー
            /// </summary>
            InternalError,

            /// <summary>
            /// キャンセルされた
            /// </summary>
            Cancelled,

            /// <summary>
            /// メモリ不足
            /// </summary>
            LowMemory,

            /// <summary>
            /// ファイルが指定されていない（Nullやリストのサイズが0と同意）
            /// </summary>
            FileNotSpecified,

            /// <summary>
            /// アップロード候補のファイルが見つからない
            /// </summary>
            FileNotFound,

            /// <summary>
            /// 指定したフォルダが存在しない
            /// </summary>
            SpecifiedFolderNotExist,

            /// <summary>
            /// ファイル名制限によるエラー文言
            /// </summary>
            FileNameIsTooLongOrUnsupportedFileType,

            /// <summary>
            /// "アップロード候補のファイルが見つからない状態"に統合
            /// サポートしていない形式のファイルをアップロードした場合
            /// </summary>
            FileNotFoundOrUnsupportedFileType,
            
            /// <summary>
            /// 指定したURLがSharePointサーバではない、または認証に失敗した場合
            /// </summary>
            UrlIsNotForSharePointOrAuthorizationFailed,         
        }
    }
}
