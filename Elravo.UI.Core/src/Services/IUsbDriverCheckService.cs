namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// オフィス向けツールのドライバーを確認する
    /// </summary>
    public interface IUsbDriverCheckService
    {
        /// <summary>
        /// USBドライバー確認処理を行う
        /// </summary>
        /// <param name="modelName">機種名</param>
        /// <returns>true：機種に対するUSBドライバは存在する、false：機種に対するUSBドライバは存在しない</returns>
        bool CheckUsbDriver(string modelName);
    }
}
