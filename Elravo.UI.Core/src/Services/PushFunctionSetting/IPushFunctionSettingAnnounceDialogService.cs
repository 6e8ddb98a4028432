namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    /// <summary>
    /// A service for PushFunctionAnnounceDialog.
    /// </summary>
    public interface IPushFunctionSettingAnnounceDialogService
    {
        /// <summary>
        /// Dismiss dialog.
        /// </summary>
        void Dismiss();

        /// <summary>
        /// Show dialog and return whether user approach installation or not.
        /// </summary>
        /// <param name="context">Device context.</param>
        /// <param name="needCancelCheck">戻るボタン押下で取消チェックを行うか</param>
        /// <param name="isButtonRegistration">メーカー製ボタン」実行から新規登録か(chege処理で使用するのみ)</param>
        /// <returns>true if user approach installation, otherwise false</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="context" /> is <c>null</c></exception>
        bool Show(DeviceContext context, bool needCancelCheck = true, bool isButtonRegistration = false);
    }
}
