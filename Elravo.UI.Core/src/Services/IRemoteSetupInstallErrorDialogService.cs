namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Dialog shown when remote setup install fails, with a lookup for the model's support site
    /// URL.
    /// </summary>
    public interface IRemoteSetupInstallErrorDialogService
    {
        /// <summary>
        ///     ダイアログを表示する
        /// </summary>
        /// <param name="context">DeviceContext</param>
        void Show(DeviceContext context);

        /// <summary>
        ///     ダイアログを閉じる
        /// </summary>
        void Dismiss();
        /// <summary>
        ///     機種のサポートページのURLを取得する
        /// </summary>
        string GetSupportSiteURL(string modelName);
    }
}
