/*
 * An IEmailSender that is set up with an SMTP server, port, credentials and nullable SSL and auth
 * flags. It also offers a cancellable connection test.
 */
using Elravo.Libraries.Common.Cloud;
using System;
using System.Threading;

namespace Elravo.Libraries.Common.Email
{
    public interface ISMTPServiceWrapper : IEmailSender
    {
        void Initialize(String smtpServer, Int32 smtpPort, String username, String password, Boolean? useSsl, Boolean? useAuth);
        Boolean ConnectTest(CancellationToken cancellationToken);
    }
}
