/*
 * A mail application that launches with a MailItem and can send it directly without a UI when
 * asked.
 */
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Email
{
    public interface IMailer
    {
        string ApplicationName { get; }
        string ApplicationPath { get; }

        Task<bool> Launch(MailItem mail, bool directlySendWithoutUI = false);
    }
}
