namespace Elravo.UI.Core.Services.Email
{
    /// <summary>
    /// Email Preview Dialog Listener Interface
    /// Emailプレビューダイアログリスナー
    /// </summary>
    public interface IEmailPreviewDialogListener
    {
        /// <summary>
        /// Email Preview Dialog Button Selected Asyncメソッドを実行する
        /// </summary>
        void PreviewDialogButtonSelectedAsync(IEmailPreviewDialogService dialogService, bool shouldSendEmail);
    }

    /// <summary>
    /// Email Preview Dialog Service Interface
    /// メールプレビューダイアログサービス
    /// </summary>
    public interface IEmailPreviewDialogService
    {
        /// <summary>
        /// The listener passed here is the one GetListener later returns; needConfirmWhenCancel
        /// decides whether cancelling asks for confirmation first.
        /// </summary>
        bool Show(IEmailPreviewDialogListener listener, string sender, string receiver, string filesize, string subject, string mainMessage, bool needConfirmWhenCancel);

        /// <summary>
        /// Gives back the listener passed to Show, so the dialog can report the chosen button.
        /// </summary>
        IEmailPreviewDialogListener GetListener();

        /// <summary>
        /// Records the outcome of the preview as a boolean.
        /// </summary>
        void SetCompleted(bool result);

        void Dismiss();
    }
}
