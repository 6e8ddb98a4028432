/*
 * Adds a supply's base information to the common max/current pair, keeping it in a protected
 * property that subclasses read.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public abstract class BaseInfoedSupplyStatusCommon : SupplyStatusCommon
    {
        public BaseInfoedSupplyStatusCommon(SuppliesBaseInformation baseInfo,int maxNum, int currentNum) :base( maxNum, currentNum)
        {
            BaseInfo = baseInfo;
        }

        [DataMember]
        protected SuppliesBaseInformation BaseInfo { get; set; }
    }
}
