/*
 * Resolves a SharePoint URL into the site and document library it points to, then checks that the
 * current Windows user may add items there. CheckVersion probes the URL over HTTP and reads the
 * server version header. GetUploadInfo uses that version to pick how to match the URL against the
 * site's document libraries, and GetParentUrl finds the site by trimming path segments until a
 * client context connects. VerifyConnection chains these with a permission query. Results sit in
 * static dictionaries shared by every instance, and VerifyConnection empties them all on any
 * failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.SharePoint.Client;
using System.Diagnostics.CodeAnalysis;

namespace SharePointService
{
    internal class SharePointServerConnection: ISharePointServerConnection
    {
        /// <summary>
        /// Signalled by CancelUpload; failure paths replace it with a fresh unsignalled event,
        /// which drops any pending signal.
        /// </summary>
        private AutoResetEvent _cancelRequested = new AutoResetEvent(false);
        /// <summary>
        /// Guards only the swap of the cancel event.
        /// </summary>
        private readonly object _lockObj = new object();
        public SharePointServerConnection() { }
       
        /// <summary>
        /// The leading digits of this header's value choose the library-matching branch in
        /// GetUploadInfo.
        /// </summary>
        private static readonly string VersionHeader = "MicrosoftSharePointTeamServices";
        /// <summary>
        /// Keyed by the URL string exactly as passed, so two spellings of the same address are
        /// separate entries; the dictionary lasts for the whole process until ClearAllCache empties
        /// it.
        /// </summary>
        private static readonly Dictionary<string, UploadInfo> _uploadInfoCache
            = new Dictionary<string, UploadInfo>();
        /// <summary>
        /// UploadInfo defines no equality of its own, so entries match only when the very same
        /// instance is looked up.
        /// </summary>
        private static readonly Dictionary<UploadInfo, string> _relativePathCache
            = new Dictionary<UploadInfo, string>();
        private static readonly Dictionary<string, string> _serverVersionCache
            = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by the URL after the _layouts fragment has been removed.
        /// </summary>
        private static readonly Dictionary<Uri, string> _parentUrlCache
            = new Dictionary<Uri, string>();

        /// <summary>
        /// An AutoResetEvent releases a single waiter and then resets itself.
        /// </summary>
        public void CancelUpload()
        {
            _cancelRequested.Set();
        }

        /// <summary>
        /// Only a successfully read version is cached, so a failed probe is attempted again on the
        /// next call.
        /// </summary>
        public string CheckVersion(string sharePointUrl, Action<string, LogLevel> logger)
        {
            string version = string.Empty;
            if (_serverVersionCache.TryGetValue(sharePointUrl, out version))
            {
                return version;
            }

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(sharePointUrl));
                request.AllowAutoRedirect = true;
                // The process's Windows credentials go to both the server and the system proxy.
                request.UseDefaultCredentials = true;
                var webProxy = WebRequest.GetSystemWebProxy();
                webProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                request.Proxy = webProxy;

                // GetResponse throws WebException for HTTP error statuses, so those are handled in
                // the WebException catch; the non-200 branch below sees only other statuses.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response != null)
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            // A 200 reply that lacks the version header is treated as a site that
                            // is not SharePoint.
                            if (response.Headers != null && response.Headers.AllKeys.Contains(VersionHeader))
                            {
                                version = response.Headers[VersionHeader].ToString();
                                if (logger != null)
                                {
                                    logger.Write(LogLevel.Debug, Logger.Event.Other, Logger.ConvertToArray(sharePointUrl), null, VersionHeader + ": " + version);
                                }
                                _serverVersionCache.Add(sharePointUrl, version);
                                return version;
                            }
                            else
                            {
                                RecreateCancelRequestedIfNeed();
                                // Caught by the first catch below, which replaces the event again
                                // and rethrows the exception unchanged.
                                throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint);
                            }
                        }
                        else
                        {
                            var exception = new SharePointServiceException(SharePointService.ConvertHttpStatusCode(response.StatusCode));
                            if (logger != null)
                                logger.Write(LogLevel.Info, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, "HTTPStatusCode: " + response.StatusCode.ToString());
                            RecreateCancelRequestedIfNeed();
                            throw exception;
                        }
                    }
                    else
                    {
                        var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.InternalError);
                        if (logger != null)
                            logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, "HttpWebResponse is null.");
                        RecreateCancelRequestedIfNeed();
                        throw exception;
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
                var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, string.Format("Got {0}", exception?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw exception;
            }
            catch (WebException ex)
            {
                // A response present means the server answered with an error status, which is
                // mapped to an error code; with no response, for example when the connection
                // fails, the error depends on whether any network interface is up.
                var response = ex?.Response as HttpWebResponse;
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    if (response != null)
                    {
                        throw new SharePointServiceException(SharePointService.ConvertHttpStatusCode(response.StatusCode), ex);
                    }
                    else
                    {
                        var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
                        if (logger != null)
                            logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, string.Format("Got {0}", exception?.InnerException?.GetType()));
                        RecreateCancelRequestedIfNeed();
                        throw exception;
                    }
                }
                else
                {
                    var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.NetworkUnavailable, ex);
                    if (logger != null)
                        logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, string.Format("Got {0}", exception?.InnerException?.GetType()));
                    RecreateCancelRequestedIfNeed();
                    throw exception;
                }
            }
            catch (InvalidCastException ex)
            {
                var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, string.Format("Got {0}", exception?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw exception;
            }
            catch (NotSupportedException ex)
            {
                var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, string.Format("Got {0}", exception?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.InternalError, ex);
                if (logger != null)
                    logger.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), exception, string.Format("Got {0}", exception?.InnerException?.GetType()));
                RecreateCancelRequestedIfNeed();
                throw exception;
            }
        }

        /// <summary>
        /// Every use is null-conditional, so the helpers below log nothing while this is unset.
        /// </summary>
        private Action<string, LogLevel> LoggerForUpload { get; set; }

        /// <summary>
        /// Reads the server-relative URL of the library's root folder; a non-empty result is cached
        /// for that UploadInfo instance. The start trace is written even on a cache hit, but the
        /// end trace only after a server query.
        /// </summary>
        private string GetServerRelativeUrl(UploadInfo sharePointUploadInfo)
        {
            LoggerForUpload?.Write(LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(
                sharePointUploadInfo.ParentUrlOfDocumentLibrary, 
                sharePointUploadInfo.DocumentLibraryName));
            string relativePath;
            if (_relativePathCache.TryGetValue(sharePointUploadInfo, out relativePath))
            {
                return relativePath;
            }

            using (var context = new ClientContext(sharePointUploadInfo.ParentUrlOfDocumentLibrary))
            {
                var rootFolder = context.Web.Lists.GetByTitle(sharePointUploadInfo.DocumentLibraryName)?.RootFolder;
                context.Load(rootFolder, f => f.ServerRelativeUrl);
                context.ExecuteQuery();
                LoggerForUpload?.Write(LogLevel.MethodTrace, Logger.Event.End, Logger.ConvertToArray(
                    rootFolder?.ServerRelativeUrl ?? "No root folder"));
                string serverRelativeUrl = rootFolder?.ServerRelativeUrl ?? string.Empty;
                if (!string.IsNullOrEmpty(serverRelativeUrl))
                {
                    _relativePathCache.Add(sharePointUploadInfo, serverRelativeUrl);
                }
                return serverRelativeUrl;
            }
        }       

        /// <summary>
        /// The version comes from the cache or from CheckVersion, whose exceptions propagate
        /// directly because that call sits outside the try. Lists are filtered to base template
        /// 101, the document library template.
        /// </summary>
        private UploadInfo GetUploadInfo(string sharePointUrl)
        {
            LoggerForUpload?.Write(LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(sharePointUrl));
            UploadInfo info;
            if (_uploadInfoCache.TryGetValue(sharePointUrl, out info))
            {
                return info;
            }
            string version;
            if (!_serverVersionCache.TryGetValue(sharePointUrl, out version))
            {
                version = CheckVersion(sharePointUrl, LoggerForUpload);
            }

            try
            {
                var serverUri = new Uri(sharePointUrl);
                using (var context = new ClientContext(GetParentUrl(serverUri)))
                {
                    var lists = context.LoadQuery(context.Web.Lists.Where(l => l.BaseTemplate == 101));
                    context.ExecuteQuery();
                    string documentLibraryName = string.Empty;
                    if (version.StartsWith("14"))
                    {
                        documentLibraryName = lists?.Where(d => Uri.UnescapeDataString(sharePointUrl).Contains(d.DefaultViewUrl))?.FirstOrDefault()?.Title ?? string.Empty;
                    }
                    else if (version.StartsWith("15") || version.StartsWith("16"))
                    {
                        // For versions 15 and 16 the _layouts fragment is stripped first and the
                        // template URL serves as a fallback.
                        Func<string, List, bool> CheckDoc = CheckDocumentLibraryName;
                        documentLibraryName = lists?.Where(d => CheckDoc(sharePointUrl, d))?.FirstOrDefault()?.Title ?? string.Empty;
                    }
                    info = new UploadInfo()
                    {
                        ParentUrlOfDocumentLibrary = context.Url.ToString(),
                        DocumentLibraryName = documentLibraryName,
                    };
                    _uploadInfoCache.Add(sharePointUrl, info);
                    return info;
                }
            }
            catch(UriFormatException ex)
            {
                throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ex);
            }
            catch(Exception ex)
            {
                // Other failures are logged and fall through to the generic exception below, which
                // does not carry the original as its inner exception.
                LoggerForUpload?.Write(LogLevel.Debug, Logger.Event.Other, Logger.ConvertToArray(), message: "Can't get UploadInfo", exception: ex);
            }
            // Reached only from the general catch, since the try block always either returns or
            // throws.
            throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePointOrAuthorizationFailed);
        }

        /// <summary>
        /// Reading DefaultViewUrl throws PropertyOrFieldNotInitializedException when that property
        /// was not loaded. The fallback cuts the template URL at its last slash, so
        /// "/sites/a/Lib/Forms/template.dotx" becomes "/sites/a/Lib/Forms", and any other failure
        /// counts as no match.
        /// </summary>
        private bool CheckDocumentLibraryName(string sharePointUrl, List documentLibrary)
        {
            Uri documentLibraryUrl = RemoveLayoutFolderPathFromUrl(new Uri(sharePointUrl));
            string libName = documentLibraryUrl.ToString();
            try
            {
                return Uri.UnescapeDataString(libName).Contains(documentLibrary.DefaultViewUrl);
            }
            catch (PropertyOrFieldNotInitializedException)
            {
                try
                {
                    var rawDocumentlibraryURL = documentLibrary.DocumentTemplateUrl.Substring(0, documentLibrary.DocumentTemplateUrl.LastIndexOf('/'));
                    return Uri.UnescapeDataString(libName).Contains(rawDocumentlibraryURL);
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private string GetParentUrl(Uri requestUri)
        {
            requestUri = RemoveLayoutFolderPathFromUrl(requestUri);
            string parentUrl;
            if (_parentUrlCache.TryGetValue(requestUri, out parentUrl))
            {
                return parentUrl;
            }

            string authority = requestUri.GetLeftPart(UriPartial.Authority);
            for (int segments = requestUri.Segments.Length; segments >= 0; segments--)
            {
                try
                {
                    var tmpUrl = string.Format("{0}{1}", authority, string.Join("", requestUri.Segments.Take(segments)));
                    using (ClientContext context = new ClientContext(tmpUrl))
                    {
                        context.ExecuteQuery();
                        _parentUrlCache.Add(requestUri, tmpUrl);
                        return tmpUrl;
                    }
                }
                catch { }
            }
            return string.Empty;
        }       

        private Uri RemoveLayoutFolderPathFromUrl(Uri urlToClean)
        {
            LoggerForUpload?.Write(LogLevel.MethodTrace, Logger.Event.Other, message: string.Format("In Url before removing unwanted string is(Uri) : {0}", urlToClean));
            string DocumentLibraryUrl = urlToClean.ToString();
            var layoutFolderFragment = "/_layouts/";
            var startIndex = DocumentLibraryUrl.IndexOf(layoutFolderFragment, StringComparison.Ordinal);
            if (startIndex < 0)
            {
                return urlToClean;
            }

            var endIndex = DocumentLibraryUrl.IndexOf("#", startIndex, StringComparison.Ordinal);
            if (endIndex < 0)
            {
                return urlToClean;
            }

            var returnUrl = DocumentLibraryUrl.Remove(startIndex, endIndex - startIndex + 1);
            LoggerForUpload?.Write(LogLevel.MethodTrace, Logger.Event.Other, message: string.Format("Out Url before removing unwanted string is(Uri) : {0}", returnUrl));

            return new Uri(returnUrl);
        }

        /// <summary>
        /// Any failure of the query, including network or permission errors, is reported as the
        /// folder not existing.
        /// </summary>
        private bool IsFolderExists(ClientContext context,string relativeUrl, string specifiedFolderName)
        {
            var folder = context.Web.GetFolderByServerRelativeUrl(relativeUrl + "/" + specifiedFolderName);
            bool isExists = false;
            context.Load(folder);
            try
            {
                context.ExecuteQuery();
                isExists = true;
            }
            catch {  }
            return isExists;
        }
        
        /// <summary>
        /// Succeeds silently and signals every problem by throwing. The library must resolve to a
        /// non-empty name and the user must hold AddListItems on it.
        /// </summary>
        public void VerifyConnection(string sharePointUrl, Action<string, LogLevel> logger)
        {
            try
            {
                logger?.Write(LogLevel.MethodTrace, Logger.Event.Start, Logger.ConvertToArray(sharePointUrl));
                var info = GetUploadInfo(sharePointUrl);
                if (info == null)
                {
                    RecreateCancelRequestedIfNeed();
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint);
                }
                if (string.IsNullOrEmpty(info.DocumentLibraryName))
                {
                    RecreateCancelRequestedIfNeed();
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint);
                }
                // Usually answered from the parent URL cache that GetUploadInfo just filled, so no
                // further round trips are made.
                var parentUrl = GetParentUrl(new Uri(sharePointUrl));
                // CheckPermission returns false on any error, so a list that cannot be read is
                // also reported as AuthorizationFailed.
                if (!CheckPermission(parentUrl, info.DocumentLibraryName, PermissionKind.AddListItems))
                {
                    RecreateCancelRequestedIfNeed();
                    logger?.Write(LogLevel.Debug, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl, info.DocumentLibraryName, info.ParentUrlOfDocumentLibrary), message: "User does not have permission");
                    throw new SharePointServiceException(SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed);
                }
            }
            catch(Exception ex)
            {
                // Every cached entry is dropped, not only those for this URL, so the next attempt
                // queries the server again; the bare throw keeps the original stack trace.
                ClearAllCache();
                logger?.Write(LogLevel.Critical, Logger.Event.ThrowException, Logger.ConvertToArray(sharePointUrl), ex);
                RecreateCancelRequestedIfNeed();
                throw;
            }
        }

        /// <summary>
        /// Always disposes the current event and installs a new unsignalled one while holding the
        /// lock.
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
        /// Returns whether the current user's effective permissions on the list include the
        /// requested kind; any failure yields false.
        /// </summary>
        private bool CheckPermission(string SiteUrl, string DocLibName, PermissionKind permission)
        {
            ClientContext ctx = new ClientContext(SiteUrl);

            try
            {

                List oList = ctx.Web.Lists.GetByTitle(DocLibName);

                ctx.Load(oList, t => t.EffectiveBasePermissions);

                ctx.ExecuteQuery();

                return oList.EffectiveBasePermissions.Has(permission);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The dictionaries are static, so this clears the cached results for every instance.
        /// </summary>
        private void ClearAllCache()
        {
            _uploadInfoCache.Clear();
            _relativePathCache.Clear();
            _serverVersionCache.Clear();
            _parentUrlCache.Clear();
        }
    }
}
