/*
 * Returns a list holding one new Mail when the mail application is installed, and an empty list
 * otherwise.
 */
using System.Collections.Generic;
using Elravo.Libraries.Common.Email;

namespace Elravo.Libraries.Mac.Email
{
    public class MailerManager : IMailerManager
    {
        public List<IMailer> GetSupportedMailers()
        {
            List<IMailer> mailers = new List<IMailer>();

            if (Mail.IsInstalled())
            {
                mailers.Add(new Mail());
            }

            return mailers;
        }
    }
}
