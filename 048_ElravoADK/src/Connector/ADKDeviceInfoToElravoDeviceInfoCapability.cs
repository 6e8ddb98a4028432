/*
 * Builds an Elravo DeviceInfoCapability from an ADK DeviceInfo. Identity fields and the button
 * count are copied straight through. Supported functions go through SupportFunctionConverter and
 * connection info through a separate connection converter. Device state, category and panel type
 * go through static lookup tables that fall back to a fixed default when the ADK value has no
 * entry. The constructor rejects null, and each call to GetElravoDeviceInfoCapability builds a
 * fresh descriptor from the stored source.
 */
namespace Elravo.ADK.Connector
{
    using System.Collections.Generic;
    using System.Linq;
    using Norvirex.AppDevKit.Common;
    using Common.Descriptor.Device;
    using DeviceInfoCapability = Common.Descriptor.Device.DeviceInfoCapability;


    /// <summary>
    /// Converter for ADKDeviceInfo
    /// </summary>
    public class ADKDeviceInfoToElravoDeviceInfoCapability
    {

        /// <summary>
        /// Assigned only in the constructor after the null check, so it is non-null for every
        /// getter.
        /// </summary>
        DeviceInfo adkDeviceInfo;

        /// <summary>
        /// ADKDeviceInfo Constructor
        /// </summary>
        /// <param name="deviceInfo">ADKDeviceInfo</param>
        public ADKDeviceInfoToElravoDeviceInfoCapability(DeviceInfo deviceInfo)
        {
            if (deviceInfo == null)
                throw new Common.Error.ElravoCoreException("ADKDeviceInfoToElravoDeviceInfoCapability is called with null", Common.Error.ElravoCoreErrorCode.ADK_DEVICE_INVALID_ARGUMENT);

            adkDeviceInfo = deviceInfo;
        }

        /// <summary>
        /// Get Converted ElravoDeviceInfoCapability
        /// </summary>
        /// <returns>ElravoDeviceInfoCapability</returns>
        public DeviceInfoCapability GetElravoDeviceInfoCapability()
        {
            var builder = DeviceInfoCapability.CreateBuilder();

            builder.SetDeviceId(adkDeviceInfo.DeviceID);
            builder.SetUniqueId(adkDeviceInfo.UniqueID);
            builder.SetModelName(adkDeviceInfo.ModelName);
            builder.SetVendorName(adkDeviceInfo.VendorName);
            builder.SetSerialNumber(adkDeviceInfo.SerialNumber);
            builder.SetConnectionInfo(GetConnectionInfo());
            builder.SetDeviceState(GetDeviceState());
            // Select is lazy, so each ADK function is converted as AddRangeSupportedFunctions
            // enumerates the sequence.
            builder.AddRangeSupportedFunctions(adkDeviceInfo.SupportedFunctions.Select(s => { return SupportFunctionConverter.Convert(s); }));
            builder.SetCategory(GetCategory());
            builder.SetPanelType(GetPanelType());
            builder.SetNumberOfButtonsForButtonRegistration(adkDeviceInfo.NumberOfButtonsForButtonRegistration);

            return builder.Build();
        }

        DeviceConnectionInfo GetConnectionInfo()
        {
            // A new connection converter is created on each call, wrapping this device's ADK
            // connection info.
            var converter = new ADKConnectionInfoToElravoDeviceConnectionInfo(adkDeviceInfo.ConnectionInfo);
            return converter.GetElravoDeviceConnectionInfo();
        }

        /// <summary>
        /// These public static tables are shared by all instances, so an entry added or removed
        /// elsewhere changes the result of every conversion that follows.
        /// </summary>
        public static readonly Dictionary<DeviceInfo.DeviceState, DeviceInfoCapability.Types.DeviceState> deviceStateConvertDictionary = new Dictionary<DeviceInfo.DeviceState, DeviceInfoCapability.Types.DeviceState>
        {
            { DeviceInfo.DeviceState.READY, DeviceInfoCapability.Types.DeviceState.READY},
            { DeviceInfo.DeviceState.INIT, DeviceInfoCapability.Types.DeviceState.INIT}
        };

        DeviceInfoCapability.Types.DeviceState GetDeviceState()
        {
            // Defaults to INIT, so any ADK state missing from the table, that is anything other
            // than READY or INIT, is reported as INIT.
            DeviceInfoCapability.Types.DeviceState converted = DeviceInfoCapability.Types.DeviceState.INIT;
            if (deviceStateConvertDictionary.ContainsKey(adkDeviceInfo.State))
            {
                converted = deviceStateConvertDictionary[adkDeviceInfo.State];
            }
            return converted;
        }

        public static readonly Dictionary<DeviceCategory, DeviceInfoCapability.Types.DeviceCategory> deviceCategoryDictionary = new Dictionary<DeviceCategory, DeviceInfoCapability.Types.DeviceCategory>
        {
            { DeviceCategory.MFP, DeviceInfoCapability.Types.DeviceCategory.MFP},
            { DeviceCategory.PRINTER, DeviceInfoCapability.Types.DeviceCategory.PRINTER},
            { DeviceCategory.FAX, DeviceInfoCapability.Types.DeviceCategory.FAX},
            { DeviceCategory.OTHER, DeviceInfoCapability.Types.DeviceCategory.OTHER},
            { DeviceCategory.INVALID, DeviceInfoCapability.Types.DeviceCategory.INVALID},
            { DeviceCategory.VIRTUAL, DeviceInfoCapability.Types.DeviceCategory.VIRTUAL}
        };

        DeviceInfoCapability.Types.DeviceCategory GetCategory()
        {
            // Defaults to INVALID, which is what an ADK category missing from the table becomes;
            // listed categories map to the same-named Elravo value.
            DeviceInfoCapability.Types.DeviceCategory converted = DeviceInfoCapability.Types.DeviceCategory.INVALID;
            if (deviceCategoryDictionary.ContainsKey(adkDeviceInfo.Category))
            {
                converted = deviceCategoryDictionary[adkDeviceInfo.Category];
            }
            return converted;
        }

        public static readonly Dictionary<PanelType, DeviceInfoCapability.Types.PanelType> panelTypeDictionary = new Dictionary<PanelType, DeviceInfoCapability.Types.PanelType>
        {
            { PanelType.UNKNOWN, DeviceInfoCapability.Types.PanelType.UNKNOWN},
            { PanelType.COLOR, DeviceInfoCapability.Types.PanelType.COLOR},
            { PanelType.MONOCHROME, DeviceInfoCapability.Types.PanelType.MONOCHROME}
        };

        DeviceInfoCapability.Types.PanelType GetPanelType()
        {
            // Defaults to UNKNOWN for any ADK panel type outside the table; COLOR and MONOCHROME
            // map to their same-named values.
            DeviceInfoCapability.Types.PanelType converted = DeviceInfoCapability.Types.PanelType.UNKNOWN;
            if (panelTypeDictionary.ContainsKey(adkDeviceInfo.PanelType))
            {
                converted = panelTypeDictionary[adkDeviceInfo.PanelType];
            }
            return converted;
        }
    }
}
