// Written from its callers (scan settings and results, Secure Scan): the dialog that asks for the user name and PIN
// the device requires before it scans.
using System;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows UserAuthenticationDialogViewModel modally; its OK runs the scan action. The signed-in Windows user's
    /// name is proposed when the device reports that the user does not match.
    /// </summary>
    public class UserAuthenticationDialogService : IUserAuthenticationDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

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
