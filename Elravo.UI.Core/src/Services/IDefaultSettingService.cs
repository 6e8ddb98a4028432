/*
 * Declares builders for default print, copy, scan and file-action settings. The first three take
 * the device's capability data and an ILocalizeService. The file-action default is chosen by
 * action type and optional scan key and mode.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.Services
{
    public interface IDefaultSettingService
    {
        PrintProviderParam GetDefaultPrintSettings(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        CopyParam GetDefaultCopySettings(DeviceInfoCapability deviceInfo, CopyCapability coreCapability, ILocalizeService localizeService);

        /// <summary>
        /// Without explicit arguments, scan defaults use the ManufacturingRecommendation preset and
        /// Normal scan mode.
        /// </summary>
        ScanParam GetDefaultScanSettings(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, ScanCapability scanCapability, PresetSettingType presetSettingType = PresetSettingType.ManufacturingRecommendation, ScanMode scanMode = ScanMode.Normal);

        /// <summary>
        /// scanKeyType is nullable and is null when omitted.
        /// </summary>
        FileActionSetting GetDefaultFileActionSetting(FileActionSetting.Types.FileActionType fileActionType, PushScanSettingInfo.Types.ScanKeyType? scanKeyType = null, ScanMode scanMode = ScanMode.Normal);
    }
}
