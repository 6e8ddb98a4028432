// The Mac app's copy of 033's service of the same name (src/Services/Added/), over ViewModelDialogHost:
// Written from its callers (scan settings and results, Secure Scan): the dialog that asks for the user name and PIN
// the device requires before it scans.
using System;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Shows UserAuthenticationDialogViewModel modally; its OK runs the scan action. The signed-in Windows user's
    /// name is proposed when the device reports that the user does not match.
    /// </summary>
    public class UserAuthenticationDialogService : IUserAuthenticationDialogService
    {
        private static readonly ViewModelDialogHost host = new ViewModelDialogHost();

        public void Show(DeviceContext context, ElravoCoreErrorCode elravoErrorCode, Action scanAction)
        {
            host.ShowDialog(new UserAuthenticationDialogViewModel(this, context, elravoErrorCode, scanAction));
        }

        public void Dismiss()
        {
            host.Close();
        }

        public string GetLoggedInUserName()
        {
            return Environment.UserName;
        }
    }
}
