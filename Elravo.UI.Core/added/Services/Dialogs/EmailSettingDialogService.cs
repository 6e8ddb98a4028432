// Written from its callers (mail server settings, send-by-email action): the e-mail server settings dialog.
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows EmailSettingsDialogViewModel modally over the given providers; the view model reports the result to
    /// the listener (SettingFinished).
    /// </summary>
    public class EmailSettingDialogService : IEmailSettingDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();
        private IEmailSettingDialogListener listener;

        public void Show(IEmailSettingDialogListener listener, bool showInWindowCenter, OutlookEmailServiceProvider outlookEmailServiceProvider = null, SMTPEmailServiceProvider sMTPEmailService = null)
        {
            this.listener = listener;
            host.ShowDialog(new EmailSettingsDialogViewModel(listener, outlookEmailServiceProvider, sMTPEmailService), showInWindowCenter);
        }

        public IEmailSettingDialogListener GetListener()
        {
            return listener;
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
