/*
 * Lists the mail applications that are supported, as IMailer instances.
 */
using System.Collections.Generic;

namespace Elravo.Libraries.Common.Email
{
    public interface IMailerManager
    {
        List<IMailer> GetSupportedMailers();
    }
}
