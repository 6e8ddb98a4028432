/*
 * Collects the mailers that can be used on this machine. An Outlook mailer is added only when
 * Outlook reports that it is installed; otherwise the list is empty.
 */
using Elravo.Libraries.Common.Email;
using System.Collections.Generic;

namespace Elravo.Libraries.Windows.Email
{
    public class MailerManager : IMailerManager
    {
        public List<IMailer> GetSupportedMailers()
        {
            var mailers = new List<IMailer>();

            if (Outlook.IsApplicationInstalled)
            {
                mailers.Add(new Outlook());
            }

            return mailers;
        }
    }
}
