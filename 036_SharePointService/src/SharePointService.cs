/*
 * Wraps an ISharePointServerConnection with input checks, a version gate, optional logging and
 * translation of every failure into a SharePointServiceException carrying an error code. Upload
 * first runs VerifyConnection. VerifyConnection calls CheckVersion, which reads the server's
 * version string from the connection and maps it through versionDictionary. It then rejects
 * versions outside 2010 to 2016/2019 and asks the connection to verify the URL; only after that
 * does the connection upload the files. CheckVersion translates errors with
 * HandleCheckVersionException, while VerifyConnection and Upload use HandleCSOMException. Both
 * return an already translated SharePointServiceException unchanged, so the first error code
 * assigned is the one callers see.
 */
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Collections.Generic;

namespace SharePointService
{
    /// <summary>
    /// One instance holds one connection for its whole lifetime, and every public method forwards
    /// to that same connection.
    /// </summary>
    public class SharePointService
    {
        /// <summary>
        ///  ログ情報を受け取るコールバック関数
        /// </summary>
       private Action<string, LogLevel> _logger;
        /// <summary>
        ///  SharePointサーバと接続を行う
        /// </summary>
        private readonly ISharePointServerConnection _connection;
        /// <summary>
        ///  _connectionへのロック用オブジェクト
        /// </summary>
        private readonly object _lockobj = new object();

        /// <summary>
        /// SharePointServiceクラスのインスタンスを生成する
        /// </summary>
        /// <param name="logger">ログ情報を受け取るためのコールバック関数</param>
        /// <param name="connection">SharePointクラウドサーバと接続オブジェクト</param>
        public SharePointService(Action<string, LogLevel> logger, ISharePointServerConnection connection = null)
        {
            // The logger may be null: every log call here checks it first, so null only turns
            // logging off, and it is also handed on to the connection as is.
            _logger = logger;
            lock (_lockobj)
            {
                // When no connection is given, a SharePointServerConnection is created; the field
                // is readonly, so another implementation can only be supplied through this
                // parameter.
                _connection = connection ?? new SharePointServerConnection();
            }
        }

        /// <summary>
        /// SharePointにファイルをアップロードする
        /// </summary>
        /// <param name="sharePointURL">SharePointサイト(ドキュメントライブラリ)のURL。</param>
        /// <param name="filePathList">アップロード対象のローカルファイルパスリスト</param>
        /// <param name="progressCallback">
        /// 大容量ファイルアップロード時、途中経過を通知するためのコールバック。
        /// SharePointの仕様上、処理が完了するまで、実行中に状態を取得できないため、アップロード完了前にコールバックが呼ばれることはない
        /// </param>
        /// <param name="specifiedFolderName">作成フォルダ名</param>
        /// <param name="isOverwrite">同名ファイル上書きモード</param>
        public void Upload(string sharePointURL, List<string> filePathList, Action<int, int> progressCallback, string specifiedFolderName = "", bool isOverwrite = false)
        {
            // The Start entry records only the URL, not the file list.
            if (_logger != null)
            {
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(new[] { sharePointURL }), null, null);
            }
            
            // VerifyConnection runs before the connection's Upload, so an empty URL, an
            // unsupported version or a failed connection check stops the call before any file is
            // sent.
            try
            {
                // A null or empty list fails before any network call; its FileNotSpecified
                // exception goes to the catch below, where HandleCSOMException returns it
                // unchanged.
                if (filePathList == null || filePathList.Count == 0)
                {
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.FileNotSpecified, null);
                }

                //■1 事前確認
                VerifyConnection(sharePointURL);

