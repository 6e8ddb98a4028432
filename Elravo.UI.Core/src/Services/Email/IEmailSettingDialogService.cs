using Elravo.Libraries.Common.Email;

namespace Elravo.UI.Core.Services.Email
{
    /// <summary>
    /// Email Setting Dialog Listener Interface
    /// Email設定ダイアログリスナー
    /// </summary>
    public interface IEmailSettingDialogListener
    {
        /// <summary>
        /// Setting Finishedメソッドを実行する
        /// </summary>
        void SettingFinished(bool shouldSaveSettings, EmailServerInfo emailSettings);
    }

    /// <summary>
    /// Email Setting Dialog Service Interface
    /// Email設定ダイアログサービス
    /// </summary>
    public interface IEmailSettingDialogService
    {
        /// <summary>
        /// Both providers default to null, so callers may pass either, both or neither.
        /// </summary>
        void Show(IEmailSettingDialogListener listener, bool showInWindowCenter
            , OutlookEmailServiceProvider outlookEmailServiceProvider = null
            , SMTPEmailServiceProvider sMTPEmailService = null);

        /// <summary>
        /// Returns the listener given to Show, which receives SettingFinished with the save flag
        /// and settings.
        /// </summary>
        IEmailSettingDialogListener GetListener();

        /// <summary>
        /// Closes the dialog opened by Show.
        /// </summary>
        void Dismiss();
    }
}
