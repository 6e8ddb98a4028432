using System.Linq;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 消耗品の状態の種別です.
    /// </summary>
    public enum SuppliesStatusType
    {
        /// <summary>
        /// Ready
        /// </summary>
        Ready = 1,

        /// <summary>
        /// near out
        /// </summary>
        NearEmpty = 2,

        /// <summary>
        /// out
        /// </summary>
        Empty = 3,

        /// <summary>
        /// Toner ## Not Installed.
        /// </summary>
        NoCartridge = 4,

        /// <summary>
        /// Toner ## Missing or Defective.
        /// </summary>
        Empty_Warning = 5,

        /// <summary>
        /// Toner has ended.
        /// </summary>
        Toner_Ended = 6,

        /// <summary>
        /// Toner ##: Clear Paper Jam from Cover or Box-A
        /// </summary>
        CartridgeError = 7,

        /// <summary>
        /// オフライン.
        /// </summary>
        Offline = 0,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = -1
    }
}
