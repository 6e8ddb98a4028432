/*
 * Sends one message from a sender to several recipients with attachment paths. It returns a
 * ResultBase, whose IsSuccess is true only when the error code is Success.
 */
using Elravo.Libraries.Common.Cloud;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Email
{
    public interface IEmailSender
    {
        Task<ResultBase> SendEmail(String sendfrom, String[] sendtos, String subject, String content, List<String> filePathList, String displaynameoffiletype, CancellationToken cancellationToken);
    }
}
