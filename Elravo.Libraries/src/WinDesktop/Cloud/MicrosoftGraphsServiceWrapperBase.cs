/*
 * Signs the user in to Microsoft identity through MSAL as a public client and keeps the MSAL token
 * cache as a UTF-8 string in loginToken, so callers can store it and pass it back later.
 * Initialize must run first. It builds the client app and hooks two cache callbacks: one loads
 * loginToken before each cache access, and the other writes the cache back into it afterwards.
 * Signin tries a silent token for the first cached account, falls back to an interactive prompt,
 * and wraps the outcome in an OAuthResult. Signout removes the first cached account, and
 * GetLoginToken returns the latest serialized cache.
 */
using Microsoft.Identity.Client;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Email;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Automation;

namespace Elravo.Libraries.WinDesktop.Cloud
{
    public class MicrosoftGraphsServiceWrapperBase : IMicrosoftGraphsServiceWrapperBase
    {
        /// <summary>
        /// Serialized MSAL v3 cache text, read by the before-access hook and overwritten by the
        /// after-access hook, so after Initialize it holds the cache as it stood after the last
        /// access.
        /// </summary>
        internal string loginToken;
        internal  string[] _scopes;
        internal IPublicClientApplication _clientApp;

        internal DateTimeOffset expiresOn;
        internal string accessToken;
        private readonly string ClientId = "YOUR_CLIENT_ID";
        private readonly string RedirectUri = "https://login.microsoftonline.com/common/oauth2/nativeclient";
        private readonly string AuthorityUrl = "https://login.microsoftonline.com/common";

        /// <summary>
        /// 各生成プロセス初回に呼ばれる初期化メソッド
        /// </summary>
        /// <param name="scopes"></param>
        /// <param name="logintoken"></param>
        public virtual void Initialize(string[] scopes,string logintoken="")
        {
            // An empty logintoken means starting with an empty cache, because the before-access
            // hook then skips deserializing.
            loginToken = logintoken;
            _scopes = scopes;
            // A new client app is built on every call, so calling Initialize again drops the
            // previous in-memory cache; only the logintoken passed in is reloaded.
            _clientApp = PublicClientApplicationBuilder.Create(this.ClientId)
                .WithAuthority(this.AuthorityUrl).WithRedirectUri(RedirectUri).Build();
            _clientApp.UserTokenCache.SetBeforeAccess((TokenCacheNotificationArgs arg) =>
            { 
                if (!string.IsNullOrEmpty(loginToken))
                {
                    // Passing false merges the stored entries into the current cache instead of
                    // clearing it first.
                    arg.TokenCache.DeserializeMsalV3(Encoding.UTF8.GetBytes(loginToken), false);
                }
                return;
            });
            _clientApp.UserTokenCache.SetAfterAccess((TokenCacheNotificationArgs arg) =>
            { 
                this.loginToken = Encoding.UTF8.GetString(arg.TokenCache.SerializeMsalV3());
                return;
            });

        }
        /// <summary>
        /// サインイン処理
        /// </summary>
        /// <returns></returns>

