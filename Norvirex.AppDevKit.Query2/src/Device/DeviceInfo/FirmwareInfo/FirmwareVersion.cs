namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo
{
    /// <summary>
    /// ID and version are stored as given. The firmVersion argument fills Version.
    /// </summary>
    public class FirmwareVersion
    {
        /// <summary>
        /// ファームウエアID
        /// </summary>
        public string FirmID { get; }
        /// <summary>
        /// ファームウエアのバージョン
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="firmID"></param>
        /// <param name="firmVersion"></param>
        public FirmwareVersion(string firmID, string firmVersion)
        {
            FirmID = firmID;
            Version = firmVersion;
        }
    }
}
