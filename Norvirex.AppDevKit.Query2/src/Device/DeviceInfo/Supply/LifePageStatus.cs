/*
 * A life page count as max/current values, together with whether the device supports it and
 * whether it is in its low state.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class LifePageStatus : SupplyStatusCommon
    {
        public LifePageStatus(bool isSupported,int maxNum, int currentNum, bool isLowLifePage) : base(maxNum, currentNum)
        {
            IsSupported = isSupported;
            IsLowLifePage = isLowLifePage;
        }

        [DataMember]
        public bool IsSupported { get; set; }

        [DataMember]
        public bool IsLowLifePage { get; set; }
        
        public static LifePageStatus CreateNotSupported() => new LifePageStatus(false,0, 0, false);
        /// <summary>
        /// Create always marks the status as supported and stores isHyphenDisplayedInDevice as
        /// IsLowLifePage.
        /// </summary>
        public static LifePageStatus Create(int maxNum, int currentNum,bool isHyphenDisplayedInDevice) => new LifePageStatus(true,maxNum,currentNum,isHyphenDisplayedInDevice);
    }
}
