/*
 * Lists the scan actions offered to the user; sending email is included only when the mailer
 * manager reports at least one supported mailer.
 */
using Elravo.Common.DI;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.UI.Mac.Services
{
    public class ScanActionService : IScanActionService
    {
        private IMailerManager _mailerManager;

        public ScanActionService()
        {
            _mailerManager = RDI.Resolve<IMailerManager>();
        }

        /// <summary>
        /// isHighEndModel is not used. The method is an iterator, so the mailer check runs each
        /// time the result is enumerated rather than when it is called.
        /// </summary>
        public IEnumerable<ScanAction> GetScanActions(bool isHighEndModel = false)
        {
            yield return ScanAction.SaveToLocal;
            yield return ScanAction.OpenInApp;
            if (_mailerManager.GetSupportedMailers().Any())
            {
                yield return ScanAction.SendEmail;
            }
        }

        /// <summary>
        /// Returns the same list as GetScanActions; its argument is not passed on.
        /// </summary>
        public IEnumerable<ScanAction> GetWFLScanActions(bool isHighEndModel = false)
        {
            return GetScanActions();
        }

        //
        // 概要:
        //     ScanFileName最大文字数　これ以上の文字はNG
        public static readonly int ScanFileNameLimitCount = 100;
    }
}
