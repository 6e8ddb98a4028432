/*
 * Talks to a SharePoint server in two ways. CheckVersion sends a plain HTTP request that reads the
 * version header, and the other methods use the client object model. Upload and VerifyConnection
 * both begin with GetUploadInfo, which takes the version from CheckVersion, finds the site by
 * probing shorter and shorter prefixes of the URL in GetParentUrl, then picks the document library
 * whose URL appears in the given URL. Upload then looks up the library's server-relative root,
 * adds files one at a time and checks a cancel event between files. Four static dictionaries hold
 * per-URL results for every instance, and a failed VerifyConnection clears them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Client;
using System.Net;
using System.Linq.Expressions;
using System.Threading;

namespace SharePointService
{
    internal class SharePointServerConnection : ISharePointServerConnection
    {
        /// <summary>
        /// Upload checks this signal only before each file, so a file already being sent still
        /// completes. The event is replaced when Upload ends and on most error paths of
        /// CheckVersion and VerifyConnection, so a signal that nothing consumed before then is
        /// dropped.
        /// </summary>
        public void CancelUpload()
        {
            _cancelRequested.Set();
        }

        #region Check Version Methods
#pragma warning disable 1591
        /// <summary>
        /// The value of this response header is cached as the server version, and GetUploadInfo
        /// branches on whether it starts with "14", "15" or "16".
        /// </summary>
        private static readonly string VersionHeader = "MicrosoftSharePointTeamServices";
        /// <summary>
        /// These static caches are shared by every instance. The string keys use the default
        /// ordinal comparer, so the same site written with different case or a trailing slash gets
        /// a separate entry.
        /// </summary>
        private static readonly Dictionary<string, UploadInfo> _uploadInfoCache = new Dictionary<string, UploadInfo>();
        /// <summary>
        /// UploadInfo overrides neither Equals nor GetHashCode, so a lookup hits only for the same
        /// object. That holds when GetUploadInfo returns its cached instance for a repeated URL.
        /// </summary>
        private static readonly Dictionary<UploadInfo, string> _relativePathCache = new Dictionary<UploadInfo, string>();
        private static readonly Dictionary<string, string> _serverVersionCache = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by the URL after RemoveLayoutFolderPathFromUrl has stripped it, and holding the
        /// site URL found by GetParentUrl.
        /// </summary>
        private static readonly Dictionary<Uri, string> _parentUrlCache = new Dictionary<Uri, string>();
#pragma warning restore 1591
        /// <summary>
        /// On a cache miss, sends a request with the process's default credentials through the
        /// system proxy. A 200 response carrying the version header has its value logged, cached
        /// and returned. Any other outcome ends in a SharePointServiceException, and only successes
        /// are cached, so a failing URL is probed again on every call.
        /// </summary>
        public string CheckVersion(string sharePointUrl, Action<string, LogLevel> logger)
        {
            string _version = string.Empty;
            if (_serverVersionCache.TryGetValue(sharePointUrl, out _version))
            {
                return _version;
            }
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(sharePointUrl));
                httpWebRequest.AllowAutoRedirect = true;
                httpWebRequest.UseDefaultCredentials = true;

                IWebProxy proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                httpWebRequest.Proxy = proxy;

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpWebResponse != null)
                    {
                        if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                        {
                            // AllKeys.Contains compares names case-sensitively, so the header must
                            // arrive with exactly this spelling.
                            if (httpWebResponse.Headers != null && httpWebResponse.Headers.AllKeys.Contains(VersionHeader))
                            {
                                _version = httpWebResponse.Headers[VersionHeader].ToString();
                                if (logger != null)
                                    logger.Write(LogLevel.Debug, Logger.Event.Other, 
                                        Logger.ConvertToArray(sharePointUrl), 
                                        null, VersionHeader + ": " + _version);
                                _serverVersionCache.Add(sharePointUrl, _version);
                                return _version;
                            }
                            else
                            {
                                // The event is replaced here, and again by the
                                // SharePointServiceException catch below that this throw reaches.
                                RecreateCancelRequestedIfNeed();
                                throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint); 
                            }
                        }
                        // A non-OK status that GetResponse returned without throwing is turned
                        // into an error code by SharePointService.ConvertHttpStatusCode.
                        var ex = new SharePointServiceException(SharePointService.ConvertHttpStatusCode(httpWebResponse.StatusCode));
                        if (logger != null)
                            logger.Write(LogLevel.Error, Logger.Event.ThrowException, 
                                Logger.ConvertToArray(sharePointUrl), 
                                ex, "HTTPStatusCode: " + httpWebResponse.StatusCode);
                        RecreateCancelRequestedIfNeed();
                        throw ex;
                    }
                    else
                    {
                        var ex = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.InternalError);
                        if (logger != null)
                            logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), ex, "HttpWebResponse is null.");
                        RecreateCancelRequestedIfNeed();
                        throw ex;
                    }
                }
            }
            catch (SharePointServiceException)
            {
                RecreateCancelRequestedIfNeed();
                throw;
            }
            catch (UriFormatException ex)
            {
                var spu_ex = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, 
                        Logger.ConvertToArray(sharePointUrl), 
                        spu_ex, string.Format("Got {0}", spu_ex?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw spu_ex;
            }
            catch (System.Net.WebException ex)
            {
                // Three cases. The network is up and the server sent an error response, so its
                // HTTP status picks the code. The network is up but there is no response, such as
                // a name lookup failure, giving UrlIsNotForSharePoint. No network interface is
                // available, giving NetworkUnavailable.
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    var httpSharepointEx = ex?.Response as HttpWebResponse;
                    if (httpSharepointEx != null)
                    {
                        // The original WebException is kept as the inner exception. This branch
                        // neither logs nor replaces the cancel event before throwing.
                        throw new SharePointServiceException(SharePointService.ConvertHttpStatusCode(httpSharepointEx.StatusCode), ex);
                    }
                    else
                    {
                        var spu_ex = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);

                        if (logger != null)
                            logger.Write(LogLevel.Debug, Logger.Event.ThrowException, 
                                Logger.ConvertToArray(sharePointUrl), 
                                spu_ex, string.Format("Got {0}", spu_ex?.InnerException?.GetType()));
                        RecreateCancelRequestedIfNeed();
                        throw spu_ex;
                    }
                }
                else
                {
                    var spu_ex = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.NetworkUnavailable, ex);
                    if (logger != null)
                        logger.Write(LogLevel.Debug, Logger.Event.ThrowException, 
                            Logger.ConvertToArray(sharePointUrl), 
                            spu_ex, string.Format("Got {0}", spu_ex?.InnerException?.GetType()));
                    RecreateCancelRequestedIfNeed();
                    throw spu_ex;
                }
            }
            catch (InvalidCastException ex)
            {
                var spu_ex = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, 
                        Logger.ConvertToArray(sharePointUrl), 
                        spu_ex, string.Format("Got {0}", spu_ex?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw spu_ex;
            }
            catch (NotSupportedException ex)
            {
                var spu_ex = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, 
                        Logger.ConvertToArray(sharePointUrl), 
                        spu_ex, string.Format("Got {0}", spu_ex?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw spu_ex;
            }
            catch (Exception ex)
            {
                // Anything not matched above becomes InternalError, with the original kept as the
                // inner exception.
                var spu_ex = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.InternalError, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, 
                        Logger.ConvertToArray(sharePointUrl), 
                        spu_ex, string.Format("Got {0}", spu_ex?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw spu_ex;
            }
        }

        #endregion

        #region private method : upload

        /// <summary>
        /// Set by each Upload call and read by GetUploadInfo, GetServerRelativeUrl and
        /// RemoveLayoutFolderPathFromUrl. VerifyConnection never sets it, so those helpers log
        /// through whatever delegate the last Upload on this instance stored, or not at all if
        /// there was none.
        /// </summary>
        private Action<string, LogLevel> LoggerForUpload { get; set; }

        /// <summary>
        /// Uploads the files one by one into the document library that the URL points at (or its
        /// subfolder SpecifiedFolderName), reporting (done, total) after each file. When some names
        /// already stand in the folder, checkFileListFunc gets the names to upload and those
        /// duplicates, and returns the names to upload under, one per file in the same order.
        /// </summary>
        public void Upload(string sharePointURL, List<string> filePathList, Action<int, int> progressCallback, Action<string, LogLevel> logger, string SpecifiedFolderName = "", bool isOverwrite = false, Func<List<string>, List<string>, List<string>> checkFileListFunc = null)
        {
            LoggerForUpload = logger;
            if (LoggerForUpload != null)
                LoggerForUpload.Write(LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(sharePointURL, SpecifiedFolderName));
            try
            {
                // May trigger CheckVersion and the site probing in GetParentUrl on first use of
                // this URL. Failures surface as SharePointServiceException.
                var info = GetUploadInfo(sharePointURL);
                var relativeUrl = GetServerRelativeUrl(info);
                using (ClientContext ctx = new ClientContext(info.ParentUrlOfDocumentLibrary))
                {
                    if (!string.IsNullOrEmpty(SpecifiedFolderName))
                    {
                        // Only one folder name is appended below the library root, joined with
                        // "/".
                        if (!IsFolderExists(ctx, relativeUrl, SpecifiedFolderName))
                        {
                            throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.SpecifiedFolderNotExist);
                        }
                        relativeUrl = relativeUrl + "/" + SpecifiedFolderName;
                    }

                    var folder = ctx.Web.GetFolderByServerRelativeUrl(relativeUrl);
                    // Turns local paths into upload names, e.g. C:\docs\a.txt becomes a.txt.
                    var fileNames = filePathList.Select(System.IO.Path.GetFileName).ToList();
                    if (checkFileListFunc != null)
                    {
                        // Listing the folder costs one extra round trip, and only when a callback
                        // is supplied.
                        ctx.Load(folder.Files);
                        ctx.ExecuteQuery();
                        // Names match exactly and case-sensitively. With local a.txt and b.txt and
                        // a.txt already on the server, duplicates is ["a.txt"].
                        var duplicates = folder.Files.Select(f => f.Name).Where(fileNames.Contains).ToList();
                        if (duplicates.Count > 0)
                        {
                            // Any directory part in the callback's result is dropped. Entry i of
                            // the returned list names the file at filePathList[i] in the loop
                            // below.
                            fileNames = checkFileListFunc(fileNames, duplicates).Select(System.IO.Path.GetFileName).ToList();
                        }
                    }

                    for (int i = 0; i < filePathList.Count; i++)
                    {
                        // WaitOne(0) returns at once. A true result consumes the auto-reset signal
                        // and aborts with Cancelled, while files already uploaded stay on the
                        // server.
                        if (_cancelRequested.WaitOne(0))
                        {
                            throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.Cancelled);
                        }
                        // Each file is read whole into memory. The name comes from fileNames[i],
                        // which may differ from the local name after checkFileListFunc.
                        folder.Files.Add(new FileCreationInformation
                        {
                            Url = fileNames[i],
                            Content = System.IO.File.ReadAllBytes(filePathList[i]),
                            Overwrite = isOverwrite
                        });
                        // One query per file, so progress follows each finished upload. For three
                        // files the callback gets (1,3), then (2,3), then (3,3).
                        ctx.ExecuteQuery();
                        progressCallback?.Invoke(i + 1, filePathList.Count);
                    }
                }
            }
            finally
            {
                // Runs on success, cancel and error alike, so a cancel that arrived after the last
                // check does not abort the next Upload.
                RecreateCancelRequestedIfNeed();
            }
            // Written only when the upload finishes; an exception skips this end entry.
            if (LoggerForUpload != null)
                LoggerForUpload.Write(LogLevel.MethodTrace, Logger.Event.End, Logger.ConvertToArray(sharePointURL));
        }

        /// <summary>
        /// ServerRelativeなURLを返す
        /// </summary>
        /// <param name="sharePointUploadInfo"></param>
        /// <returns></returns>
        private string GetServerRelativeUrl(UploadInfo sharePointUploadInfo)
        {
            // Returns the library root's server-relative path, e.g. "/sites/team/Docs". The result
            // is cached per UploadInfo object.
            if (LoggerForUpload != null)
                LoggerForUpload.Write(LogLevel.MethodTrace, Logger.Event.Start, 
                    Logger.ConvertToArray(sharePointUploadInfo.ParentUrlOfDocumentLibrary, sharePointUploadInfo.DocumentLibraryName));

            string url = string.Empty;
            if (_relativePathCache.TryGetValue(sharePointUploadInfo, out url))
            {
                return url;
            }
            using (ClientContext ctx = new ClientContext(sharePointUploadInfo.ParentUrlOfDocumentLibrary))
            {
                var docs = ctx.Web.Lists.GetByTitle(sharePointUploadInfo.DocumentLibraryName);

                var rootFolder = docs?.RootFolder;
                // Loads only ServerRelativeUrl. ExecuteQuery throws if no list has
                // DocumentLibraryName as its title, and that exception reaches Upload.
                ctx.Load(rootFolder, f => f.ServerRelativeUrl);
                ctx.ExecuteQuery();

                if (LoggerForUpload != null)
                    LoggerForUpload.Write(LogLevel.MethodTrace, Logger.Event.End, Logger.ConvertToArray(rootFolder?.ServerRelativeUrl ?? "No root folder"));

                url = rootFolder?.ServerRelativeUrl ?? string.Empty;
                // An empty result is returned but not cached, so the next call asks the server
                // again.
                if (!string.IsNullOrEmpty(url))
                {
                    _relativePathCache.Add(sharePointUploadInfo, url);
                }

                return url;
            }
        }

        /// <summary>
        /// Sharepoint上のUrlからUploadInfoを推定して返します
        /// </summary>
        /// <param name="sharePointUrl"></param>
        /// <returns></returns>
        private UploadInfo GetUploadInfo(string sharePointUrl)
        {
            // Builds and caches the site URL and library name for a URL. The version comes from
            // the cache, or else from CheckVersion, which runs outside the try so its exceptions
            // propagate unwrapped.
            if (LoggerForUpload != null)
                LoggerForUpload.Write(LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(sharePointUrl));

            UploadInfo ui = null;
            if (_uploadInfoCache.TryGetValue(sharePointUrl, out ui))
            {
                return ui;
            }

            string version;
            if (!_serverVersionCache.TryGetValue(sharePointUrl, out version))
            {
                version = CheckVersion(sharePointUrl, LoggerForUpload);
            }

            try
            {
                // A malformed URL throws UriFormatException here, which becomes
                // UrlIsNotForSharePoint below.
                var uri = new Uri(sharePointUrl);

                using (ClientContext ctx = new ClientContext(GetParentUrl(uri)))
                {
                    // Fetches only the site's lists whose base template is DocumentLibrary.
                    var docs = ctx.LoadQuery(ctx.Web.Lists.Where(l => (l.BaseTemplate == (int)ListTemplateType.DocumentLibrary)));
                    ctx.ExecuteQuery();

                    string documentLibraryName = string.Empty;

                    // Version 14 matches a library when the unescaped URL contains its
                    // DefaultViewUrl. For example, ".../Shared%20Documents/Forms/AllItems.aspx"
                    // unescapes to a string containing "/Shared Documents/Forms/AllItems.aspx".
                    if (version.StartsWith("14"))
                    {
                        documentLibraryName = docs?.Where(d => (Uri.UnescapeDataString(sharePointUrl).Contains(d.DefaultViewUrl)))?.FirstOrDefault()?.Title ?? string.Empty;
                    }
                    else if (version.StartsWith("15")
                        || version.StartsWith("16"))
                    {
                        // Versions 15 and 16 use CheckDocumentLibraryName, which also strips a
                        // /_layouts/ page part and can fall back to the template URL. A version
                        // outside 14 to 16 leaves the library name empty.
                        Func<string, List, bool> CheckDoc
                            = (string url, List d)
                            => (CheckDocumentLibraryName(url, d));

                        documentLibraryName 
                            = docs?.Where(
                               d => (CheckDoc(sharePointUrl, d)))
                               ?.FirstOrDefault()?.Title ?? string.Empty;
                    }

                    var uploadInfo
                        = new UploadInfo()
                        {
                            ParentUrlOfDocumentLibrary = ctx.Url.ToString(),
                            DocumentLibraryName = documentLibraryName
                        };
                    // Cached even with an empty library name. VerifyConnection rejects that case
                    // and then clears every cache.
                    _uploadInfoCache.Add(sharePointUrl, uploadInfo);
                    return uploadInfo;
                }
            }
            catch (UriFormatException ex)
            {
                throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
            }
            catch (Exception ex)
            {
                // Any other failure, including a failed site probe or query, is logged and falls
                // through to the generic error below.
                if (LoggerForUpload != null)
                    LoggerForUpload.Write(LogLevel.Debug, Logger.Event.Other, Logger.ConvertToArray(), exception: ex, message: "Can't get UploadInfo");
            }
            throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePointOrAuthorizationFailed);
        }

        /// <summary>
        /// 対象のドキュメントライブラリが指定されたURLの一部分かどうかを確認
        /// </summary>
        /// <param name="sharePointUrl"></param>
        /// <param name="documentLibrary"></param>
        /// <returns></returns>
        private bool CheckDocumentLibraryName(string sharePointUrl, List documentLibrary)
        {
            // This runs outside the try, so a URL that can't be parsed throws out of the lambda
            // and ends in GetUploadInfo's catch-all.
            var s = RemoveLayoutFolderPathFromUrl(new Uri(sharePointUrl)).ToString();
            try
            {
                return (Uri.UnescapeDataString(s).Contains(documentLibrary.DefaultViewUrl));
            }
            catch (PropertyOrFieldNotInitializedException)
            {
                try
                {
                    // Used when DefaultViewUrl was not loaded. The template URL is cut at its last
                    // '/', e.g. "/sites/a/Docs/Forms/template.dotx" becomes "/sites/a/Docs/Forms".
                    var docUrl = documentLibrary.DocumentTemplateUrl.Substring(0, documentLibrary.DocumentTemplateUrl.LastIndexOf('/'));
                    return (Uri.UnescapeDataString(s).Contains(docUrl));
                }
                catch { return false; }
            }
            catch { return false; }
        }

        /// <summary>
        /// 引数で指定されたURLの、認証レイヤー直下に存在するContext上のURLを返す
        /// </summary>
        /// <param name="requestUri"></param>
        /// <returns></returns>
        private string GetParentUrl(Uri requestUri)
        {
            // Finds the longest prefix of the URL on which a client context can run a query. The
            // result is cached against the stripped URL.
            requestUri = RemoveLayoutFolderPathFromUrl(requestUri);

            string parentUrl;
            if (_parentUrlCache.TryGetValue(requestUri, out parentUrl))
            {
                return parentUrl;
            }

            string spUrl = requestUri.GetLeftPart(UriPartial.Authority);
            for (int i = requestUri.Segments.Length; i >= 0; i--)
            {
                try
                {
                    string parentUri = spUrl + string.Join("", requestUri.Segments.Take(i));
                    using (ClientContext ctx = new ClientContext(parentUri))
                    {
                        ctx.ExecuteQuery();
                        _parentUrlCache.Add(requestUri, parentUri);
                        return parentUri;
                    }
                }
                catch { }
            }
            // An empty string means no prefix answered. Only successful results are cached.
            return string.Empty;
        }

        private Uri RemoveLayoutFolderPathFromUrl(Uri urlToClean)
        {
            if (LoggerForUpload != null)
                LoggerForUpload.Write(LogLevel.MethodTrace, Logger.Event.Other, message: string.Format("In Url before removing unwanted string is(Uri) : {0}", urlToClean));
            var s = urlToClean.ToString();
            //Start from
            int index = s.IndexOf("/_layouts/", StringComparison.Ordinal);
            if (index < 0)
                return urlToClean;
            //Till where
            int lastIndex = s.IndexOf("#", index, StringComparison.Ordinal);
            if (lastIndex < 0)
                return urlToClean;

            //Remove From - Till
            string clean = s.Remove(index, lastIndex - index + 1);

            if (LoggerForUpload != null)
                LoggerForUpload.Write(LogLevel.MethodTrace, Logger.Event.Other, message: "Out Url before removing unwanted string is(Uri) : " + clean);
            return new Uri(clean);
        }

        private bool IsFolderExists(ClientContext context, string relativeUrl, string specifiedFolderName)
        {
            // Loading a folder that does not exist makes ExecuteQuery throw. Every exception,
            // including network or permission errors, is read as "not found".
            Folder specifiedFolder = context.Web.GetFolderByServerRelativeUrl(relativeUrl + "/" + specifiedFolderName);

            bool isExists = false;

            context.Load(specifiedFolder);
            try
            {
                context.ExecuteQuery();
                isExists = true;
            }
            catch { }

            return isExists;
        }

        #endregion

        #region private method : VerifyConnection

        /// <summary>
        /// SharePointの設定と、指定したSharePointのパスへの接続を検証
        /// </summary>
        /// <param name="sharePointUrl"></param>
        public void VerifyConnection(string sharePointUrl, Action<string, LogLevel> logger)
        {
            // Fails unless the URL resolves to a named document library where the current user can
            // add items. Every exception clears all caches, is logged as Critical and is rethrown,
            // so the next call probes again instead of reusing a cached result with an empty
            // library name.
            try
            {
                if (logger != null)
                    logger.Write(LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(sharePointUrl));

                var info = GetUploadInfo(sharePointUrl);

                if (info == null)
                {
                    RecreateCancelRequestedIfNeed();
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint);
                }
                //SharePointのURLでない or 認証に失敗 or DocumentLibraryが空
                if (string.IsNullOrEmpty(info.DocumentLibraryName))
                {
                    RecreateCancelRequestedIfNeed();
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint);
                }
                // The site URL comes from GetParentUrl, which hits the cache GetUploadInfo has
                // just filled for this URL.
                if (!(CheckPermission(GetParentUrl(new Uri(sharePointUrl)), info.DocumentLibraryName, PermissionKind.AddListItems)))
                {
                    RecreateCancelRequestedIfNeed();
                    if (logger != null)
                        logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl, info.DocumentLibraryName, info.ParentUrlOfDocumentLibrary), message: "User does not have permission" );
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed);
                }
            }
            catch (Exception ex)
            {
                ClearAllCache();
                if (logger != null)
                    logger.Write(LogLevel.Critical, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception: ex);
                RecreateCancelRequestedIfNeed();
                throw;
            }
        }

        /// <summary>
        /// Disposes and replaces the event under the lock. The new event starts unsignaled, so any
        /// pending cancel is dropped.
        /// </summary>
        private void RecreateCancelRequestedIfNeed()
        {
            lock (_lockObj)
            {
                _cancelRequested.Dispose();
                _cancelRequested = new AutoResetEvent(false);
            }
        }

        /// <summary>
        /// Check write permission in document library.
        /// </summary>
        /// <param name="SiteUrl"></param>
        /// <param name="DocLibName"></param>
        /// <param name="permission"></param>
        /// <returns></returns>
        private bool CheckPermission(string SiteUrl, string DocLibName, PermissionKind permission)
        {
            // Reads the current user's effective permissions on the library. Any failure,
            // including an unknown title, returns false, and VerifyConnection reports false as
            // AuthorizationFailed.
            ClientContext ctx = new ClientContext(SiteUrl);
            try
            {
                Microsoft.SharePoint.Client.List docLib
                    = ctx.Web.Lists.GetByTitle(DocLibName);

                ctx.Load(docLib, t => t.EffectiveBasePermissions);
                ctx.ExecuteQuery();

                return docLib.EffectiveBasePermissions.Has(permission);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The dictionaries are static, so this clears the cached results for every instance, not
        /// just this one.
        /// </summary>
        private void ClearAllCache()
        {
            _uploadInfoCache.Clear();
            _relativePathCache.Clear();
            _serverVersionCache.Clear();
            _parentUrlCache.Clear();
        }

        #endregion



        #region field
        /// <summary>
        /// Starts unsignaled. It is set by CancelUpload, consumed by Upload's check, and replaced
        /// rather than reset by RecreateCancelRequestedIfNeed.
        /// </summary>
        private AutoResetEvent _cancelRequested = new AutoResetEvent(false);
        private readonly object _lockObj = new object();
        #endregion
    }
}