                //■2 アップロード
                _connection.Upload(sharePointURL, filePathList, progressCallback, _logger, specifiedFolderName, isOverwrite);

            }
            catch (Exception ex)
            {
                //■ 例外時
                var exception = HandleCSOMException(ex);
                // A failure in CheckVersion is logged there, again in VerifyConnection and once
                // more here, so one error can produce three ThrowException entries for the same
                // exception object.
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new[] { sharePointURL }), exception, null);
                }

                // Callers see only SharePointServiceException; the original error, where it is
                // kept, is in InnerException.
                throw exception;
            }

            // The End entry is written only on success, since the catch block always throws.
            if (_logger != null)
            {
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.End, Logger.ConvertToArray(new[] { sharePointURL }), null, null);
            }
            
        }

        /// <summary>
        /// 例外が発生した場合の対応、呼び出し元へ通知する例外を決定する
        /// </summary>
        private SharePointServiceException HandleCSOMException(Exception ex)
        {
            // Inside this method, this local function hides the static ConvertHttpStatusCode and
            // maps differently: NotFound becomes UnsupportedFileType, RequestUriTooLong becomes
            // FileNameIsTooLong, and RequestEntityTooLarge becomes FileSizeError.
            SharePointServiceException.SharePointServiceErrorCode ConvertHttpStatusCode(HttpStatusCode httpStatusCode)
            {

                switch (httpStatusCode)
                {
                    // Proxy and authentication statuses (305, 401, 403, 407) all count as
                    // authorization failures.
                    case HttpStatusCode.UseProxy:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Forbidden:
                    case HttpStatusCode.ProxyAuthenticationRequired:

                        return SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed;
                    case HttpStatusCode.ServiceUnavailable:

                        return SharePointServiceException.SharePointServiceErrorCode.ServerInternalError;
                    case HttpStatusCode.NotFound:

                        return SharePointServiceException.SharePointServiceErrorCode.UnsupportedFileType;
                    case HttpStatusCode.RequestUriTooLong:

                        return SharePointServiceException.SharePointServiceErrorCode.FileNameIsTooLong;
                    case HttpStatusCode.RequestEntityTooLarge:

                        return SharePointServiceException.SharePointServiceErrorCode.FileSizeError;
                    default:
                        return SharePointServiceException.SharePointServiceErrorCode.InternalError;
                }
            }

            // Cases are tested top to bottom and the first matching type wins; a
            // SharePointServiceException thrown earlier in the chain is returned as is, so its
            // code is never overwritten.
            switch (ex)
            {
                // Only a message containing exactly "The file already exists." gives
                // FileAlreadyExist; any other ClientRequestException becomes ServerInternalError.
                case Microsoft.SharePoint.Client.ClientRequestException e:

                    //■ クライアントエラー 1

                    //ファイルが存在スル場合
                    if (e.Message.Contains("The file already exists."))
                    {
                        return new SharePointServiceException(
                            SharePointServiceException.SharePointServiceErrorCode.FileAlreadyExist, e);
                    }

                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.ServerInternalError, e);

                case Microsoft.SharePoint.Client.ServerException e:

                    //■ サーバエラー
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.ServerInternalError, e);

                case SharePointServiceException e:

                    //■ SharePointServiceException
                    return e;
                
                // Any ArgumentNullException is reported as a missing URL, whichever argument was
                // null.
                case ArgumentNullException e:

                    //■ クライアントエラー 2
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired, e);

                // NotSupportedException and UriFormatException, which URI parsing and request
                // creation raise for a malformed or unsupported address, both become
                // UrlIsNotForSharePoint.
                case NotSupportedException e:

                    //■ クライアントエラー 3
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, e);
                case UriFormatException e:

                    //クライアントエラー 4
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, e);
                case SecurityException e:

                    //■ クライアントエラー 5
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed, e);

                case OutOfMemoryException e:

                    //■ クライアントエラー 6
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.LowMemory, e);
                // A missing local directory and a missing local file both map to FileNotFound.
                case DirectoryNotFoundException e:

                    //■ クライアントエラー 7
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.FileNotFound, e);
                case FileNotFoundException e:

                    //■ クライアントエラー 8
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.FileNotFound, e);
                case WebException e:

                    //■ クライアントエラー 9


                    var httpWebResponse = e?.Response as HttpWebResponse;

                    // The status is checked before the response, so a WebException with status
                    // Timeout becomes TimeOut even when it carries a response.
                    switch (e.Status)
                    {
                        case WebExceptionStatus.Timeout:

                            return new SharePointServiceException(
                                SharePointServiceException.SharePointServiceErrorCode.TimeOut, null);

                        default:
                            // Other statuses with an HTTP response use the local mapping above;
                            // for example, a 413 response gives FileSizeError. With no response,
                            // such as when the host cannot be reached, the result is
                            // NetworkUnavailable.
                            if (httpWebResponse != null)
                            {
                                return new SharePointServiceException(
                                    ConvertHttpStatusCode(httpWebResponse.StatusCode), ex);
                            }

                            return new SharePointServiceException(
                                SharePointServiceException.SharePointServiceErrorCode.NetworkUnavailable, ex);

                    }
                // Any other exception type, such as NullReferenceException or
                // InvalidOperationException, becomes InternalError with the original kept as
                // InnerException.
                default:
                    //クライアントエラー 10
                    return new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.InternalError, ex);

            }
        }

        /// <summary>
        /// アップロードをキャンセルする
        /// </summary>
        public void Cancel()
        {
            // Only forwards to the connection; whether a running Upload stops, and how it then
            // fails, depends on that connection.
            _connection.CancelUpload();
        }

        /// <summary>
        /// 指定したSharePointサーバのメジャーバージョンを取得する
        /// </summary>
        /// <param name="sharePointUrl">SharePointサイト(ドキュメントライブラリ)のURL</param>
        /// <returns>SharePointサーバのバージョン</returns>
        /// <exception cref="SharePointServiceException"/>
        public Version CheckVersion(string sharePointUrl)
        {
            if (_logger != null)
            {
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(new[] { sharePointUrl }), null, null);
            }
            
            // An empty URL is thrown outside the try, so it is logged once here and never passes
            // through HandleCheckVersionException.
            if (string.IsNullOrEmpty(sharePointUrl))
            {
                 var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired, null);
                 if (_logger != null)
                 {
                     Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new[] { sharePointUrl }), exception, null);
                 }
                 throw exception;
            }

            string versionString = string.Empty;
            // Unknown is the starting value; if the try fails, the method throws instead of
            // returning it.
            var version = Version.Unknown;

            try
            {
                // The connection call and the conversion share one try, so a failure in either is
                // translated by HandleCheckVersionException.
                versionString = _connection.CheckVersion(sharePointUrl, _logger);
                version = ConvertStringVersionToVersion(versionString);
            }
            catch (Exception ex)
            {
                var exception = HandleCheckVersionException(ex);
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new[] { sharePointUrl }), exception, null);
                }

                throw exception;
            }

            if (_logger != null)
            {
                // The End entry also records the resolved version name.
                Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.End, Logger.ConvertToArray(new[] { sharePointUrl, version.ToString() }), null, null);
            }

            // An unrecognised version string still returns normally as Unknown; rejecting it is
            // left to the caller, as VerifyConnection does through CheckSupportVersion.
            return version;
        }

        /// <summary>
        /// 文字列のバージョン情報をバージョン列挙型Versionに変換する
        /// </summary>
        /// <param name="versionString">バージョン文字列</param>
        /// <returns>SharePointの各バージョンを格納する列挙型Version</returns>
        private Version ConvertStringVersionToVersion(string versionString)
        {
            // Only the major part is kept: "15.0.4569.1000" gives "15", and a string without a dot
            // is used whole. A null string makes Contains throw, and CheckVersion's handler then
            // turns that into InternalError.
            if (versionString.Contains("."))
            {
                versionString = versionString.Split('.')[0];
            }

            var version = Version.Unknown;

            // A missing key, for example "17" or "abc", makes TryGetValue leave version at its
            // default, which is Unknown, the same value the final return gives.
            if (versionDictionary.TryGetValue(versionString, out version))
            {
                return version;
            }

            return Version.Unknown;
        }
        
        /// <summary>
        /// 指定したSharePointサーバのバージョンと指定URLが正しいかどうかを検証する
        /// </summary>
        /// <param name="sharePointURL">SharePointサイト(ドキュメントライブラリ)のURL</param>
        public void VerifyConnection(string sharePointURL)
        {
            try
            {
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(new[] { sharePointURL }), null, null);
                }

                // This is the same empty check as in CheckVersion, done first so that an empty URL
                // is logged by this method alone and no version request is made.
                if (string.IsNullOrEmpty(sharePointURL))
                {
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired, null);
                }

                //■1 バージョン確認
                Version version = CheckVersion(sharePointURL);

                // Unknown and SharePoint2007 fail here, and SharePointVersionNotSupported is
                // thrown before the connection's own verification runs.
                if (!CheckSupportVersion(version))
                {
                    throw new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.SharePointVersionNotSupported, null);
                }

                //■2 認証処理確認
                if (_logger != null)
                {
                    // The Other entry marks the step between the version check and the connection
                    // check and records the version found.
                    Logger.Write(_logger, LogLevel.MethodTrace, Logger.Event.Other, Logger.ConvertToArray(new[] { sharePointURL, version.ToString() }), null, null);
                }

                // What this verifies depends on the connection's implementation; any exception it
                // throws is translated by HandleCSOMException below.
                _connection.VerifyConnection(sharePointURL, _logger);

            }
            catch (Exception ex)
            {
                // Exceptions already translated by CheckVersion pass through unchanged, because
                // HandleCSOMException returns a SharePointServiceException as is.
                var exception = HandleCSOMException(ex);
                if (_logger != null)
                {
                    Logger.Write(_logger, LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(new[] { sharePointURL }), exception, null);
                }
                throw exception;
            }
        }

        /// <summary>
        /// サポートしているSharePointサーバのバージョンかどうか
        /// </summary>
        /// <param name="version">SharePointサーバのバージョン</param>
        /// <returns>サポートの有無</returns>
        private bool CheckSupportVersion(Version version)
        {
            // The numeric enum values are compared, so the supported range is 2 to 4:
            // SharePoint2010, SharePoint2013 and SharePointServer2016or2019. Inserting a member
            // between these in Version would change the range.
            if ((int)version >= (int)Version.SharePoint2010 && (int)version <= (int)Version.SharePointServer2016or2019)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// SharePointサーババージョン確認時の例外処理
        /// </summary>
        /// <param name="ex">原因となる例外</param>
        /// <returns></returns>
        internal SharePointServiceException HandleCheckVersionException(Exception ex)
        {
            // Fewer types are handled than in HandleCSOMException, so SharePoint client
            // exceptions, file errors and out-of-memory all fall to InternalError here.
            switch (ex)
            {
                case SharePointServiceException e:

                    //■ SharePointServiceException
                    return e;

                case ArgumentNullException e:

                    //■ クライアント/サーバエラー 1
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired, e);

                case UriFormatException e:

                    //■ クライアントエラー 2
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, e);
                case NotSupportedException e:

                    //■ クライアントエラー 3
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, e);
                case SecurityException e:

                    //■ クライアントエラー 4
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed, e);

                // The WebException status is not read here, so a timeout with no response is
                // reported as NetworkUnavailable, and a response is mapped by the static
                // ConvertHttpStatusCode below.
                case WebException e:

                    //■ クライアントエラー 5

                    var httpWebResponse = e.Response as HttpWebResponse;

                    if (httpWebResponse != null)
                    {
                        return new SharePointServiceException(
                            ConvertHttpStatusCode(httpWebResponse.StatusCode), e);
                    }

                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.NetworkUnavailable, ex);

                default:

                    //■ クライアント/サーバエラー 4
                    return new SharePointServiceException(
                        SharePointServiceException.SharePointServiceErrorCode.InternalError, ex);
            }
            
        }

        /// <summary>
        /// Versionの文字列とSharePointサーバのバージョンを紐づける
        /// </summary>
        private static readonly Dictionary<string, Version> versionDictionary = 
            new Dictionary<string, Version>()
            {
                {"12", Version.SharePoint2007},
                {"14", Version.SharePoint2010},
                {"15", Version.SharePoint2013},
                {"16", Version.SharePointServer2016or2019} 
            };

        /// <summary>
        /// HTTPステータスコードからSharePointサービスのエラーコードへ変換する
        /// </summary>
        internal static SharePointServiceException.SharePointServiceErrorCode ConvertHttpStatusCode(HttpStatusCode httpStatusCode)
        {
            // Used for version checks: NotFound here means the URL is not a SharePoint site,
            // RequestUriTooLong maps to UnsupportedFileType, and unlisted statuses such as 413
            // become InternalError.
            switch (httpStatusCode)
            {
                case HttpStatusCode.UseProxy:
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                case HttpStatusCode.ProxyAuthenticationRequired:

                    return SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed;
                case HttpStatusCode.ServiceUnavailable:

                    return SharePointServiceException.SharePointServiceErrorCode.ServerInternalError;
                case HttpStatusCode.NotFound:

                    return SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint;
                case HttpStatusCode.RequestUriTooLong:

                    return SharePointServiceException.SharePointServiceErrorCode.UnsupportedFileType;
                default:
                    return SharePointServiceException.SharePointServiceErrorCode.InternalError;
            }

        }

    }

    /// <summary>
    /// SharePointサーバのバージョン毎に特化した処理の呼び分け
    /// </summary>
    public enum Version
    {
        /// <summary>
        /// バージョン不明(未サポート)
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// バージョン2007(未サポート)
        /// </summary>
        SharePoint2007,

        /// <summary>
        /// バージョン2010
        /// </summary>
        SharePoint2010,

        /// <summary>
        /// バージョン2013
        /// </summary>
        SharePoint2013,

        /// <summary>
        /// バージョン2016/2019
        /// </summary>
        SharePointServer2016or2019,

    }
}
