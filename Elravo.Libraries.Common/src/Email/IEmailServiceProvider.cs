/*
 * Has the same mail-sending parameters as IEmailSender, but reports only a Boolean instead of a
 * ResultBase that carries error info.
 */
using Elravo.Libraries.Common.Cloud;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Email
{
    public interface IEmailServiceProvider
    {
        Task<Boolean> SendEmail(String sendfrom, String[] sendtos, String subject, String content, List<String> filePathList, String displaynameoffiletype, CancellationToken cancellationToken);
    }
}
