namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Scanアクションマルチ列挙型(Scan命令と同時と実行)
    /// </summary>
    public enum ScanActionMulti
    {
        /// <summary>
        /// Email送信
        /// </summary>
        SendEmailMulti = 0,

        /// <summary>
        /// sharepoint保存
        /// </summary>
        SaveToSharePointMulti,
    }
}
