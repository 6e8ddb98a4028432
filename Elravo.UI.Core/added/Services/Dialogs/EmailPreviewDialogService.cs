// Written from its callers (send-by-email action, workflow run): the preview of an e-mail before it is sent.
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows EmailPreviewDialogViewModel modally and returns the answer the listener gave through SetCompleted
    /// (true: send); a dialog closed without an answer counts as cancelled.
    /// </summary>
    public class EmailPreviewDialogService : IEmailPreviewDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();
        private IEmailPreviewDialogListener listener;
        private bool result;

        public bool Show(IEmailPreviewDialogListener listener, string sender, string receiver, string filesize, string subject, string mainMessage, bool needConfirmWhenCancel)
        {
            this.listener = listener;
            result = false;
            host.ShowDialog(new EmailPreviewDialogViewModel(listener, this, sender, receiver, filesize, subject, mainMessage, needConfirmWhenCancel));
            return result;
        }

        public IEmailPreviewDialogListener GetListener()
        {
            return listener;
        }

        public void SetCompleted(bool result)
        {
            this.result = result;
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
