/*
 * Reports whether the supply of a given colour is genuine. It carries no amount, so the inherited
 * MaxNum and CurrentNum are both fixed at 0.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class SupplyGenuineStatus : SupplyStatusCommon
    {
        /// <summary>
        /// 本体純正インク・トナーの色 
        /// </summary>
        [DataMember]
        public SupplyGenuineColorType GenuineColorType { get; set; }

        /// <summary>
        /// 消耗品の純正状態
        /// </summary>
        [DataMember]
        public SupplyGenuineType GenuineType { get; set; }

        public SupplyGenuineStatus(SupplyGenuineColorType color, SupplyGenuineType genuine) : base(0, 0)
        {
            GenuineColorType = color;
            GenuineType = genuine;
        }
    }
}
