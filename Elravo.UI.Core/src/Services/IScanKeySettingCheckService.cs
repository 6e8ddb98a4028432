namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Checks the scan button setting for a device against the app registered to that button.
    /// </summary>
    public interface IScanKeySettingCheckService
    {
        /// <summary>
        ///     スキャンボタンの設定チェックする
        /// </summary>
        /// <param name="context">DeviceContext</param>
        /// <param name="scanKeyApp">ボタンに登録しているアプリ</param>
        /// <returns>チェック結果</returns>
        bool IsScanKeySettingValid(DeviceContext context, string scanKeyApp);
    }
}
