/*
 * Produces the scan settings shown to the user. It asks the default setting service for defaults
 * for the device, scan capability, preset type and scan mode, then runs them through a new
 * ScanSettingValidator against the current UI scan capability. The two methods differ only in
 * whether a user-saved setting is also given to the validator.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public class UIScanSettingManageService
    {
        public UIScanSetting GetUserSavedUIScanSetting(
            DeviceInfoCapability deviceInfo,
            ScanParam userSavedSetting,
            UIScanCapability currentUiScanCapability,
            ILocalizeService localizeService,
            ISettingStoreService settingStoreService,
            IDefaultSettingService defaultSettingService,
            PresetSettingType presetSettingType,
            ScanCapability scanCapability,
            ScanMode scanMode)
        {
            var defaultSetting = defaultSettingService.GetDefaultScanSettings(deviceInfo, localizeService, scanCapability, presetSettingType, scanMode);
            var scanSettingValidator = new ScanSettingValidator();

            // With no saved setting, the result is the same as GetDefaultUIScanSetting for the
            // same arguments.
            if (userSavedSetting == null)
            {
                return scanSettingValidator.Validate(defaultSetting, currentUiScanCapability);
            }
            
            // The saved setting is validated with the defaults passed alongside it, using the
            // three-argument Validate overload.
            return scanSettingValidator.Validate(userSavedSetting, defaultSetting, currentUiScanCapability);
        }

        public UIScanSetting GetDefaultUIScanSetting(
            DeviceInfoCapability deviceInfo,
            UIScanCapability currentUiScanCapability,
            ILocalizeService localizeService,
            IDefaultSettingService defaultSettingService,
            PresetSettingType presetSettingType,
            ScanCapability scanCapability,
            ScanMode scanMode)
        {
            var defaultSetting = defaultSettingService.GetDefaultScanSettings(deviceInfo, localizeService, scanCapability, presetSettingType, scanMode);
            var scanSettingValidator = new ScanSettingValidator();
            return scanSettingValidator.Validate(defaultSetting, currentUiScanCapability);
        }

    }
}
