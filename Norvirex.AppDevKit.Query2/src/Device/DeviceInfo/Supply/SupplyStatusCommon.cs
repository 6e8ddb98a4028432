using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 消耗品情報の共通クラス
    /// </summary>
    [DataContract]
    public abstract class SupplyStatusCommon : ISupplyStatus
    {
        /// <summary>
        /// 消耗品の最大数値
        /// </summary>
        [DataMember]
        public int MaxNum { get; set; }
        
        /// <summary>
        /// 消耗品の現在値
        /// </summary>
        [DataMember]
        public int CurrentNum { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="maxNum">消耗品の最大数値</param>
        /// <param name="currentNum">消耗品の現在値</param>
        public SupplyStatusCommon(int maxNum, int currentNum)
        {
            // No range check is made: currentNum may exceed maxNum or be negative. Readers must
            // handle maxNum 0 before dividing.
            MaxNum = maxNum;
            CurrentNum = currentNum;
        }
    }
}
