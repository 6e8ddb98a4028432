/*
 * Sends an email message through the given SMTP server parameters and returns a Boolean result.
 */
using Elravo.Common.Descriptor.BaseFunc;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Email
{
    public interface ISMTPSend
    {
        Task<bool> SendAsync(EmailMessageParam messageParam, SMTPServerParam serverParam);
    }
}
