/*
 * Contract that brings together an application's login authentication state, the UI that asks for
 * it, and the stored authentication information. An event reports authentication, and reading or
 * writing the stored information returns tasks, so callers await those operations.
 */
using Elravo.Common.Descriptor.Application;
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IApplicationAuthenticationService
    {
        /// <summary>
        /// Applicationがログイン認証済みになった際に通知するイベント設
        /// </summary>
        event EventHandler<ApplicationAuthenticatedEventArgs> ApplicationAuthenticated;

        /// <summary>
        /// Applicationを認証済みにし、認証済みを伝えます。内部的に認証情報も書き込みます。
        /// </summary>
        Task MarkAsAuthenticated(ApplicationAuthenticationInfo authInfo);

        /// <summary>
        /// 認証UIを表示し認証を促します
        /// </summary>
        void ShowAuthenticationUI();

        /// <summary>
        /// 認証UIを非表示にします
        /// </summary>
        void DismissUI();

        Task<ApplicationAuthenticationInfo> GetAuthenticationInfo();
        Task SetAuthenticationInfo(ApplicationAuthenticationInfo authInfo);
    }
}
