/*
 * Builds the serializable description of a device: its type, the supplies it reports, how those
 * supplies are measured, and whether life page counts may be shown. Every instance goes through
 * the private constructor by way of three static factories; scanner and type-only instances get an
 * empty supply list, false for the life page flag and an Unknown measuring method.
 * DeviceInformationHelper turns parsed model data into an instance and maps each detailed supply
 * type to base information whose category follows from that detailed type.
 */
using Norvirex.AppDevKit.Common;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.ModelInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo
{
    [DataContract]
    public class DeviceInformation : SerializableObject
    {
        [DataMember]
        public DeviceType DeviceType { get; set; }

        [DataMember]
        public List<SuppliesBaseInformation> SupplyBaseInformationList { get; set; }

        /// <summary>
        /// 生寿命（ライフページ）を表示出来るかを表します。
        /// 本設定は、PrinterTestApp専用で使用してください。
        /// </summary>
        [DataMember]
        public bool IsEnableDisplayLifePageCount { get; set; }

        [DataMember]
        public SuppliesMethodType SuppliesMethod { get; set; }

        /// <summary>
        /// Single construction path. A null supply list is replaced by an empty list, so
        /// SupplyBaseInformationList is non-null right after construction, though the public setter
        /// can still assign null later.
        /// </summary>
        private DeviceInformation(
            DeviceType deviceType,
            List<SuppliesBaseInformation> supplyBaseInformationList,
            bool isEnableDisplayLifePageCount,
            SuppliesMethodType suppliesMethodType)
        {
            DeviceType = deviceType;
            SupplyBaseInformationList = supplyBaseInformationList ?? new List<SuppliesBaseInformation>();
            IsEnableDisplayLifePageCount = isEnableDisplayLifePageCount;
            SuppliesMethod = suppliesMethodType;
        }

        /// <summary>
        /// スキャナの機器情報を作る
        /// </summary>
        public static DeviceInformation CreateScannerDeviceInformation()
        {
            return new DeviceInformation(
                DeviceType.Scanner,
                new List<SuppliesBaseInformation>(),
                false,       
                SuppliesMethodType.Unknown
            );
        }
        
        /// <summary>
        /// プリンタの機器情報を作成する
        /// </summary>
        /// <summary>
        /// Only the device type, taken from the kit's device category; no supplies.
        /// </summary>
        public static DeviceInformation CreateDeviceTypeOnlyDeviceInformation(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo)
        {
            // Maps the kit's category as Printer to Printer, Scanner to Scanner and any other
            // category to Unknown. Whatever the category, the supply list is empty and the life
            // page flag is false.
            var deviceType = deviceInfo.Category == DeviceCategory.Printer ? DeviceType.Printer
                : deviceInfo.Category == DeviceCategory.Scanner ? DeviceType.Scanner : DeviceType.Unknown;
            return new DeviceInformation(deviceType, new List<SuppliesBaseInformation>(), false, SuppliesMethodType.Unknown);
        }

        /// <summary>
        /// Arguments go straight to the constructor, so only a null supply list is altered;
        /// deviceType is kept as given.
        /// </summary>
        public static DeviceInformation CreatePrinterDeviceInformation(
            DeviceType deviceType,List<SuppliesBaseInformation> supplyBaseInformationList, bool isEnableDisplayLifePageCount, SuppliesMethodType suppliesMethodType)
        {
            return new DeviceInformation(
                deviceType,
                supplyBaseInformationList,
                isEnableDisplayLifePageCount,
                suppliesMethodType
                );
        }
    }

    public static class DeviceInformationHelper
    {
        /// <summary>
        /// Chooses the supply category from the detailed type. Unknown gives SuppliesType.Unknown.
        /// The four ink/toner colours give Ink_Toner, and they are the only case that keeps
        /// suppliesMethod. Every other detailed type is treated as Paper, with its method left at
        /// Unknown.
        /// </summary>
        public static SuppliesBaseInformation ToSupplyBaseInformation(this SuppliesDetailedType self,SuppliesMethodType suppliesMethod)
        {
            switch (self)
            {
                case SuppliesDetailedType.Unknown:
                    return new SuppliesBaseInformation(
                        SuppliesType.Unknown,
                        self
                        );
                case SuppliesDetailedType.BlackInkToner:
                case SuppliesDetailedType.CyanInkToner:
                case SuppliesDetailedType.MagentaInkToner:
                case SuppliesDetailedType.YellowInkToner:
                    return new SuppliesBaseInformation(
                        SuppliesType.Ink_Toner,
                        self,
                        suppliesMethod
                    );
                default:
                    return new SuppliesBaseInformation(
                        SuppliesType.Paper,
                        self);
            }
        }

        /// <summary>
        /// A lazy projection: nothing is mapped until the result is enumerated, as the ToList call
        /// in ToDeviceInformation does.
        /// </summary>
        public static IEnumerable<SuppliesBaseInformation> ToSupplyBaseInformation(
            this IEnumerable<SuppliesDetailedType> self,
            SuppliesMethodType suppliesMethod)
        {
            return self.Select(s => s.ToSupplyBaseInformation(suppliesMethod));
        }

        public static DeviceInformation ToDeviceInformation(
            this ModelInfoPJLData self,
            bool isEnableDisplayLifePageCount,
            SuppliesMethodType suppliesMethod)
        {
            // A scanner ignores both arguments and gets the scanner factory's empty supply list.
            // Every other type, Unknown included, becomes a printer-style instance whose supplies
            // follow OrderOfSupply in the same order.
            if (self.DeviceType == DeviceType.Scanner)
            {
                return DeviceInformation.CreateScannerDeviceInformation();
            }
            else
            {
                return DeviceInformation.CreatePrinterDeviceInformation(
                    self.DeviceType,
                    self.OrderOfSupply
                        .ToSupplyBaseInformation(suppliesMethod)
                        .ToList(),
                    isEnableDisplayLifePageCount,
                    suppliesMethod);
            }
        }
    }
}
