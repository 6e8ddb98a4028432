/*
 * Signs a user in to Outlook with a fixed set of mail-sending scopes and sends messages through an
 * injected wrapper. On every call, Login initializes the wrapper with the stored refresh token
 * before signing in. On success it replaces the held service info with the returned account data,
 * and Logout signs out and clears it.
 */
using Elravo.Common.DI;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Libraries.Common.Cloud;

namespace Elravo.Libraries.Common.Email
{
    public class OutlookEmailServiceProvider : IEmailServiceProvider
    {
        private OutLookServiceinfo cloudServiceInfo;
        private IOutLookServiceWrapper outLookConnectionWrapper = RDI.Resolve<IOutLookServiceWrapper>();
        /// <summary>
        /// Unlike the SharePoint provider, these scopes are fixed and never depend on a site
        /// address.
        /// </summary>
        private readonly string[] scopes = new[] { "User.Read", "offline_access", "Mail.Send" };

        public OutlookEmailServiceProvider(OutLookServiceinfo cloudServiceInfo)
        {
            this.cloudServiceInfo = cloudServiceInfo;
        }

        public async Task<OAuthResult> Login(IntPtr owner = default(IntPtr))
        {
            this.outLookConnectionWrapper.Initialize(scopes, this.cloudServiceInfo.RefreshToken);
            var result = await this.outLookConnectionWrapper.Signin(owner);

            if (result != null && result.IsSuccess)
            {
                string refreshToken = this.outLookConnectionWrapper.GetLoginToken();
                result.RefreshToken = string.IsNullOrEmpty(refreshToken) ? result.RefreshToken : refreshToken;
                cloudServiceInfo = new OutLookServiceinfo(this.cloudServiceInfo.Type, result.DisplayName, refreshToken, result.AccessToken, true);
            }
            return result;
        }

        public void Logout()
        {
            this.outLookConnectionWrapper.Signout();
            this.cloudServiceInfo?.ClearAll();
        }

        public async Task<bool> SendEmail(string sendfrom, string[] sendtos, string subject, string content, List<string> filePathList, string displaynameoffiletype, CancellationToken cancellationToken)
        {
            var result = await this.outLookConnectionWrapper.SendEmail(sendfrom, sendtos, subject, content, filePathList, displaynameoffiletype, cancellationToken);
            // Only the success flag of the wrapper's result is returned, and any other detail it
            // carries is dropped.
            return result.IsSuccess;
        }
    }
}
