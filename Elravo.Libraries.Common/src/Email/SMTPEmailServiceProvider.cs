/*
 * Sends email over SMTP through an injected wrapper that is configured once from the server
 * settings given at construction. ConnectTest and SendEmail both use that single configuration,
 * and SendEmail reduces the wrapper's result to a success flag.
 */
using Elravo.Common.DI;
using Elravo.Libraries.Common.Cloud;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Email
{
    public class SMTPEmailServiceProvider : IEmailServiceProvider
    {
        private ISMTPServiceWrapper SmtpConnectionWrapper = RDI.Resolve<ISMTPServiceWrapper>();
        /// <summary>
        /// This default instance is replaced in the constructor before any method can use it.
        /// </summary>
        private EmailServerInfo serverSettings = new EmailServerInfo();

        public SMTPEmailServiceProvider(EmailServerInfo serverInfo)
        {
            this.serverSettings = serverInfo;
            // A null serverInfo fails here with a NullReferenceException, because its properties
            // are read right away.
            this.SmtpConnectionWrapper.Initialize(serverSettings.Address, serverSettings.Port, serverSettings.UserName, this.serverSettings.Password, serverSettings.ShouldUseCertificate, serverSettings.ShouldUseAuth);
        }

        public bool ConnectTest(CancellationToken cancellationSource)
        {
            return this.SmtpConnectionWrapper.ConnectTest(cancellationSource);
        }

        public async Task<bool> SendEmail(string sendfrom, string[] sendtos, string subject, string content, List<string> filePathList, string displyaNameoftype, CancellationToken cancellationToken)
        {
            var result = await this.SmtpConnectionWrapper.SendEmail(sendfrom, sendtos, subject, content, filePathList, displyaNameoftype, cancellationToken);
            return result.IsSuccess;
        }
    }
}