        public async Task<OAuthResult> Signin(IntPtr owner=default)
        {

// This is only a debug trace and does not affect the sign-in result. It lists this process's
// windows found under the focused UI Automation element, numbered 000, 001 and so on, with each
// window's name, top edge and control type.
var winList = GetSubWinodos(AutomationElement.FocusedElement);
Debug.WriteLine("----- winList ----- :\n " + string.Join("\n", winList.Select((win, i) => $"{(i).ToString().PadLeft(3, '0')}: {win.Current.Name} --z {win.Current.BoundingRectangle.Top} --type {win.Current.ControlType.ProgrammaticName}")));
            AuthenticationResult authResult;
            
            try
            {
                var iaccounts = await this._clientApp.GetAccountsAsync();
                // A cached account means an earlier sign-in is in the cache, so a silent
                // acquisition is tried first; with none, the user must sign in interactively.
                if (iaccounts.Any())
                {
                    var firstAccount = iaccounts.FirstOrDefault();
                    SystemWindow parentWindow = new SystemWindow(owner);
                    // IntPtr.Zero, the default, means there is no owner window, so the call is
                    // made without a parent and parentWindow goes unused.
                    if (owner != IntPtr.Zero)
                    {
                        authResult = await this._clientApp.AcquireTokenSilent(this._scopes, firstAccount).WithParentActivityOrWindow(parentWindow).ExecuteAsync();
                    }
                    else
                    {
                        authResult = await this._clientApp.AcquireTokenSilent(this._scopes, firstAccount).ExecuteAsync();
                    }

                }
                else
                {
                     SystemWindow parentWindow = new SystemWindow(owner);
                    if (owner != IntPtr.Zero)
                    {
                        authResult = await this._clientApp.AcquireTokenInteractive(this._scopes).WithParentActivityOrWindow(parentWindow).ExecuteAsync();
                     }
                     else
                    {
                        authResult = await this._clientApp.AcquireTokenInteractive(this._scopes).ExecuteAsync();
                    }
                }
            }
            catch (MsalUiRequiredException e)
            {
                // MSAL signals that the request cannot complete without the user. The first cached
                // account is passed as a hint so the interactive prompt starts with that user.
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "AccessToken Expired : " + e.Message);                  
                try
                {
                    var iaccounts = await this._clientApp.GetAccountsAsync();
                    var firstAccount = iaccounts.FirstOrDefault();
                    SystemWindow parentWindow = new SystemWindow(owner);
                    if (owner != IntPtr.Zero)
                    {
                        authResult = await this._clientApp.AcquireTokenInteractive(this._scopes).WithAccount(firstAccount).WithParentActivityOrWindow(parentWindow).ExecuteAsync();
                    }
                    else
                    {
                        authResult = await this._clientApp.AcquireTokenInteractive(this._scopes).WithAccount(firstAccount).ExecuteAsync();
                    }
                   

                }
                catch (Exception ex)
                {
                    // Any failure of this retry, including the user cancelling the prompt, is
                    // reported as ERROR_INVALID_USERDATA with no authentication result.
                    return new OAuthResult(null, Elravo.Common.Error.ElravoCoreErrorCode.ERROR_INVALID_USERDATA);
                }
            }
            catch (Exception ex)
            {
                // Every other exception maps to the same code, so callers cannot tell failure
                // causes apart from the result.
                return new OAuthResult(null, Elravo.Common.Error.ElravoCoreErrorCode.ERROR_INVALID_USERDATA);
            }
            return new OAuthResult(authResult, Elravo.Common.Error.ElravoCoreErrorCode.SUCCESS);
        }
        // SubWinodows
        private IEnumerable<AutomationElement> GetSubWinodos(AutomationElement element)
        {
            // Descends the UI Automation tree. Among direct children that are windows owned by
            // this process, it returns them once more than one is found; otherwise it recurses
            // into the single match, or into none. A null element ends the descent with null.
            // Example: the focused element has one matching child A, and A has two matching
            // children, so those two are returned.
            if (element == null) return null;

            int pid = Process.GetCurrentProcess().Id;
            var hiddenWin = element.FindAll(TreeScope.Children, new PropertyCondition(AutomationElement.ProcessIdProperty, pid))
            .Cast<AutomationElement>()
            .Where(win => win.Current.ControlType == ControlType.Window);
            if (hiddenWin.Count() > 1)
            {
                return hiddenWin;
            }

            hiddenWin = GetSubWinodos(hiddenWin.FirstOrDefault());

            return hiddenWin;
        }

        public async Task Signout()
        {
            try
            {
                // Only the first cached account is removed. Errors at either step are logged
                // rather than thrown.
                var iaccounts = await this._clientApp.GetAccountsAsync();
                if (iaccounts.Any())
                {
                    try
                    {
                        await this._clientApp.RemoveAsync(iaccounts.FirstOrDefault());
                    }
                    catch (Exception ex)
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Remove OutlookAccount Failed :" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "SignoutFailed :" + ex.Message);
            }
           
        }
        /// <summary>
        /// Returns the cache as last written by the after-access hook, or the value given to
        /// Initialize if no cache access has happened since.
        /// </summary>
        public string GetLoginToken()
        {
            return loginToken;
        }
    }
}
