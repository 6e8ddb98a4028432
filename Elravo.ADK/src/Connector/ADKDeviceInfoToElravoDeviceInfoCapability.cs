/*
 * Converts the kit's DeviceInfo into a built DeviceInfoCapability. The constructor keeps the kit
 * object and rejects null. GetElravoDeviceInfoCapability copies identity fields directly. It
 * converts the supported-function list element by element and hands connection info to
 * ADKConnectionInfoToElravoDeviceConnectionInfo. State, category, panel type and authentication
 * panel type are looked up in static dictionaries, and each lookup falls back to a fixed default
 * when the kit value has no entry. The dictionaries are static, so every instance reads the same
 * tables.
 */
using Norvirex.AppDevKit.Common;

using Elravo.Common.Descriptor.Device;
using DeviceConnectionInfo = Elravo.Common.Descriptor.Device.DeviceConnectionInfo;
using Elravo.Common.Error;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.ADK.Connector
{
    public class ADKDeviceInfoToElravoDeviceInfoCapability
    {
        private DeviceInfo adkDeviceInfo;

        #region USB 接続プロパティ

        /// <summary>
        /// Only IDLE and BUSY have entries; any other kit state is reported as IDLE by
        /// GetDeviceState.
        /// </summary>
        public static readonly Dictionary<DeviceInfo.DeviceState, DeviceInfoCapability.Types.DeviceState> deviceStateConvertDictionary
           = new Dictionary<DeviceInfo.DeviceState, DeviceInfoCapability.Types.DeviceState>()
           {
                { DeviceInfo.DeviceState.IDLE, DeviceInfoCapability.Types.DeviceState.IDLE},
                { DeviceInfo.DeviceState.BUSY, DeviceInfoCapability.Types.DeviceState.BUSY},
           };

        /// <summary>
        /// The key cast from -2 is not a named DeviceCategory member, and it is the only entry that
        /// yields NOT_CONNECT. Any kit category that has no entry is reported as UNAVAILABLE by
        /// GetCategory.
        /// </summary>
        public static readonly Dictionary<DeviceCategory, DeviceInfoCapability.Types.DeviceCategory> deviceCategoryDictionary
           = new Dictionary<DeviceCategory, DeviceInfoCapability.Types.DeviceCategory>()
           {
                {DeviceCategory.PRINT, DeviceInfoCapability.Types.DeviceCategory.PRINT},
                {DeviceCategory.SCAN, DeviceInfoCapability.Types.DeviceCategory.SCAN},
                {DeviceCategory.MFP, DeviceInfoCapability.Types.DeviceCategory.MFP},
                {DeviceCategory.FAX, DeviceInfoCapability.Types.DeviceCategory.FAX},
                {DeviceCategory.UNAVAILABLE, DeviceInfoCapability.Types.DeviceCategory.UNAVAILABLE},
                {(DeviceCategory)(-2), DeviceInfoCapability.Types.DeviceCategory.NOT_CONNECT}
           };

        private const int USB_PRINTER_PROTOCOL_BIDI = 0x00000002;
        private const int USB_PRINTER_PROTOCOL_IPPOVERUSB = 0x00000004;

        /// <summary>
        /// Only NONE, TALC and K4 are mapped; GetPanelType turns any other kit panel type into
        /// NONE.
        /// </summary>
        public static readonly Dictionary<PanelType, DeviceInfoCapability.Types.PanelType> panelTypeDictionary
            = new Dictionary<PanelType, DeviceInfoCapability.Types.PanelType>()
            {
                {PanelType.NONE, DeviceInfoCapability.Types.PanelType.NONE},
                { PanelType.TALC, DeviceInfoCapability.Types.PanelType.TALC},
                { PanelType.K4, DeviceInfoCapability.Types.PanelType.K4}
            };

        /// <summary>
        /// Private, unlike the other tables, so only GetBolAuthPanelType reads it; unmapped values
        /// become NONE.
        /// </summary>
        private static readonly Dictionary<BolAuthPanelType, DeviceInfoCapability.Types.BolAuthPanelType> bolAuthPanelTypeDictionary
            = new Dictionary<BolAuthPanelType, DeviceInfoCapability.Types.BolAuthPanelType>()
            {
                { BolAuthPanelType.NONE,DeviceInfoCapability.Types.BolAuthPanelType.NONE},
                { BolAuthPanelType.GAD,DeviceInfoCapability.Types.BolAuthPanelType.GAD},
                { BolAuthPanelType.NAMEPLATEFE,DeviceInfoCapability.Types.BolAuthPanelType.NAMEPLATEFE},
                { BolAuthPanelType.NAMEPLATEFW_5LINES, DeviceInfoCapability.Types.BolAuthPanelType.NAMEPLATEFW_5LINES},
                { BolAuthPanelType.NAMEPLATEFW_16LINES, DeviceInfoCapability.Types.BolAuthPanelType.NAMEPLATEFW_16LINES},
                { BolAuthPanelType.NAMEPLATEFW_32LINES, DeviceInfoCapability.Types.BolAuthPanelType.NAMEPLATEFW_32LINES},
                { BolAuthPanelType.AXX, DeviceInfoCapability.Types.BolAuthPanelType.AXX}
            };

        #endregion USB 接続プロパティ

        /// <summary>
        /// @~English Constructor
        /// </summary>
        public ADKDeviceInfoToElravoDeviceInfoCapability(DeviceInfo deviceInfo)
        {
            // Null is rejected here so every later read of adkDeviceInfo can assume an object.
            if (deviceInfo != null)
            {
                this.adkDeviceInfo = deviceInfo;
            }
            else
            {
                throw new ElravoCoreException("ADKDeviceInfoToElravoDeviceInfoCapability is called with null", ElravoCoreErrorCode.ERROR_ADK_CANNOT_FIND_DEVICE_INFO);
            }
        }

        public DeviceInfoCapability GetElravoDeviceInfoCapability()
        {
            var builder = DeviceInfoCapability.CreateBuilder();

            builder.SetDeviceId(this.adkDeviceInfo.DeviceID);
            builder.SetUniqueId(this.adkDeviceInfo.UniqueID);
            builder.SetModelName(this.adkDeviceInfo.ModelName);
            builder.SetVendorName(this.adkDeviceInfo.VendorName);
            builder.SetSerialNumber(this.adkDeviceInfo.SerialNumber);
            builder.SetConnectionInfo(this.GetConnectionInfo());
            builder.SetDeviceState(this.GetDeviceState());
            // Select keeps the kit's order and converts each function independently; an empty list
            // adds nothing.
            builder.AddRangeSupportedFunctions(this.adkDeviceInfo.SupportedFunctions.Select(SupportFunctionConverter.Convert));
            builder.SetCategory(this.GetCategory());
            builder.SetPanelType(this.GetPanelType());
            builder.SetNumberOfButtonsForButtonRegistration(this.adkDeviceInfo.NumberOfButtonsForButtonRegistration);

            // 認証パネル種別をセットする。
            builder.SetBolAuthPaneltype(this.GetBolAuthPanelType());
            // The kit's IsIPPUsedWhenSelected flag is copied unchanged into the IPP-driver field.
            builder.SetIsIPPDriverIsUsed(this.adkDeviceInfo.IsIPPUsedWhenSelected);

            return builder.Build();
        }

        private DeviceConnectionInfo GetConnectionInfo()
        {
            // A new converter is built on each call and handed the kit's ConnectionInfo as it is,
            // with no null check here.
            var converter = new ADKConnectionInfoToElravoDeviceConnectionInfo(this.adkDeviceInfo.ConnectionInfo);
            return converter.GetElravoDeviceConnectionInfo();
        }

        private DeviceInfoCapability.Types.DeviceState GetDeviceState()
        {
            // IDLE is the fallback, so for example a kit state outside IDLE and BUSY still yields
            // IDLE instead of throwing.
            var deviceState = DeviceInfoCapability.Types.DeviceState.IDLE;

            if (deviceStateConvertDictionary.ContainsKey(this.adkDeviceInfo.State))
            {
                deviceState = deviceStateConvertDictionary[this.adkDeviceInfo.State];
            }

            return deviceState;
        }

        private DeviceInfoCapability.Types.DeviceCategory GetCategory()
        {
            // UNAVAILABLE doubles as the result for unmapped categories, so it can't be told apart
            // from a genuine UNAVAILABLE.
            var category = DeviceInfoCapability.Types.DeviceCategory.UNAVAILABLE;

            if (deviceCategoryDictionary.ContainsKey(this.adkDeviceInfo.Category))
            {
                category = deviceCategoryDictionary[this.adkDeviceInfo.Category];
            }

            return category;
        }

        /// <summary>
        /// 未登録時にHOMEキー登録することがあるため、パネル種別を返し続ける。
        /// </summary>
        private Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType GetPanelType()
        {
            // NONE is returned whenever the kit panel type is missing from panelTypeDictionary.
            var panelType = DeviceInfoCapability.Types.PanelType.NONE;

            if (panelTypeDictionary.ContainsKey(this.adkDeviceInfo.PanelType))
            {
                panelType = panelTypeDictionary[this.adkDeviceInfo.PanelType];
            }

            return panelType;
        }

        /// <summary>
        /// BolAuthPanelType → DeviceInfoCapability.Types.BolAuthPanelType に変換する
        /// </summary>
        private DeviceInfoCapability.Types.BolAuthPanelType GetBolAuthPanelType()
        {
            DeviceInfoCapability.Types.BolAuthPanelType convertBolAuthPanelType = DeviceInfoCapability.Types.BolAuthPanelType.NONE;

            // TryGetValue does one lookup, where the other helpers check ContainsKey and then
            // index.
            if (bolAuthPanelTypeDictionary.TryGetValue(this.adkDeviceInfo.BolAuthPanelType, out var value))
            {
                convertBolAuthPanelType = value;
            }

            return convertBolAuthPanelType;
        }
    }
}
