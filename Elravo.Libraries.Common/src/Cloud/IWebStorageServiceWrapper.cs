/*
 * Reports sign-in through a callback that receives an OAuthResult, looks up folders under the
 * root, and validates the token. The AccessTokenRenewed event passes the new token string.
 */
using Elravo.Common.Error;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Cloud
{
    public interface IWebStorageServiceWrapper : IDisposable
    {
        void InitializeAsync(Action<OAuthResult> initializeCallback);
        void CancelInitializeAsync();
        Task<FolderResult> GetFolderFromRoot(string folderName, CancellationToken token);
        Task<ElravoErrorInfo> ValidateToken(CancellationToken? cancelToken = null);
        event EventHandler<string> AccessTokenRenewed;
    }
}
