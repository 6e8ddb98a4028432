namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Dialog contract for remaining page settings; the caller supplies the URL service the dialog
    /// uses.
    /// </summary>
    public interface IRemainingPageSettingDialogService
    {
        /// <summary>
        ///     ダイアログを表示する
        /// </summary>
        /// <param name="remainingPageURLService">remainingPageURLService</param>
        void Show(RemainingPageURLService remainingPageURLService);
        /// <summary>
        ///     ダイアログを閉じる
        /// </summary>
        void Dismiss();
    }
}
