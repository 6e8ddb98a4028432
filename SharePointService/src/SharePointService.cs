/*
 * Wraps an ISharePointServerConnection (a SharePointServerConnection unless one is injected) so
 * that callers deal only with SharePointServiceException and its ErrorCode. Upload rejects an
 * empty file list, then calls VerifyConnection, which runs CheckVersion, turns the server's
 * version string into the Version enum, rejects unsupported versions and then asks the connection
 * to verify itself; only after that is the upload handed to the connection. Failures from upload
 * and connection checks go through HandleCSOMException, and failures from the version check go
 * through HandleCheckVersionException, each mapping exception types and HTTP status codes to error
 * codes. An exception that is already a SharePointServiceException passes unchanged through every
 * outer handler, so the innermost error code wins. The logger is optional, and every log call is
 * guarded by a null check.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using Microsoft.SharePoint.Client;

namespace SharePointService
{
    /// <summary>
    /// アップロード機能を提供するクラス
    /// </summary>
    public class SharePointService
    {
        #region メンバー
        /// <summary>
        /// ロガー
        /// </summary>
        private Action<string, LogLevel> _logger;

        /// <summary>
        /// SharePointサーバーへの接続情報
        /// </summary>
        private readonly ISharePointServerConnection _connection;

        /// <summary>
        /// ロックに使用するオブジェクト
        /// </summary>
        private readonly object _lockobj = new object();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger">ロガー</param>
        public SharePointService(Action<string, LogLevel> logger, ISharePointServerConnection connection = null)
        {
            // The logger may be null; every method checks it before writing, so a null logger just
            // turns logging off.
            this._logger = logger;
            lock (_lockobj)
            {
                // A null connection argument gives the default SharePointServerConnection; passing
                // one lets another implementation take its place, and the service keeps it for its
                // whole lifetime.
                _connection = (connection != null) ? connection : new SharePointServerConnection();
            }
        }

        /// <summary>
        /// アップロードを行う
        /// </summary>
        /// <param name="sharePointURL">SharePointサーバのURL</param>
        /// <param name="filePathList">ファイルパスリスト</param>
        /// <param name="progressCallback">プログレスバーの進捗状況を通知するためのコールバック</param>
        /// <param name="specifiedFolderName">フォルダ名</param>
        /// <param name="isOverwrite">ファイルが重複した時の上書き可否</param>
        /// <param name="checkFileListFunc">上書き確認用コールバック：第1引数にアップロードしようとしたファイル名のリスト、第2引数に重複しているアップロード先フォルダ内のファイル名のリスト、戻り値に操作対象のファイル名のリストをセットする</param>
        public void Upload(string sharePointURL, List<string> filePathList, Action<int, int> progressCallback, string specifiedFolderName = "", bool isOverwrite = false, Func<List<string>, List<string>, List<string>> checkFileListFunc = null)
        {
            // The start trace records only the URL, not the file list or options.
            if (_logger != null)
            {
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(new string[] { sharePointURL }), null, null);
            }
            try
            {
                // A null or empty list is rejected before any network traffic; this exception is
                // caught below and HandleCSOMException hands it back unchanged as
                // FileNotSpecified.
                if (filePathList == null || filePathList.Count == 0)
                {
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.FileNotSpecified);
                }

                // Every upload repeats the full version and connection check. A failure there is
                // already a logged SharePointServiceException; the catch below passes it on
                // unchanged and logs it once more at this level.
                VerifyConnection(sharePointURL);

                // All upload options, including the overwrite confirmation callback and progress
                // reporting, are handled by the connection; this class only adds validation and
                // exception translation.
                _connection.Upload(sharePointURL, filePathList, progressCallback, _logger, specifiedFolderName, isOverwrite, checkFileListFunc);
            }
            catch (Exception ex)
            {
                // Every exception, whatever its type, is turned into a SharePointServiceException,
                // so Upload only ever throws that type; wrapped originals stay reachable through
                // InnerException.
                var exception = HandleCSOMException(ex);
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new string[] { sharePointURL }), exception, null);
                }

                throw exception;
            }
            // Reached only on success, so a failed upload logs ThrowException instead of End.
            if (_logger != null)
            {
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.End, Logger.ConvertToArray(new string[] { sharePointURL }), null, null);
            }
        }

        /// <summary>
        /// CSOMException(サーバクライアント間がやり取りするためのライブラリで発生する例外）やSYSTEM.NET(ネットワーク制御を行うライブラリで発生する例外）の例外ハンドリングをUploadクラスで行う
        /// </summary>
        /// <param name="ex">発生した例外</param>
        private SharePointServiceException HandleCSOMException(Exception ex)
        {
            // アップロード時のHTTPステータスコードをエラーコードに変換する
            SharePointServiceException.SharePointServiceErrorCode ConvertHttpStatusCode(HttpStatusCode httpStatusCode)
            {
                // This local function hides the class-level static ConvertHttpStatusCode inside
                // HandleCSOMException, so upload errors use this mapping and version-check errors
                // use the other one.
                switch (httpStatusCode)
                {
                    // UseProxy (305) is counted as an authorization failure together with 401, 403
                    // and 407.
                    case HttpStatusCode.UseProxy:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Forbidden:
                    case HttpStatusCode.ProxyAuthenticationRequired:
                        return SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed;
                    case HttpStatusCode.ServiceUnavailable:
                        return SharePointServiceException.SharePointServiceErrorCode.ServerInternalError;
                    // During upload a 404 is read as a rejected file type, whereas the class-level
                    // mapping reads 404 as a URL that is not SharePoint.
                    case HttpStatusCode.NotFound:
                        return SharePointServiceException.SharePointServiceErrorCode.UnsupportedFileType;
                    case HttpStatusCode.RequestUriTooLong:
                        return SharePointServiceException.SharePointServiceErrorCode.FileNameIsTooLong;
                    // HTTP 413 gives FileSizeError; the class-level mapping has no case for it and
                    // returns InternalError.
                    case HttpStatusCode.RequestEntityTooLarge:
                        return SharePointServiceException.SharePointServiceErrorCode.FileSizeError;
                    // Any other status, for example 500, becomes InternalError.
                    default:
                        return SharePointServiceException.SharePointServiceErrorCode.InternalError;
                }
            }

            // Cases are tested in order and the first matching type wins; none of the listed types
            // derives from another listed type, so changing the order does not change the result.
            switch (ex)
            {
                case ClientRequestException clientRequestException:
                    // Only this exact, case-sensitive English text marks a duplicate file; any
                    // other ClientRequestException message is reported as a server error.
                    if (clientRequestException.Message.Contains("The file already exists."))
                    {
                        return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.FileAlreadyExist, clientRequestException);
                    }
                    else
                    {
                        return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.ServerInternalError, clientRequestException);
                    }
                case ServerException serverException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.ServerInternalError, serverException);
                case SharePointServiceException sharePointServiceException:
                    // Returned as the same instance, so codes set earlier by VerifyConnection or
                    // CheckVersion survive this translation.
                    return sharePointServiceException;
                case ArgumentNullException argumentNullException:
                    // Any ArgumentNullException is read as a missing URL, no matter which argument
                    // was null.
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired, argumentNullException);
                case NotSupportedException notSupportedException:
                    // NotSupportedException and UriFormatException both mean the URL could not be
                    // used, and both give UrlIsNotForSharePoint.
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, notSupportedException);
                case UriFormatException uriFormatException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, uriFormatException);
                case SecurityException securityException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed, securityException);
                case OutOfMemoryException outOfMemoryException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.LowMemory, outOfMemoryException);
                case System.IO.DirectoryNotFoundException directoryNotFoundException:
                    // A missing directory and a missing file both give FileNotFound.
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.FileNotFound, directoryNotFoundException);
                case System.IO.FileNotFoundException fileNotFoundException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.FileNotFound, fileNotFoundException);
                case WebException webException:
                    switch (webException.Status)
                    {
                        // A timeout gives TimeOut with no inner exception, so the original
                        // WebException is not attached.
                        case WebExceptionStatus.Timeout:
                            return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.TimeOut);

                        default:
                            // Response is an HttpWebResponse only when the server replied. For
                            // example, a 401 reply gives AuthorizationFailed, while a failure with
                            // no HTTP reply gives NetworkUnavailable below.
                            HttpWebResponse httpWebResponse = webException?.Response as HttpWebResponse;
                            if (httpWebResponse != null)
                            {
                                return new SharePointServiceException(ConvertHttpStatusCode(httpWebResponse.StatusCode), ex);
                            }
                            return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.NetworkUnavailable, ex);
                    }
                default:
                    // Anything not listed, including a plain IOException or an
                    // InvalidOperationException, becomes InternalError.
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.InternalError, ex);
            }
        }

        /// <summary>
        /// SharePointとの接続を中断する
        /// </summary>
        public void Cancel()
        {
            // Cancellation is passed straight to the connection; this class keeps no cancel state
            // of its own.
            _connection.CancelUpload();
        }
        #region バージョンチェック機能実装

        /// <summary>
        /// SharePointサーバーのバージョンを確認する
        /// </summary>
        /// <remarks>
        /// 接続を試みて、特定のドキュメントライブラリの有無により、バージョンのチェックを行う
        /// </remarks>
        /// <exception cref="SharePointServiceException">
        /// 通信異常や、確認処理中の例外
        /// </exception>
        /// <returns>SharePointサーバーのバージョン情報</returns>
        public Version CheckVersion(string sharePointUrl)
        {
            if (_logger != null)
            {
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(new string[] { sharePointUrl }), null, null);
            }

            // 引数確認
            if (string.IsNullOrEmpty(sharePointUrl))
            {
                // This check sits outside the try block, so the exception is logged and thrown
                // here without going through HandleCheckVersionException.
                var urlException = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired);
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new string[] { sharePointUrl }), urlException, null);
                }
                throw urlException;
            }

            // 初期化
            string resultVersion = string.Empty;
            // Stays Unknown unless the conversion succeeds; on any failure the method throws
            // instead of returning.
            Version resultVersionEnum = Version.Unknown;

            try
            {
                // An unrecognised version string does not throw here; it becomes Version.Unknown,
                // and rejecting unsupported versions is left to VerifyConnection.
                resultVersion = _connection.CheckVersion(sharePointUrl, _logger);
                resultVersionEnum = ConvertStringVersionToVersion(resultVersion);
            }
            catch (Exception ex)
            {
                // This handler has no cases for CSOM or IO exceptions, so those become
                // InternalError here. A null string from the connection makes the Contains call in
                // ConvertStringVersionToVersion throw NullReferenceException, which also ends as
                // InternalError.
                var serviceException = HandleCheckVersionException(ex);
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new string[] { sharePointUrl }), serviceException, null);
                }
                throw serviceException;
            }

            if (_logger != null)
            {
                // The end trace records both the URL and the resolved version name.
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.End, Logger.ConvertToArray(new string[] { sharePointUrl, resultVersionEnum.ToString() }), null, null);
            }
            return resultVersionEnum;
        }

        /// <summary>
        /// バージョン情報ディクショナリー
        /// </summary>
        private static readonly Dictionary<string, Version> versionDictionary = new Dictionary<string, Version>()
        {
            {"12", Version.SharePoint2007},
            {"14", Version.SharePoint2010},
            {"15", Version.SharePoint2013},
            {"16", Version.SharePointServer2016or2019},
        };

        /// <summary>
        /// バージョン情報の文字列を、バージョン情報に変換する
        /// </summary>
        /// <param name="versionString"></param>
        /// <returns>バージョン</returns>
        private Version ConvertStringVersionToVersion(string versionString)
        {
            // mediaBaseUriの値から".sharepoint.com"が消えるサイトがあり、バージョン情報のデリミタが何に置き換わっているかも不明なので、
            // 初めに出てくる記号をデリミタとして、それより前の値から判断
            if (versionString.Contains("."))
            {
                // Only the major part is kept: "16.0.4351.1000" becomes "16", which maps to
                // SharePointServer2016or2019. A string without a dot, such as "15", is looked up
                // as it is, and one with another delimiter, such as "16,0", matches no key.
                versionString = versionString.Split('.')[0];
            }
            Version resultVersion;
            // The lookup needs an exact key match, so a major version outside 12, 14, 15 and 16,
            // or one with surrounding spaces, falls through to Unknown.
            if (versionDictionary.TryGetValue(versionString, out resultVersion))
            {
                return resultVersion;
            }
            return Version.Unknown;
        }
        #endregion バージョンチェック機能実装

        #region バージョンチェック機能実装

        /// <summary>
        /// 指定URLへ、接続を行いバージョン確認を行う
        /// </summary>
        /// <param name="sharePointURL">指定のURL</param>
        /// <exception cref="SharePointServiceException">
        /// 接続に失敗した時オリジナルの例外、内部処理で異常が発生した時システム例外
        /// </exception>
        public void VerifyConnection(string sharePointURL)
        {
            // The whole body is inside the try, so even the missing-URL exception below goes
            // through HandleCSOMException; it is returned unchanged and logged by the catch.
            try
            {
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(new string[] { sharePointURL }), null, null);
                }

                // 引数確認
                if (string.IsNullOrEmpty(sharePointURL))
                {
                    // The same empty-URL rule as CheckVersion, checked here first so no version
                    // call is made for a missing URL; it is not logged at this point because the
                    // catch logs it.
                    var urlException = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired);
                    throw urlException;
                }
                // バージョン確認
                Version versionEnum = CheckVersion(sharePointURL);
                // サポートバージョン確認
                if (CheckSupportVersion(versionEnum) == false)
                {
                    // The version has already been resolved by CheckVersion. For example, "14"
                    // gives SharePoint2010 and passes, while "12" (SharePoint2007) or an unknown
                    // string gives this exception.
                    var notSupportVersionException = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.SharePointVersionNotSupported);
                    throw notSupportVersionException;
                }

                if (_logger != null)
                {
                    // This method writes an Other trace with the resolved version, not an End
                    // trace, after the version check and before the connection's own check.
                    Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Other, Logger.ConvertToArray(new string[] { sharePointURL, versionEnum.ToString() }), null, null);
                }
                // The connection-level check runs only after the version has been accepted;
                // exceptions from it are translated by HandleCSOMException, not by the
                // version-check handler.
                _connection.VerifyConnection(sharePointURL, _logger);
            }
            catch (Exception ex)
            {
                // クライアントが接続を行う際に発生する例外はSYSTEM.NET例外または、WEB例外のためそれをオリジナルの例外にラップする
                // 未知の例外の場合もオリジナルの例外にラップする
                var exception = HandleCSOMException(ex);
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new string[] { sharePointURL }), exception, null);
                }
                throw exception;
            }
        }

        /// <summary>
        /// サポートバージョンか確認する
        /// </summary>
        /// <param name="version">対象バージョン</param>
        /// <returns>true:サポートしている、false:サポートしていない</returns>
        private bool CheckSupportVersion(Version version)
        {
            // SharePoint2010 is accepted on its own, because SharePoint2007 (1) and Unknown (0)
            // must be rejected.
            if (version == Version.SharePoint2010)
            {
                return true;
            }
            else if (version >= Version.SharePoint2013 && version <= Version.SharePointServer2016or2019)
            {
                return true;
            }
            return false;
        }

        #endregion バージョンチェック機能実装

        #region 例外ハンドリング

        /// <summary>
        /// 接続確認処理(VerifyConnection)の例外のハンドリングをする
        /// </summary>
        /// <remarks>
        /// CSOM(ClientRequestExceptionやServerException)はVerifyConnection()で発生しない実装（確認済み）のため、ハンドリングしない
        /// </remarks>
        /// <param name="ex">発生した例外</param>
        internal SharePointServiceException HandleCheckVersionException(Exception ex)
        {
            // The order matches HandleCSOMException for the shared types. There is no Timeout
            // special case here, so a WebException is classified only by whether it carries an
            // HTTP response.
            switch (ex)
            {
                case SharePointServiceException sharePointServiceException:
                    // An exception already wrapped by the connection, or the URL check, keeps its
                    // original code.
                    return sharePointServiceException;
                case ArgumentNullException argumentNullException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired, argumentNullException);
                case UriFormatException uriFormatException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, uriFormatException);
                case NotSupportedException notSupportedException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, notSupportedException);
                case SecurityException securityException:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed, securityException);
                case WebException webException:
                    // Uses the class-level static mapping, because the local function in
                    // HandleCSOMException cannot be seen from here. For example, a 404 reply gives
                    // UrlIsNotForSharePoint.
                    var httpWebResponse = webException.Response as HttpWebResponse;
                    if (httpWebResponse != null)
                    {
                        return new SharePointServiceException(ConvertHttpStatusCode(httpWebResponse.StatusCode), webException);
                    }
                    // No HTTP response, for example when the host cannot be reached, gives
                    // NetworkUnavailable.
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.NetworkUnavailable, ex);
                default:
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.InternalError, ex);
            }
        }

        /// <summary>
        /// Status mapping used by HandleCheckVersionException; HandleCSOMException uses its own
        /// local mapping with the same name instead of this one.
        /// </summary>
        internal static SharePointServiceException.SharePointServiceErrorCode ConvertHttpStatusCode(HttpStatusCode httpStatusCode)
        {
            switch (httpStatusCode)
            {
                case HttpStatusCode.UseProxy:
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                case HttpStatusCode.ProxyAuthenticationRequired:
                    return SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed;
                case HttpStatusCode.ServiceUnavailable:
                    return SharePointServiceException.SharePointServiceErrorCode.ServerInternalError;
                // 「サイトが見つかりません。」という意味の.NETでの例外が発生した時
                case HttpStatusCode.NotFound:
                    return SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint;
                case HttpStatusCode.RequestUriTooLong:
                    // In this mapping a 414 reply gives UnsupportedFileType, while the upload
                    // mapping gives FileNameIsTooLong for the same status.
                    return SharePointServiceException.SharePointServiceErrorCode.UnsupportedFileType;
                // Statuses not listed, such as 413 or 500, give InternalError here.
                default:
                    return SharePointServiceException.SharePointServiceErrorCode.InternalError;
            }
        }
        #endregion
    }

    /// <summary>
    /// Sharepoint拡張機能向けの例外クラス
    /// </summary>
    public class SharePointServiceException : Exception
    {
        /// <summary>
        /// SharePoint拡張機能向けのErrorCode
        /// </summary>
        public enum SharePointServiceErrorCode
        {
            ///ファイルアップロード処理向けのエラーコード
            /// <summary>
            /// アップロードしようとしたファイルに同名のファイルが存在する場合の例外
            /// </summary>
            FileAlreadyExist,
            /// <summary>
            /// 操作がタイムアウトした場合の例外
            /// </summary>
            TimeOut,
            /// <summary>
            /// アップロードが不可なファイル形式の場合の例外
            /// </summary>
            UnsupportedFileType,
            /// <summary>
            /// サーバー側の内部エラーが発生した場合の例外 (サーバー起因の発生の場合)
            /// </summary>
            ServerInternalError,
            /// <summary>
            /// ユーザーの認証情報が不正な場合の例外
            /// </summary>
            AuthorizationFailed,
            /// <summary>
            /// SharePointの空き容量不足のエラー
            /// </summary>
            ServerErrorInsufficientSpace,
            /// <summary>
            /// SharePoint拡張機能がサポートしないSharePointの条件の場合の例外
            /// </summary>
            UrlIsNotForSharePoint,
            /// <summary>
            /// SharePoint拡張機能がサポートしないSharePointのバージョンの場合の例外
            /// </summary>
            SharePointVersionNotSupported,
            /// <summary>
            /// アップロードの処理を実施しようとしたファイルがリミットの100を超える場合の例外
            /// </summary>
            UpperLimitOverOfFileNumber,
            /// <summary>
            /// ファイルのパスの文字数制限に違反してアップロードしようとした場合の例外             
            /// </summary>
            FileNameIsTooLong,
            /// <summary>
            /// URLが渡されなかった場合の例外
            /// </summary>
            UrlIsRequired,
            /// <summary>
            /// インターネットおよびイントラネットへの接続に問題がある場合 (クライアント起因の発生の場合)
            /// </summary>
            NetworkUnavailable,
            /// <summary>
            /// ファイルサイズ超過により、アップロードをしようとして起因の何らかのエラーが発生した場合の例外
            /// </summary>
            FileSizeError,
            /// <summary>
            /// 意図せぬ系統の例外に関して、エラーハンドリングの条件を見つけられず、適切なエラーハンドリングが出来なかった場合のエラー
            /// </summary>
            InternalError,
            /// <summary>
            /// 何かしらの操作により処理をキャンセルした場合の例外
            /// </summary>
            Cancelled,
            /// <summary>
            /// クライアントのメモリ状態に起因するエラー、もしくはCancelする過程で連続する操作があったため、
            /// CancelすることによりAttachメソッドが同時実行されている時の当該プロセスでのエラー
            /// </summary>
            LowMemory,
            /// <summary>
            /// アップロードの処理を実施しようとしたファイルが選択されていない場合の例外
            /// </summary>
            FileNotSpecified,
            /// <summary>
            /// アップロードの処理を実施しようとしたファイルが見つからない場合の例外
            /// </summary>
            FileNotFound,
            /// <summary>
            /// アップロードの対象の指定されたフォルダ名が見つからない場合の例外
            /// </summary>
            SpecifiedFolderNotExist,

            /// ファイルのパスの文字数制限に違反して「継続する」を選択した場合にほぼ同時にActionが呼ばれ、後続のAttachメソッド実施時にHTTP500のエラーを検知した時の例外
            /// もしくは、厳密ではないが存在するファイルのネストが深いなどで500エラーが起きた場合の例外を、
            /// <summary>
            /// ファイルのパスの文字数制限に違反した、もしくはサポートしていないファイル形式をアップロードした時の例外
            /// </summary>
            FileNameIsTooLongOrUnsupportedFileType,
            /// <summary>
            /// 継続処理で一行前はサポートしていないファイルであったが、ファイル名の文字数制限に違反した状態で継続をクリックした場合に、
            /// ファイル選択画面に戻ってくる挙動があり、HTTP404エラーが発生するのでその時の例外
            /// </summary>
            FileNotFoundOrUnsupportedFileType,
            /// <summary>
            /// 指定のURLではなく、かつ認証情報が間違っている場合、SharePointからwiki画面を返される事象があるが、その時の例外
            /// </summary>
            UrlIsNotForSharePointOrAuthorizationFailed,
        }

        /// <summary>
        /// SharePoint拡張機能向けのErrorCodeを取得するプロパティ
        /// </summary>
        public SharePointServiceErrorCode ErrorCode;

        /// <summary>
        /// The message passed to the base is null, so Exception supplies its default text; callers
        /// must read ErrorCode, and InnerException when one was given, to learn the cause.
        /// </summary>
        public SharePointServiceException(SharePointServiceErrorCode code, Exception innerException = null) : base(null, innerException)
        {
            // ErrorCode is a public field, not a read-only property, so code holding the exception
            // can still change it after construction.
            this.ErrorCode = code;
        }
    }
}
