/*
 * Lists the three outcomes an update check can report.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Models
{
    /// <summary>
    /// 処理結果
    /// </summary>
    public enum UpdateCheckResultType
    {
        UpdateDoesnotExist,
        UpdateExists,
        UpToDate,
    }
}
