using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 消耗品残量の状態.
    /// </summary>
    public interface ISupplyStatus
    {
        /// <summary>
        /// 最大値を取得、または設定します.
        /// </summary>
        [DataMember()]
        int MaxNum { get; set; }

        /// <summary>
        /// 現在値を取得、または設定します.
        /// </summary>
        [DataMember()]
        int CurrentNum { get; set; }
    }
}
