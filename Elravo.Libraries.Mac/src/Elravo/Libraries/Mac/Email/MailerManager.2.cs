using System.Collections.Generic;
using Elravo.Libraries.Common.Email;

namespace Elravo.Libraries.Mac.Email
{
  /// <summary>
  /// Mailer manager
  /// </summary>
  public class MailerManager : IMailerManager
  {
    /// <summary>
    /// Get a list of the supported mail clients
    /// </summary>
    public List<IMailer> GetSupportedMailers()
    {
      // A new list per call, so callers may modify it; empty when no supported client is
      // installed.
      List<IMailer> retVal = new List<IMailer>();

      // Only the built-in Mail client is checked for; nothing else is ever added.
      if (Mail.IsInstalled())
        retVal.Add(new Mail());

      return retVal;
    }
  }
}
