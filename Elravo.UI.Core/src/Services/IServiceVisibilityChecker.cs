/*
 * Contract for asynchronous checks against a DeviceContext: which services may be shown, the link
 * and enrollment states, the user's services and token validity, plus two synchronous checks for
 * country and runtime presence.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IServiceVisibilityChecker
    {
        /// <summary>
        ///     表示可能なサービスをチェックする
        /// </summary>
        /// <param name="context">デバイスコンテキスト</param>
        /// <returns>非同期処理</returns>
        Task<bool> CheckServiceVisibilityAsync(DeviceContext context);

        /// <summary>
        ///     オプションサービスのアカウントトークンを取得する
        /// </summary>
        /// <returns>アカウントトークン</returns>
        Task<string> GetBolAccountToken();
        
        /// <summary>
        /// Resolves to a bool for the given device context.
        /// </summary>
        Task<bool> CheckBocBolLink(DeviceContext context);

        /// <summary>
        /// Resolves to the device's user services as a list of strings.
        /// </summary>
        Task<List<string>> GetUserServicesAsync(DeviceContext context);

        Task CheckUserAuthenticationServiceAsync(DeviceContext context);

        Task CheckBplusEnrolledAsync(DeviceContext context);

        /// <summary>
        /// The flag defaults to false, so callers that omit it get the no-update form of the check.
        /// </summary>
        bool CheckBPlusCountry(bool isUpdateNeeded = false);

        bool IsWebView2RutimeInstalled();

        /// <summary>
        /// Context defaults to null, so this and the expiry check below can be called without a
        /// device.
        /// </summary>
        Task<string> CheckTokenValidAsync(DeviceContext context = null);

        Task<bool> CheckTokenExpiredAsync(DeviceContext context = null);
    }
}
