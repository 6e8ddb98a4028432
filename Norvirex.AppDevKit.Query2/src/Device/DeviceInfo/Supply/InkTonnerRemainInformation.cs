/*
 * Remaining amount as a current value against a maximum that defaults to 100; for example,
 * currentNum 40 alone means 40 of 100.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// インク、トナー、トレイなどの残量情報を表すクラスです。
    /// </summary>
    [DataContract]
    public class InkTonnerRemainInformation : SupplyStatusCommon
    {
        public InkTonnerRemainInformation(int currentNum, int maxNum = 100) : base(maxNum, currentNum)
        {
        }
    }
}
