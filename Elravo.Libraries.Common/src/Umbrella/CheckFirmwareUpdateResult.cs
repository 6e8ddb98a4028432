namespace Elravo.Libraries.Common.Umbrella
{
    /// <summary>
    /// ファームアップデート判定結果
    /// </summary>
    public class CheckFirmwareUpdateResult
    {
        /// <summary>
        /// ユニークID
        /// </summary>
        public string UniqueId { get; set; }

        /// <summary>
        /// 新しいファームウェアが存在するかどうか
        /// </summary>
        public bool IsNewFirmware { get; set; }

        /// <summary>
        /// Properties start as null and false until a caller sets them.
        /// </summary>
        public CheckFirmwareUpdateResult()
        {
        }
    }
}
