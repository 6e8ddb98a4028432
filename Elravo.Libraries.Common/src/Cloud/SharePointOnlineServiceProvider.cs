/*
 * Signs a user in to a SharePoint Online site and uploads files to it through an injected wrapper.
 * Login first adds a scheme to the address if needed and probes it over HTTP. It returns an error
 * result unless the response carries SharePoint headers. Only then does it build permission scopes
 * from the site's host, initialize the wrapper with the stored refresh token and sign in. On
 * success the held service info is replaced with the returned account data, which Logout later
 * clears, while Upload and OpenPage pass straight through to the same wrapper.
 */
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Email;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Cloud
{
    public class SharePointOnlineServiceProvider
    {
        private OutLookServiceinfo cloudServiceInfo;
        /// <summary>
        /// Resolved once per provider as it is constructed, so Login, Logout, Upload and OpenPage
        /// all act on the same wrapper and its sign-in state.
        /// </summary>
        private ISharePointOnlineServiceWrapper SharePointConnectionWrapper = RDI.Resolve<ISharePointOnlineServiceWrapper>();
     
        public SharePointOnlineServiceProvider(OutLookServiceinfo cloudServiceInfo)
        {
            this.cloudServiceInfo = cloudServiceInfo;
        }

        public async Task<OAuthResult> Login(string sharepointonlineUrl, IntPtr owner = default(IntPtr))
        {
            var scopes = new List<string> { "User.Read", "offline_access" };
            string scopeBase = string.Empty;
            sharepointonlineUrl = PraseUrl(sharepointonlineUrl);
            try
            {
                using (var httpClient = new HttpClient())
                {
                    // The short timeout keeps an unreachable address from stalling sign-in; a
                    // timeout surfaces as an exception and is reported as a connection error
                    // below.
                    httpClient.Timeout = TimeSpan.FromSeconds(10);
                    var response = await httpClient.GetAsync(sharepointonlineUrl);
                    //驗證是否為share point url
                    if (!(response.Headers.TryGetValues("MicrosoftSharePointTeamServices", out IEnumerable<string> values)
                        && response.Headers.TryGetValues("X-SharePointHealthScore", out IEnumerable<string> values1)))
                    {
                        LogOutput.LogWriteAsync(default(LogOutput.Event), "it's not a ShareointOnline url:" + sharepointonlineUrl, LogOutput.TypeDebug);
                        return new OAuthResult(Elravo.Common.Error.ElravoCoreErrorCode.N_SHAREPOINTONLINE_INVALIDURL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure of the probe, such as a timeout or a name-resolution error, ends
                // Login with a connection error before the wrapper is touched.
                LogOutput.LogWriteAsync(default(LogOutput.Event), "ShareointOnline login Failed" + ex.Message, LogOutput.TypeDebug);
                return new OAuthResult(Elravo.Common.Error.ElravoCoreErrorCode.N_SHAREPOINTONLINE_CONNECTIONERROR);
            }
            var uri = new Uri(sharepointonlineUrl);
            scopeBase = sharepointonlineUrl.StartsWith("https://") ? "https://" + uri.Authority : "http://" + uri.Authority;
            scopes.Add(scopeBase + "/Files.ReadWrite.All");
            this.SharePointConnectionWrapper.Initialize(scopes.ToArray(), this.cloudServiceInfo.RefreshToken);
            var result = await this.SharePointConnectionWrapper.Signin(owner);
            if (result != null && result.IsSuccess)
            {
                string refreshToken = this.SharePointConnectionWrapper.GetLoginToken();
                // A non-empty token from the wrapper takes precedence over the one in the sign-in
                // result.
                result.RefreshToken = string.IsNullOrEmpty(refreshToken) ? result.RefreshToken : refreshToken;
                // The field now refers to a new instance, so the object passed to the constructor
                // is not updated here and Logout clears this new one.
                cloudServiceInfo = new OutLookServiceinfo(this.cloudServiceInfo.Type, result.DisplayName, result.RefreshToken, result.AccessToken, true);
            }

            return result;
        }

        public void Logout()
        {
            this.SharePointConnectionWrapper.Signout();
            this.cloudServiceInfo?.ClearAll();
        }
        public async Task<(ResultBase, string Folderlink)> Upload(string sharepointurl, List<string> filePathList, CancellationToken cancellationToken, IProgress<(long uploaded, int percent)> progress, bool overwrite, FileNameRule fileNameRule)
        {
            return await this.SharePointConnectionWrapper.Upload(sharepointurl, filePathList, cancellationToken, progress, overwrite, fileNameRule);
        }

        private string PraseUrl(string url)
        {
            if (!url.StartsWith("https://") && !url.StartsWith("http://"))
            {
                url = "https://" + url;
            }
            return url;
        }

        public void OpenPage(string url)
        {
            try
            {
                // Failures while opening the page are swallowed, so callers get no indication of
                // whether it opened.
                this.SharePointConnectionWrapper.OpenPage(url);
            }
            catch (Exception)
            {
            }
        }
    }
}
