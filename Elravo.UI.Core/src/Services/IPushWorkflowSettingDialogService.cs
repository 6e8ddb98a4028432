namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Contract for showing and closing the push workflow setting dialog for one device context.
    /// </summary>
    public interface IPushWorkflowSettingDialogService
    {
        /// <summary>
        ///     ダイアログを表示する
        /// </summary>
        /// <param name="deviceContext"></param>
        void Show(DeviceContext deviceContext);

        /// <summary>
        ///     ダイアログを閉じる
        /// </summary>
        void Dismiss();
    }
}
