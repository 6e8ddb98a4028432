/*
 * Adapts one storage-library service instance to the application's wrapper interface. The
 * constructor builds the service from the parameter, applies any custom redirect pages, and
 * subscribes to the service's token-renewal event, which is re-raised as AccessTokenRenewed
 * carrying only the new access token. InitializeAsync runs the sign-in, then fetches the user's
 * display name and reports through a callback. GetFolderFromRoot finds or creates a top-level
 * folder, and ValidateToken probes the token by requesting user info. Dispose removes the event
 * subscription once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService;
using Elravo.Libraries.Common.Cloud;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;

namespace Elravo.Libraries.Cloud
{
    public class WebStorageServiceWrapper : IWebStorageServiceWrapper
    {
        /// <summary>
        /// Initialized with an empty handler so it can be raised without a null check even when
        /// nobody subscribes.
        /// </summary>
        public event EventHandler<string> AccessTokenRenewed = (a, b) => { };

        private readonly IWebStorageService service;
        private readonly object uiContext;
        /// <summary>
        /// Set by Dispose(bool) so that the unsubscription runs at most once.
        /// </summary>
        private bool disposed = false;

        public WebStorageServiceWrapper(WebStorageServiceParameter parameter)
        {
            uiContext = ValidateUIContext(parameter);
            service = StorageService.CreateInstance(parameter.Convert(), parameter.WebProxy);
            
            // Each custom page is applied only when supplied; a null value skips the call.
            if (parameter.CustomRedirectHTML != null) 
            { 
                service.SetCustomRedirectHtml(parameter.CustomRedirectHTML); 
            }
            if (parameter.CustomNGRedirectHTML != null) 
            { 
                service.SetCustomNGRedirectHtml(parameter.CustomNGRedirectHTML); 
            }
            if (parameter.CustomCancelRedirectHTML != null) 
            { 
                service.SetCustomCancelRedirectHtml(parameter.CustomCancelRedirectHTML); 
            }

            // Subscribing last means that if any configuration call above throws, the constructor
            // fails before the handler is attached.
            service.AccessTokenRenewed += OnAccessTokenRenewed;
        }

        private static object ValidateUIContext(WebStorageServiceParameter parameter)
        { 
            // モバイルシステム時はnullがくる。
            // モバイルシステムはuiContextの値は使用されないので、とりあえずオブジェクトを生成してnullではないような分岐を避けるために設置。
            return parameter.UIContext ?? new object(); 
        }

        private void OnAccessTokenRenewed(object obj, AccessTokenRenewedEventArgs eventArgs)
        {
            AccessTokenRenewed(obj, eventArgs.AccessToken);
        }

        /// <summary>
        /// Despite its name, this method returns nothing awaitable. It starts initialization and
        /// returns, and each return path of the lambda calls initializeCallback once, either with
        /// an error or with the tokens and display name.
        /// </summary>
        public void InitializeAsync(Action<OAuthResult> initializeCallback) {
            
            service.InitializeAsync(
                uiContext,
                async result => { 
                    var oauthResult = new OAuthResult();
                    // On sign-in failure the callback receives only ErrorInfo, and the tokens and
                    // display name stay unset.
                    if (result.ResultCode != WebStorageService.ResultCode.OK)
                    {
                        oauthResult.ErrorInfo = result.ConvertToElravoErrorInfo();
                        initializeCallback(oauthResult);
                        return;
                    }
                
                    // A missing refresh token becomes an empty string, while the access token is
                    // copied as is.
                    oauthResult.RefreshToken = result.ResultObj.RefreshToken ?? "";
                    oauthResult.AccessToken = result.ResultObj.AccessToken;

                    // The user-info request runs only after sign-in succeeds. If it fails, the
                    // callback still receives the tokens already set, together with the error.
                    var userInfo = await service.GetUserInfo().ConfigureAwait(false);
                    if (userInfo.ResultCode != WebStorageService.ResultCode.OK)
                    {
                        oauthResult.ErrorInfo = userInfo.ConvertToElravoErrorInfo();
                        initializeCallback(oauthResult);
                        return;
                    }

                    oauthResult.DisplayName = userInfo.ResultObj.DisplayName;
                    initializeCallback(oauthResult);
                });
        }

        // 解放したいときはこちらを使用してbrowserInitializeのキャンセル感を出してください
        public void CancelInitializeAsync()
        {
            service?.CancelInitializeAsync();
        }

        /// <summary>
        /// Searches the root's direct child folders for folderName and creates the folder under the
        /// root when it is absent, so repeated calls with the same name return the existing folder.
        /// Each failing step returns a FolderResult holding only the converted error code. Matching
        /// uses string.Equals, which is ordinal and case-sensitive, so an existing "Backup" does
        /// not match "backup" and a new folder is created.
        /// </summary>
        public async Task<FolderResult> GetFolderFromRoot(string folderName, CancellationToken token)
        {
            var rootResult = await service.GetRoot(token);
            if (rootResult.ResultCode != WebStorageService.ResultCode.OK)
            {
                return new FolderResult(rootResult.ResultCode.Convert());
            }

            var inItemsResult = await rootResult.ResultObj.GetChildren(token:token);
            if (inItemsResult.ResultCode != WebStorageService.ResultCode.OK)
            {
                return new FolderResult(inItemsResult.ResultCode.Convert());
            }

            IWebStorageFolder webStorageFolder = null;
            // The first folder with a matching name wins, and any later ones are ignored.
            foreach (var folder in inItemsResult.ResultObj.Folders)
            {
                if (folder.Name.Equals(folderName))
                {
                    webStorageFolder = folder;
                    break;
                }
            }
            if (webStorageFolder == null)
            {
                var folderResult = await rootResult.ResultObj.CreateFolder(folderName, token);
                if (folderResult.ResultCode != WebStorageService.ResultCode.OK)
                {
                    return new FolderResult(folderResult.ResultCode.Convert());
                }
                webStorageFolder = folderResult.ResultObj;
            }
            return new FolderResult(new WebStorageFolderWrapper(webStorageFolder));
        }

        private void CreateWebStorageService(WebStorageServiceParameter webStorageServiceParameter, string refreshToken = null, string accessToken = null)
        {
            //セットしたOnAccessTokenRenewedの解除
            var serviceWillBeDisposed = service;
            DisposeForService(serviceWillBeDisposed);
        }

        /// <summary>
        /// Uses GetUserInfo as a token check and always returns an error info, even for OK, so
        /// callers must inspect its code rather than test for null. A null cancelToken becomes
        /// CancellationToken.None via GetValueOrDefault.
        /// </summary>
        public async Task<ElravoErrorInfo> ValidateToken(CancellationToken? cancelToken = null)
        {
            var result = await service.GetUserInfo(cancelToken.GetValueOrDefault()).ConfigureAwait(false);
            return result.ConvertToElravoErrorInfo();
        }

        /// <summary>
        /// Detaches OnAccessTokenRenewed so the service stops calling into this wrapper. A null
        /// service is ignored.
        /// </summary>
        private void DisposeForService(IWebStorageService serviceWillBeDisposed)
        {
            if (serviceWillBeDisposed != null)
            {
                serviceWillBeDisposed.AccessTokenRenewed -= OnAccessTokenRenewed;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The unsubscription runs only on the first call and only when disposing is true; later
        /// calls return at once.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposed) return;
            // 1回だけ行いたい処理。
            if (disposing)
            {

                DisposeForService(service);
            }

            //　共通な処理。
            disposed = true;
        }
    }
}
