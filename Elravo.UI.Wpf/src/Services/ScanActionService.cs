/*
 * Lists the scan destinations offered to the user, adding optional ones only when the services
 * they need are available. The mail manager is resolved once, at construction.
 */
using System.Collections.Generic;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Services
{
    public class ScanActionService : IScanActionService
    {
        IMailerManager _mailerManager;

        public ScanActionService()
        {
            _mailerManager = RDI.Resolve<IMailerManager>();
        }

        public IEnumerable<ScanAction> GetScanActions(bool isHighEndModel = false)
        {
            yield return ScanAction.LocalSave;
            yield return ScanAction.ScanToApp;

            // Checked on each enumeration because the method is an iterator; with no supported
            // mailer, only the first two actions and possibly SharePoint are produced.
            if (_mailerManager.GetSupportedMailers().Count > 0)
            {
                yield return ScanAction.AttachToEmail;
            }

            if (RDI.IsRegistered<Libraries.Common.Cloud.ISharePointServiceWrapper>())
            {
                yield return ScanAction.SaveToSharePoint;
            }
        }

        public IEnumerable<ScanAction> GetWFLScanActions(bool isHighEndModel = false)
        {
            // default except SaveToCloud
            return GetScanActions();
        }
    }
}
