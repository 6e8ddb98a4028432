/*
 * Lists the actions offered after a scan: Save and Print always, and Mail only when the mailer
 * manager resolved from the DI container reports at least one supported mailer.
 */
using System.Collections.Generic;
using System.Linq;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services
{
    public class ScanActionService : IScanActionService
    {
        public static readonly int ScanFileNameLimitCount = 100;
        IMailerManager _mailerManager;

        public ScanActionService()
        {
            _mailerManager = Common.DI.RDI.Resolve<IMailerManager>();
        }

        public IEnumerable<ScanAction> GetScanActions()
        {
            yield return ScanAction.Save;
            yield return ScanAction.Print;
            // The iterator is lazy, so this query runs each time a caller enumerates past Print.
            if (_mailerManager.GetSupportedMailers().ToList().Count > 0)
            {
                yield return ScanAction.Mail;
            }
        }
    }
}
