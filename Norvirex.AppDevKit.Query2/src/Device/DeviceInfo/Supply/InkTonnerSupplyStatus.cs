/*
 * Describes the state of an ink or toner supply. It copies the measuring method and model number
 * from the base information and derives a colour from the detailed type. SimpleCartridgeStatus
 * adds separate remaining amounts for the cartridge and the tank.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class InkTonnerSupplyStatus : BaseInfoedSupplyStatusCommon
    {
        public InkTonnerSupplyStatus(
            SuppliesBaseInformation baseInfo,
            SuppliesStatusType statusType,
            int maxNum,
            int currentNum,
            LifePageStatus isolifePageStatus = null,
            LifePageStatus coveragelifePageStatus = null
            ) : base(baseInfo, maxNum, currentNum)
        {
            StatusType = statusType;
            // Missing life page data becomes a not-supported status of 0 of 0, so both properties
            // are non-null after construction.
            IsoLifePageStatus = isolifePageStatus ?? LifePageStatus.CreateNotSupported();
            CoverageLifePageStatus = coveragelifePageStatus ?? LifePageStatus.CreateNotSupported();
            // These read BaseInfo, which the base constructor has already set from baseInfo, so
            // baseInfo must not be null here.
            MethodType = BaseInfo.Method;
            ModelNumber = BaseInfo.SuppliesModelNumber;
            // Only the four ink/toner detailed types map to a colour. Any other detailed type,
            // such as a paper type, gives Unknown.
            Color =
                baseInfo.DetailedType == SuppliesDetailedType.BlackInkToner ? InkTonerColorType.Black :
                baseInfo.DetailedType == SuppliesDetailedType.CyanInkToner ? InkTonerColorType.Cyan :
                baseInfo.DetailedType == SuppliesDetailedType.MagentaInkToner ? InkTonerColorType.Magenta :
                baseInfo.DetailedType == SuppliesDetailedType.YellowInkToner ? InkTonerColorType.Yellow :
                InkTonerColorType.Unknown;
        }

        [DataMember]
        public InkTonerColorType Color { get; set; }

        [DataMember]
        public SuppliesStatusType StatusType { get; set; }

        [DataMember]
        public SuppliesMethodType MethodType { get; set; }

        [DataMember]
        public LifePageStatus IsoLifePageStatus { get; set; }

        [DataMember]
        public LifePageStatus CoverageLifePageStatus { get; set; }

        [DataMember]
        public string ModelNumber { get; set; }
    }

    /// <summary>
    /// カートリッジ（インク・トナー）での使用分取得用データ
    /// </summary>
    [DataContract]
    public class SimpleCartridgeStatus : InkTonnerSupplyStatus
    {
        /// <summary>
        /// Cartridge and tank are stored as given and may be null. Everything else, including the
        /// life page defaults, is handled by the base constructor.
        /// </summary>
        public SimpleCartridgeStatus(
            SuppliesBaseInformation baseInfo,
            SuppliesStatusType statusType,
            int maxNum,
            int currentNum,
            InkTonnerRemainInformation cartridge,
            InkTonnerRemainInformation tank,
            LifePageStatus isolifePageStatus = null,
            LifePageStatus coveragelifePageStatus = null
        ) :base(baseInfo,statusType,maxNum,currentNum,isolifePageStatus,coveragelifePageStatus)
        {
            StatusType = statusType;
            Cartridge = cartridge;
            Tank = tank;
        }

        [DataMember]
        public InkTonnerRemainInformation Cartridge { get; set; }

        [DataMember]
        public InkTonnerRemainInformation Tank { get; set; }
    }
}
