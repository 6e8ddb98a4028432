/*
 * Paper status for one tray: the tray type plus the common values, passed to the base as max
 * first, then current.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class PaperSupplyStatus : SupplyStatusCommon
    {
        public PaperSupplyStatus(PaperTrayType paperTrayType, int maxNum, int currentNum) : base(maxNum, currentNum)
        {
            PaperTray = paperTrayType;
        }

        /// <summary>
        /// 用紙の種類
        /// </summary>
        [DataMember]
        public PaperTrayType PaperTray { get; set; }
    }
}
