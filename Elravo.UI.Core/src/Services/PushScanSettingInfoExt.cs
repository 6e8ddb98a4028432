/*
 * Rebuilds the scan-key list of a push-scan settings record, producing one entry for each value of
 * the scan key type enum. Each entry gets a default file action chosen by key type. Its scan
 * parameters are either the supplied ones or defaults from DefaultSettingService. When the
 * capability reports more than one default color tone, each entry keeps separate photo and
 * document defaults. Callers use the returned record built from the copy.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using System;

namespace Elravo.UI.Core.Services
{
    public static class PushScanSettingInfoExt
    {
        /// <summary>
        /// scanCapability is read only when scanParam is null, so it must be non-null in that case.
        /// </summary>
        public static PushScanSettingInfo SetScanKeySettingList(this PushScanSettingInfo settingInfo, ScanParam scanParam, ScanCapability scanCapability, DeviceInfoCapability deviceInfoCapability)
        {
            var defaultSettingService = new DefaultSettingService();

            // The MvvmCross container must have ILocalizeService registered before this runs,
            // because the default scan settings below are built with it.
            var localizeService = MvvmCross.Platform.Mvx.Resolve<ILocalizeService>();

            PushScanSettingInfo.Builder builder = PushScanSettingInfo.CreateBuilder(settingInfo);
            builder.ClearScanKeySettings();

            // 初始化ScanKeySettingList
            foreach (PushScanSettingInfo.Types.ScanKeyType keyType in Enum.GetValues(typeof(PushScanSettingInfo.Types.ScanKeyType)))
            {
                FileActionSetting fileAction;
                // EMAIL maps to an email action, OCR and IMAGE map to print, and FILE or any other
                // enum value falls through to copy.
                switch (keyType)
                {
                    case PushScanSettingInfo.Types.ScanKeyType.EMAIL:
                        fileAction = defaultSettingService.GetDefaultFileActionSetting(FileActionSetting.Types.FileActionType.FAT_EMAIL, keyType, ScanMode.Push);
                        break;
                    case PushScanSettingInfo.Types.ScanKeyType.OCR:
                    case PushScanSettingInfo.Types.ScanKeyType.IMAGE:
                        fileAction = defaultSettingService.GetDefaultFileActionSetting(FileActionSetting.Types.FileActionType.FAT_PRINT, keyType, ScanMode.Push);
                        break;
                    case PushScanSettingInfo.Types.ScanKeyType.FILE:
                    default:
                        fileAction = defaultSettingService.GetDefaultFileActionSetting(FileActionSetting.Types.FileActionType.FAT_COPY, keyType, ScanMode.Push);
                        break;
                }

                PushScanSettingInfo.Types.ScanKeySetting.Builder scanSetting = PushScanSettingInfo.Types.ScanKeySetting.CreateBuilder();

                scanSetting.SetScanKeyType(keyType);
                scanSetting.SetFileActionSetting(fileAction);

                // A supplied scanParam is shared by every key and marked PST_OTHER, so no photo or
                // document presets are stored.
                if (scanParam != null)
                {
                    scanSetting.SetScanParam(scanParam);
                    scanSetting.SetCurrentPresetType(PresetSettingType.PST_OTHER);
                }
                else
                {
                    var defaultScanParam = defaultSettingService.GetDefaultScanSettings(deviceInfoCapability, localizeService, scanCapability, PresetSettingType.PST_OTHER, ScanMode.Push);

                    // For example, a count of 2 stores both IMAGE and TEXT presets and starts on
                    // TEXT, with the active ScanParam equal to the document one. A count of 1 or 0
                    // keeps a single PST_OTHER default.
                    if (scanCapability.ColorToneDefaultCount > 1)   // Photo
                    {
                        var photoScanParam = defaultSettingService.GetDefaultScanSettings(deviceInfoCapability, localizeService, scanCapability, PresetSettingType.IMAGE, ScanMode.Push);
                        var docScanParam = defaultSettingService.GetDefaultScanSettings(deviceInfoCapability, localizeService, scanCapability, PresetSettingType.TEXT, ScanMode.Push);
                        scanSetting.SetDocumentScanParam(docScanParam);
                        scanSetting.SetPhotoScanParam(photoScanParam);
                        scanSetting.SetCurrentPresetType(PresetSettingType.TEXT);
                        scanSetting.SetScanParam(docScanParam);
                    }
                    else
                    {
                        scanSetting.SetScanParam(defaultScanParam);
                        scanSetting.SetCurrentPresetType(PresetSettingType.PST_OTHER);
                    }
                }

                // AddScanKeySettings appends to the copied record, whose key settings were cleared
                // above, so the list holds only the new ones.
                builder.AddScanKeySettings(scanSetting.Build());
            }

            // The list holds one entry per enum value, in ascending order of the underlying values
            // as returned by Enum.GetValues.
            return builder.Build();
        }
    }
}
