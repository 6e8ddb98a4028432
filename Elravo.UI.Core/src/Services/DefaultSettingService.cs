/*
 * Builds the default parameter objects for printing, copying, scanning and saving scan output by
 * filling protobuf builders from fixed values, the device description, the user's region and
 * language, and device or converter capabilities. Each public method builds a full parameter set.
 * When an IChangeDefaultService is registered with MvvmCross, the method passes that set to the
 * service and returns the service's result instead. Scan defaults also go through that service's
 * validation step. The region selects paper and document sizes and edge units. The OCR language
 * comes from the region or UI language and is kept only if the image converter reports it as
 * supported, and that converter capability is fetched synchronously on each use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.Common.Descriptor.Element.FileType;
using FileSaveSetting = Elravo.Common.Descriptor.Application.FileSaveSetting;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// DefaultSettingService
    /// </summary>
    public class DefaultSettingService : IDefaultSettingService
    {
        /// <summary>
        /// GetDefaultPrintSettings
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="localizeService">ILocalizeService</param>
        /// <param name="printSource">printSource</param>
        /// <returns>PrintProviderParam</returns>
        public PrintProviderParam GetDefaultPrintSettings(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // The ticket combines values that depend on device category, region and print source
            // (media type, size, borderless, quality) with fixed ones: one page per sheet, the
            // mixed colour mode, 600x600 dpi input and automatic tray selection.
            var defaultTicket = PrintTicket.CreateBuilder()
                .SetMediaType(this.GetDefaultPrintMediaType(deviceInfo, localizeService, printSource))
                .SetMediaSize(this.GetDefaultPrintMediaSize(deviceInfo, localizeService, printSource))
                .SetBorderLess(this.GetDefaultPrintBorderless(deviceInfo, localizeService, printSource))
                .SetLayoutType(LayoutType.NUp1)
                .SetColor(PrintColor.ColorMonochromeMix)
                .SetQuality(this.GetDefaultPrintQualityType(deviceInfo, localizeService, printSource))
                .SetInputResolution(this.GetDefaultResolution())
                .SetInputTray(PrintInputTray.AutoSelect)
                .Build();
            // The job-level settings are fixed regardless of device or source: one collated copy,
            // single-sided, face-down output.
            var printParamBuilder = PrintParam.CreateBuilder();
            printParamBuilder.SetDefaultTicket(defaultTicket);
            printParamBuilder.SetCopyCount(1);
            printParamBuilder.SetCollate(true);
            printParamBuilder.SetDuplex(Duplex.SIMPLEX);
            printParamBuilder.SetOutputBin(PrintOutputBin.FaceDown);
            // BuildPartial is used here and below, so the result is produced even if a required
            // protobuf field is still unset; every other builder call in this method uses Build.
            var providerParam = PrintProviderParam.CreateBuilder().SetPrintParam(printParamBuilder.BuildPartial()).BuildPartial();

            // An optional override service gets the fully built defaults plus the print source and
            // may return different values; its answer is returned as is.
            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                return Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultPrintSetting(providerParam, printSource);
            }
            else
            {
                // Without an override service the defaults built from the same builder are
                // returned unchanged.
                return PrintProviderParam.CreateBuilder().SetPrintParam(printParamBuilder.BuildPartial()).BuildPartial();
            }
        }

        /// <summary>
        /// Get Default Resolution
        /// </summary>
        /// <returns>Resolution</returns>
        private Resolution GetDefaultResolution()
        {
            // The input resolution is always 600 dpi in both directions, independent of the device
            // and the print source.
            return Resolution.CreateBuilder()
                .SetXdpi(600)
                .SetYdpi(600)
                .Build();
        }

        /// <summary>
        /// get Default Print Media Type
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="localizeService">ILocalizeService</param> 
        /// <param name="printSource">printSource</param>
        /// <returns>PrintMediaType</returns>
        private PrintMediaType GetDefaultPrintMediaType(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Photo media is only chosen when both conditions hold; a photo print on a non-Mfc
            // device, or any non-photo print, gets MediaNone.
            if (deviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.Mfc && printSource == PrintSource.Photo)
            {
                return PrintMediaType.MediaPhoto;
            }

            return PrintMediaType.MediaNone;
        }

        /// <summary>
        /// get Default Print MediaSize
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="localizeService">ILocalizeService</param>
        /// <param name="printSource">PrintSource</param>
        /// <returns>MediaSize</returns>
        private MediaSize GetDefaultPrintMediaSize(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            MediaSize returnMediaSize;
            string region = localizeService.GetCurrentRegion();
            // The photo case is checked before the region, so an Mfc photo print never gets Letter
            // or A4. Japan gets the 230x332 mm photo size, every other region gets 4x6 in. Outside
            // that case, US and Canada get Letter and all other regions get A4.
            if (deviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.Mfc && printSource == PrintSource.Photo)
            {
                if (region == Region.Japan)
                {
                    returnMediaSize = MediaSize.Photo230x332Mm;
                }
                else
                {
                    returnMediaSize = MediaSize.Photo4x6In;
                }
            }
            else if (region == Region.US || region == Region.Canada)
            {
                returnMediaSize = MediaSize.MEDIASIZE_NA_LETTER;
            }
            else
            {
                returnMediaSize = MediaSize.A4;
            }

            return returnMediaSize;
        }

        /// <summary>
        /// GetDefaultPrintBorderless
        /// </summary>
        /// <param name="deviceInfo">deviceInfo param</param>
        /// <param name="localizeService">localizeService param</param>
        /// <param name="printSource">printSource param</param>
        /// <returns>default boolean value for Borderless</returns>
        private bool GetDefaultPrintBorderless(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Borderless is on under exactly the same condition that selects photo media and a
            // photo media size, so the three values stay consistent.
            return deviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.Mfc && printSource == PrintSource.Photo;
        }

        /// <summary>
        /// get Default Print QualityType
        /// </summary>
        /// <param name="deviceInfo">deviceInfo param</param>
        /// <param name="localizeService">localizeService param</param>
        /// <param name="printSource">printSource</param>
        /// <returns>default value for printQuality</returns>
        private PrintQualityType GetDefaultPrintQualityType(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Quality depends only on the print source: a photo source gets Monochrome600 and
            // anything else gets MonochromeHighQuality, whatever the device category.
            if (printSource == PrintSource.Photo)
            {
                return PrintQualityType.Monochrome600;
            }
            else
            {
                return PrintQualityType.MonochromeHighQuality;
            }
        }

        /// <summary>
        /// Get EnlargeReduce
        /// </summary>
        /// <param name="coreCapability">API capability of CopyService</param>
        /// <returns>CopyEnlargeReduce</returns>
        private CopyEnlargeReduce GetEnlargeReduce(CopyCapability coreCapability)
        {
            // Copies every enlarge/reduce default straight from the device's reported capability;
            // the capability object and its nested capabilities must be present, because no null
            // checks are made here.
            return CopyEnlargeReduce.CreateBuilder()
                .SetEnlargeReduceType(coreCapability.EnlargeReduceCapability.DefaultValue.EnlargeReduceType)
                .SetRatio(coreCapability.EnlargeReduceCapability.RatioCapability.DefaultValue)
                .SetFitToPage(coreCapability.EnlargeReduceCapability.FitToPageCapability.DefaultValue)
                .SetPaperSizeScale(coreCapability.EnlargeReduceCapability.PaperSizeScaleCapability.DefaultValue)
                .Build();
        }

        /// <summary>
        /// get default
        /// </summary>
        /// <returns> Get default CopyEnlargeReduce</returns>
        private CopyEnlargeReduce GetDefaultEnlargeReduce()
        {
            // Fallback used when no copy capability is known: 100 percent ratio, no fit-to-page
            // and no paper-size scaling, so the copy keeps the original size.
            return CopyEnlargeReduce.CreateBuilder()
                .SetEnlargeReduceType(CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
                .SetRatio(100)
                .SetFitToPage(false)
                .SetPaperSizeScale(CopyPaperSizeScale.PaperSizeScaleOff)
                .Build();
        }
        
        /// <summary>
        /// Get CopyParam.
        /// </summary>
        /// <param name="deviceInfo">The instance of DeviceInfoCapability</param>
        /// <param name="coreCapability">The instance of CopyExtensionService</param>
        /// <param name="localizeService">The implement of ILocalizeService</param>
        /// <returns>CopyParam</returns>
        public CopyParam GetDefaultCopySettings(DeviceInfoCapability deviceInfo, CopyCapability coreCapability, ILocalizeService localizeService)
        {
            // The builder created here is replaced in both branches below; only the branch result
            // is built.
            CopyParam.Builder copyParamBuilder = CopyParam.CreateBuilder();
            if (coreCapability != null)
            {
                // With a device capability, every copy setting takes the capability's own
                // DefaultValue and the region is ignored; each nested capability must be present.
                copyParamBuilder = CopyParam.CreateBuilder()
                    .SetColorMode(coreCapability.ColorModeCapability.DefaultValue)
                    .SetNumCopies(coreCapability.NumCopiesCapability.DefaultValue)
                    .SetLayout(coreCapability.LayoutCapability.DefaultValue)
                    .SetEnlargeReduce(this.GetEnlargeReduce(coreCapability))
                    .SetRemoveBackgroundMono(coreCapability.RemoveBackgroundMonoCapability.DefaultValue)
                    .SetRemoveBackgroundColor(coreCapability.RemoveBackgroundColorCapability.DefaultValue)
                    .SetDensity(coreCapability.DensityCapability.DefaultValue)
                    .SetCopyQuality(coreCapability.CopyQualityCapability.DefaultValue)
                    .SetPaperType(coreCapability.PaperTypeCapability.DefaultValue)
                    .SetPaperSize(coreCapability.PaperSizeCapability.DefaultValue);
            }
            else
            {
                // Without a capability, fixed values are used: mono, one copy, single layout,
                // middle density, fast quality and plain paper. Only the paper size still depends
                // on the region.
                copyParamBuilder = CopyParam.CreateBuilder()
                    .SetColorMode(CopyColorMode.COLORMODE_MONO)
                    .SetNumCopies(1)
                    .SetLayout(CopyLayout.Layout1)
                    .SetEnlargeReduce(this.GetDefaultEnlargeReduce())
                    .SetRemoveBackgroundMono(CopyRemoveBackgroundMono.WhiteLevel3)
                    .SetRemoveBackgroundColor(CopyRemoveBackgroundColor.ColorLevel3)
                    .SetDensity(CopySelection5.Middle)
                    .SetCopyQuality(CopyQuality.Fast)
                    .SetPaperType(CopyPaperType.PlainPaper)
                    .SetPaperSize(this.GetDefaultCopyPaperSize(deviceInfo, localizeService));
            }

            // BuildPartial returns the object even if a required field was not set by the chosen
            // branch.
            return copyParamBuilder.BuildPartial();
        }

        /// <summary>
        /// GetDefaultCopyPaperSize by Region
        /// </summary>
        /// <param name="deviceInfo">The instance of DeviceInfoCapability</param>
        /// <param name="localizeService">The implement of ILocalizeService</param>
        /// <returns>Default CopyPaperSize.</returns>
        private CopyPaperSize GetDefaultCopyPaperSize(DeviceInfoCapability deviceInfo, ILocalizeService localizeService)
        {
            CopyPaperSize returnCopyPaperSize;
            // The region is compared with the same constants as the print and scan size helpers,
            // so US and Canada consistently map to Letter and every other region maps to A4.
            string region = localizeService.GetCurrentRegion();
            if (region == Region.US || region == Region.Canada)
            {
                returnCopyPaperSize = CopyPaperSize.PAPERSIZE_LETTER;
            }
            else
            {
                returnCopyPaperSize = CopyPaperSize.PAPERSIZE_A4;
            }

            return returnCopyPaperSize;
        }

        /// <summary>
        /// GetDefaultScanSettings
        /// </summary>
        /// <param name="deviceInfo">deviceInfo</param>
        /// <param name="localizeService">localizeService</param>
        /// <param name="scanCapability">targetCapability</param>
        /// <param name="presetSettingType">presetSettingType</param>
        /// <param name="scanMode">scanMode</param>
        /// <returns>ScanParam</returns>
        public ScanParam GetDefaultScanSettings(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, ScanCapability scanCapability, Common.Descriptor.Element.PresetSettingType presetSettingType = default(Common.Descriptor.Element.PresetSettingType), ScanMode scanMode = ScanMode.Normal)
        {
            // The drop-out colour and the index-file setting below are filled with fixed values so
            // that the protobuf messages are complete, even though dropping colour and saving an
            // index are turned off by default.
            Common.Descriptor.Element.DropOutCustomColor builderDropOutCustomColor = Common.Descriptor.Element.DropOutCustomColor.CreateBuilder()
                .SetRed(250)
                .SetGreen(180)
                .SetBlue(210)
                .SetKeepDarkColor(true)
                .SetLevel(40)
                .Build();
            // The fill rectangle is all zeros. Only its unit follows the locale: inch in
            // inch-notation areas, millimetres elsewhere.
            Common.Descriptor.Element.EdgeRectSize builderEdgeRectSize = Common.Descriptor.Element.EdgeRectSize.CreateBuilder()
                .SetTop(0)
                .SetBottom(0)
                .SetLeft(0)
                .SetRight(0)
                .SetUnit(localizeService.IsInchNotationArea() ? Common.Descriptor.Element.EdgeRectSize.Types.Unit.Inch : Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm)
                .Build();
            // The index folder comes from the default directory service, which must be registered
            // in MvvmCross, because Resolve is called without a CanResolve check.
            string indexDefaultPath = Mvx.Resolve<IDefaultDirectoryService>().GetIndexDefaultPath();
            Common.Descriptor.Element.IndexFileSetting builderIndexFileSetting = Common.Descriptor.Element.IndexFileSetting.CreateBuilder()
                .SetShouldSaveIndex(false)
                .SetShouldOverwrite(false)
                .SetFileName("Index$yyyy -$MM -$dd _$HH $mm $ss ")
                .SetShouldUseAdvancedRule(false)
                .SetShouldUseEnglishCalendar(false)
                .SetFolderPathType(Common.Descriptor.Element.IndexFileSetting.Types.FolderPathType.Text)
                .SetFolderPath(indexDefaultPath)
                .SetOutputSetting(Common.Descriptor.Element.IndexFileSetting.Types.OutputSettingsType.Combine)
                .SetShouldAddIndexDataName(false)
                .SetShouldOnlyAddFirstPage(false)
                .SetFileType(Common.Descriptor.Element.IndexFileSetting.Types.IndexFileType.ITCSV)
                .ClearDataType()
                .SetString1(string.Empty)
                .SetString2(string.Empty)
                .Build();
            // The advanced options are kept as a builder because the ADF and non-ADF branches
            // below still add auto-size, deskew, blank-discard and double-feed settings before it
            // is built.
            Common.Descriptor.Element.ScanAdvancedOption.Builder builderScanAdvancedOption = Common.Descriptor.Element.ScanAdvancedOption.CreateBuilder()
                .SetScanDropColor(Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_NONE)
                .SetDropOutCustomColor(builderDropOutCustomColor)
                .SetAutoRotate(false)
                .AddAutoRotateLanguages(this.DefaultOCRLanguage(localizeService))
                .SetDetectPageEnd(false)
                .SetSmoothingFlag(false)
                .SetSmoothingLevel(0) // Level will be not used because flag is false, but need it because of protobuf
                .SetSmoothingType(Common.Descriptor.Element.ScanAdvancedOption.Types.SmoothingType.Type1)
                .SetDeviceBackGroundRemovalFlag(false)
                .SetDeviceBackGroundRemovalLevel(0) // Level will be not used because flag is false, but need it because of protobuf
                .SetThickTextFlag(false)
                .SetThickTextLevel(1)
                .SetDotTextCombine(false)
                .SetEdgeEnhanceFlag(false)
                .SetEdgeEnhanceLevel(1)
                .SetMoireFilterFlag(false)
                .SetMoireFilterLevel(scanCapability?.HasMoireFilterDefault ?? false ? scanCapability.MoireFilterDefault.Default : 2)
                .SetReduceNoiseFlag(false)
                .SetEdgeCutFlag(false)
                .SetEdgeCutRect(this.GetDefaultEdgeCutRect(scanCapability, localizeService))
                .SetEdgeFillFlag(false)
                .SetEdgeFillRect(builderEdgeRectSize)
                .SetEdgeFillColor(Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.WHITE)
                .SetScan2In1Method(Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.NONE)
                .SetCompletion1To2(false)
                .SetCopyColorScan(false)
                .SetPlasticCardInvertBack(false)
                .SetPlasticCard2In1Method(Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.MethodRotate180)
                .SetPlasticCardRotageDegree(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0)
                .SetElravoTwoinoneFlag(false)
                .SetElravoTwoinoneMethod(Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.MethodRotate180)
                .SetLetterLegalMixMode(false)
                .SetLowSpeedMode(false)
                .SetLowSpeedModeDelayTime(2000)
                .SetIndexFileSetting(builderIndexFileSetting)
                .SetImprinterFont(Fonts.SystemFontFamilies.Select(f => f.Source).OrderBy(s => s).First())
                .SetCompletion1To2(false)
                .SetScan1To2Method(Common.Descriptor.Element.ScanAdvancedOption.Types.Scan1to2Method.MethodRotate180)
                .SetRuledLineRemovalMinLength(20);

            // Models whose name contains one of a fixed list of substrings get a black-and-white
            // threshold of 110, and all others get 128.
            var whiteLevel = GetDefaultBWThresholdAdjustmentLevel(deviceInfo);
            Common.Descriptor.Element.ScanImageQualityOption.Builder scanImageQualityOptionBuilder = Common.Descriptor.Element.ScanImageQualityOption.CreateBuilder()
                .SetBrightness(0)
                .SetContrast(0)
                .SetColorProfile(true)
                .SetBwThreshold(whiteLevel);

            // The colour-tone defaults are only applied for a monochrome or colour preset when the
            // capability lists more than one tone entry. Otherwise highlight, gamma and shadow
            // stay unset and only brightness, contrast, profile and threshold are filled.
            if (presetSettingType == Common.Descriptor.Element.PresetSettingType.Monochrome 
                && scanCapability != null
                && scanCapability.ColorToneDefaultCount > 1)
            {
                // Only entries with the Highlight mode are used for monochrome; if several match,
                // the last one wins. Gamma is stored in hundredths, so a default of 220 becomes
                // 2.2f.
                foreach (var colorTone in scanCapability.ColorToneDefaultList)
                {
                    if (colorTone.ColorToneMode == ScanColorToneMode.Highlight)
                    {
                        scanImageQualityOptionBuilder.SetHighlight(colorTone.Highlight.Default)
                        .SetGamma((float)colorTone.Gamma.Default / 100)
                        .SetShadow(colorTone.Shadow.Default);
                    }
                }
            }
            else if (presetSettingType == Common.Descriptor.Element.PresetSettingType.Color
                && scanCapability != null
                && scanCapability.ColorToneDefaultCount > 1)
            {
                // Same as the monochrome case, but it picks the ColorMode entry, and the same
                // division by 100 applies to gamma.
                foreach (var colorTone in scanCapability.ColorToneDefaultList)
                {
                    if (colorTone.ColorToneMode == ScanColorToneMode.ColorMode)
                    {
                        scanImageQualityOptionBuilder.SetHighlight(colorTone.Highlight.Default)
                        .SetGamma((float)colorTone.Gamma.Default / 100)
                        .SetShadow(colorTone.Shadow.Default);
                    }
                }
            }

            // Scanning defaults to 300x300 dpi, while printing uses 600.
            Common.Descriptor.Element.Resolution.Builder resolutionBuilder = Common.Descriptor.Element.Resolution.CreateBuilder()
                .SetXdpi(300)
                .SetYdpi(300);
            Common.Descriptor.Element.ScanDocument.Builder scanDocumentBuilder = Common.Descriptor.Element.ScanDocument.CreateBuilder()
                .SetDocumentSize(this.GetDefaultScanDocumentSize(deviceInfo, localizeService));
            // ScanPages starts at zero and nothing in this method changes it.
            int scanPages = 0;

            Duplex duplex = Duplex.SIMPLEX;
            // ADF devices get automatic size detection, deskew and blank-page discard, plus
            // hardware double-feed detection with skipping.
            if (deviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.Adf)
            {
                builderScanAdvancedOption.SetAutoSizeDetection(true)
                .SetAutoDeskew(true)
                .SetAutoDiscardBlank(true)
                .SetScanDoubleFeedDetection(Common.Descriptor.Element.ScanAdvancedOption.Types.ScanDoubleFeedDetection.HardwareAndSkipping); // Hardware and Skipping

                // Duplex is chosen from the application's current device, not from the
                // scanCapability argument. A connected device that supports duplex gives long-edge
                // duplex, and a connected device without the flag, or without a scan capability,
                // stays simplex.
                if ((ApplicationService.Instance?.DeviceManager?.CurrentDevice?.ScanCapability?.DuplexSupport ?? false))
                {
                    duplex = Duplex.FLIP_ON_LONG_EDGE;
                }
                else if (ApplicationService.Instance?.DeviceManager?.CurrentDevice == null)
                {
                    // With no current device at all, only button-registration and push scans
                    // default to duplex, so a normal scan in that state stays simplex.
                    if (scanMode == ScanMode.ButtonRegistration || scanMode == ScanMode.Push)
                    {
                        duplex = Duplex.FLIP_ON_LONG_EDGE;
                    }
                }
            }
            else
            {
                // Non-ADF devices turn auto-deskew on only when the capability lists
                // FeatherParticleReduction and its command version is at least 269. For example,
                // version 268 with the function listed still gives false, and a null capability
                // gives false.
                bool supportedFeatherParticleReduction = scanCapability != null && scanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.FeatherParticleReduction) && (int)scanCapability.CommandVersion >= 269;

                builderScanAdvancedOption.SetAutoSizeDetection(false)
                .SetAutoDeskew(supportedFeatherParticleReduction) // follow Elravo
                .SetAutoDiscardBlank(false)
                .SetScanDoubleFeedDetection(Common.Descriptor.Element.ScanAdvancedOption.Types.ScanDoubleFeedDetection.Hardware); // Hardware
            }

            // Colour type and paper source are fixed to colour and automatic for every device.
            ScanParam.Builder defaultParam = ScanParam.CreateBuilder()
                .SetScanAdvancedSettings(builderScanAdvancedOption.Build())
                .SetScanImageQualityOption(scanImageQualityOptionBuilder.Build())
                .SetResolution(resolutionBuilder.Build())
                .SetScanDocument(scanDocumentBuilder.Build())
                .SetScanPages(scanPages)
                .SetDuplex(duplex)
                .SetScanColorType(Common.Descriptor.Element.ScanColorType.COLORTYPE_COLOR) // follow Elravo
                .SetScanPaperSource(Common.Descriptor.Element.ScanPaperSource.PAPERSOURCE_AUTO); // follow Elravo

            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                var iChangeDefaultService = Mvx.Resolve<IChangeDefaultService>();

                // The override service first adjusts the partial param for the scan mode, then
                // validates the result against the capability, preset type and device. The
                // validated result is returned.
                var changedParam = iChangeDefaultService.GetChangedDefaultScanSetting(defaultParam.BuildPartial(), scanMode);
                return iChangeDefaultService.ValidateChangedDefaultScanSetting(changedParam, scanCapability, presetSettingType, deviceInfo);
            }
            else
            {
                return defaultParam.BuildPartial();
            }
        }

        /// <summary>
        /// Get default edge cut rect
        /// </summary>
        /// <param name="scanCapability">scanCapability</param>
        /// <param name="localizeService">localizeService</param>
        /// <returns>default edge cut rect</returns>
        private EdgeRectSize GetDefaultEdgeCutRect(ScanCapability scanCapability, ILocalizeService localizeService)
        {
            // Edge-cut defaults come in hundredths of a millimetre, so a TopMm default of 500
            // gives 5.0 mm. Without a capability, or without edge-cut defaults, every side is 0.
            float topDefault = scanCapability?.HasEdgeCutDefault == true ? (((float)scanCapability.EdgeCutDefault.TopMm.Default) / 100) : 0;
            float bottomDefault = scanCapability?.HasEdgeCutDefault == true ? ((float)scanCapability.EdgeCutDefault.BottomMm.Default / 100) : 0;
            float leftDefault = scanCapability?.HasEdgeCutDefault == true ? ((float)scanCapability.EdgeCutDefault.LeftMm.Default / 100) : 0;
            float rightDefault = scanCapability?.HasEdgeCutDefault == true ? ((float)scanCapability.EdgeCutDefault.RightMm.Default / 100) : 0;
            // In inch-notation areas each side is converted with UnitUtil.ConvertMmToInch with
            // argument 2 and multiplied by 1000, and the unit is set to Inch. Elsewhere the
            // millimetre values are stored as they are. The locale is queried once per side and
            // again for the unit.
            return EdgeRectSize.CreateBuilder()
                .SetTop(localizeService.IsInchNotationArea() ? (UnitUtil.ConvertMmToInch(topDefault, 2) * 1000f) : topDefault)
                .SetBottom(localizeService.IsInchNotationArea() ? (UnitUtil.ConvertMmToInch(bottomDefault, 2) * 1000f) : bottomDefault)
                .SetLeft(localizeService.IsInchNotationArea() ? (UnitUtil.ConvertMmToInch(leftDefault, 2) * 1000f) : leftDefault)
                .SetRight(localizeService.IsInchNotationArea() ? (UnitUtil.ConvertMmToInch(rightDefault, 2) * 1000f) : rightDefault)
                .SetUnit(localizeService.IsInchNotationArea() ? EdgeRectSize.Types.Unit.Inch : EdgeRectSize.Types.Unit.Mm)
                .Build();
        }

        /// <summary>
        /// Get Default Scan DocumentSize
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="localizeService">ILocalizeService</param>
        /// <returns>DocumentSize</returns>
        private Common.Descriptor.Element.DocumentSize GetDefaultScanDocumentSize(DeviceInfoCapability deviceInfo, ILocalizeService localizeService)
        {
            Common.Descriptor.Element.DocumentSize returnDocumentSize;
            // Only US and Canada map to Letter; every other region, including Japan, gets A4 for
            // the scan document size.
            string region = localizeService.GetCurrentRegion();
            if (region == Region.US || region == Region.Canada)
            {
                returnDocumentSize = Common.Descriptor.Element.DocumentSize.NA_LETTER;
            }
            else
            {
                returnDocumentSize = Common.Descriptor.Element.DocumentSize.A4;
            }

            return returnDocumentSize;
        }

        /// <summary>
        /// Get OCR language default Value
        /// Please put the countries having limitation in here.
        /// </summary>
        /// <param name="localizeService">localizeService</param>
        /// <returns>OCR language</returns>
        private string DefaultOCRLanguage(ILocalizeService localizeService)
        {
            string defaultOCRLanguage = string.Empty;
            // The region must be non-null, because ToUpper is called on it. The comparisons are
            // case-insensitive through ToUpper, so "cn" and "CN" both map to simplified Chinese.
            string region = localizeService.GetCurrentRegion();
            if (region.ToUpper() == "CN")
            {
                defaultOCRLanguage = "zh-cn";
            }
            else if (region.ToUpper() == "TW" || region.ToUpper() == "HK")
            {
                defaultOCRLanguage = "zh-tw";
            }
            else if (region.ToUpper() == "BR")
            {
                defaultOCRLanguage = "pt-BR";
            }
            else
            {
                // Regions without a fixed mapping use the current UI language string as it is.
                defaultOCRLanguage = localizeService.GetCurrentLanguage();
            }

            // The chosen language is kept only if the converter's supported OCR languages contain
            // it, ignoring case, so "pt-BR" also matches "pt-br". Any unsupported choice becomes
            // "en". This fetches the converter capability again on every call.
            bool isExist = GetImageConvertCapability().supportedOCRLanguages.Any(e => string.Equals(e, defaultOCRLanguage, StringComparison.OrdinalIgnoreCase));
            if (!isExist)
            {
                defaultOCRLanguage = "en";
            }

            return defaultOCRLanguage;
        }

        /// <summary>
        /// get BW Threshold Adjustment level default value
        /// </summary>
        /// <param name="deviceInfo">Device Info</param>
        /// <returns>device default value</returns>
        private uint GetDefaultBWThresholdAdjustmentLevel(DeviceInfoCapability deviceInfo)
        {
            // Matching uses case-sensitive Contains, so a longer model name that includes any
            // listed substring also gets 110.
            uint bwThreshold = 128;
            if (deviceInfo.ModelName.Contains("ADS-1200") ||
                deviceInfo.ModelName.Contains("ADS-1250W") ||
                deviceInfo.ModelName.Contains("ADS-1700W") ||
                deviceInfo.ModelName.Contains("ADS-1190") ||
                deviceInfo.ModelName.Contains("MDS-940DW") ||
                deviceInfo.ModelName.Contains("DS-940DW") ||
                deviceInfo.ModelName.Contains("DS-740D") ||
                deviceInfo.ModelName.Contains("DS-640") ||
                deviceInfo.ModelName.Contains("DS-635"))
            {
                return 110;
            }

            return bwThreshold;
        }

        /// <summary>
        /// GetDefaultSaveSettings
        /// </summary>
        /// <param name="fileActionType">fileActionType</param>
        /// <param name="scanKeyType">scanKeyType</param>
        /// <param name="scanMode">scanMode</param>
        /// <returns>FileActionSetting</returns>
        public FileActionSetting GetDefaultFileActionSetting(FileActionSetting.Types.FileActionType fileActionType, PushScanSettingInfo.Types.ScanKeyType? scanKeyType = null, ScanMode scanMode = ScanMode.Normal)
        {
            // The first mailer reported as supported gives the mail application name; with no
            // supported mailer the name is an empty string.
            IMailer mailer = Common.DI.RDI.Resolve<IMailerManager>().GetSupportedMailers().FirstOrDefault();
            EmailSetting meSetting = EmailSetting.CreateBuilder()
                .SetMailerName(mailer?.ApplicationName ?? "")
                .Build();

            // One shared CSDK builder is reused for every file type in the loop below. Flags such
            // as IsSearchable and PdfCompatibility set for one type carry into the params built
            // for later types unless a later case overwrites them.
            CSDKParam.Builder csdkSettingBuilder = CSDKParam.CreateBuilder()
               .SetEnableMrc(false)
               .SetIsSearchable(false);
            ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();
            string ocrLanguage = this.DefaultOCRLanguage(localizeService);
            csdkSettingBuilder.AddOCRLanguages(ocrLanguage);

            FileSaveSplit fileSaveSplit = FileSaveSplit.CreateBuilder()
              .SetEnabled(false)
              .SetType(FileSaveSplit.Types.SplitType.Page)
              .SetPagesCount(1)
              .SetDocumentsCount(1)
              .Build();

            // The second argument tells the directory service whether this setting is for a scan
            // key, so push-button settings and normal settings can get different folders.
            string outputDirectory = Mvx.Resolve<IDefaultDirectoryService>().GetPath(fileActionType, scanKeyType != null);
            FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder();
            // The current file type is JPEG only for the image key. Every other key, and no
            // key, gives PDF.
            if (scanKeyType != null && scanKeyType == PushScanSettingInfo.Types.ScanKeyType.IMAGE)
            {
                fileActionSettingBuilder.SetCurrentFileType(FileTypeManager.ConvertFileType(ValueObjects.FileType.Jpeg));
            }
            else
            {
                fileActionSettingBuilder.SetCurrentFileType(FileTypeManager.ConvertFileType(ValueObjects.FileType.Pdf));
            }

            fileActionSettingBuilder.SetFileActionType(fileActionType);
            // One FileActionParam is added per output type the image converter reports, in the
            // order reported. The converter capability is fetched again here.
            foreach (Common.Descriptor.Element.FileType fileType in GetImageConvertCapability().supportedFileTypes.Output)
            {
                Common.Descriptor.Element.FileNameRule fileNameRule = null;
                try
                {
                    bool shouldUseAdvancedRule;
                    // TIFF, PDF and SecurePdf use the simple file name rule; every other type uses
                    // the advanced rule.
                    switch (fileType)
                    {
                        case Common.Descriptor.Element.FileType.TIFF:
                        case Common.Descriptor.Element.FileType.PDF:
                        case Common.Descriptor.Element.FileType.SecurePdf:
                            shouldUseAdvancedRule = false;
                            break;
                        default:
                            shouldUseAdvancedRule = true;
                            break;
                    }

                    // Every type shares the same file name template. If building the rule throws
                    // ArgumentException, the whole type is skipped and no param is added for it.
                    fileNameRule = new ValueObjects.FileNameRule("Scan$yyyy -$MM -$dd _$HH $mm $ss ", FileTypeManager.ConvertFileType(fileType), true, shouldUseAdvancedRule, false, false).ConvertFileNameRule();
                }
                catch (ArgumentException)
                {
                    continue;
                }

                // Looks up the scan-to-app entry for this file type. ApplicationService.Instance
                // is dereferenced without a null check here.
                ScanToAppInfo info = ApplicationService.Instance.ScanToAppInfoList.Where(e => e.FileType == fileType).FirstOrDefault();
                ExternalAppSetting extSetting = null;
                if (info != null && info.AppInfoList != null && info.AppInfoList.Count() != 0)
                {
                    // The collection is created with AppInfoDispObjComparison, and the external
                    // app setting of the element at index 0 becomes this type's launch setting.
                    SortableObservableCollection<OpenApplicationDisplayObject> objList = new SortableObservableCollection<OpenApplicationDisplayObject>(
                        new List<OpenApplicationDisplayObject>(),
                        (a, b) => AppInfoDispObjComparison(a, b));
                    foreach (OpenApplicationDisplayObject app in info.AppInfoList.Select(e => new OpenApplicationDisplayObject(e)))
                    {
                        objList.Add(app);
                    }

                    extSetting = objList[0].ExternalAppInfo.ExternalAppSetting;
                }

                // With no registered application for the type, an empty path and command line are
                // used, so every param carries a launch setting.
                if (extSetting == null)
                {
                    var b = ExternalAppSetting.CreateBuilder();
                    b.SetApplicationPath(string.Empty);
                    b.SetCommandLine(string.Empty);
                    extSetting = b.Build();
                }

                FileSaveSetting.Builder setting = FileSaveSetting.CreateBuilder()
                    .SetFileNameRule(fileNameRule)
                    .SetSplitOption(fileSaveSplit)
                    .SetFileTypeOption(fileType)
                    .SetOutputDirectory(outputDirectory)
                    .SetIsPassword(false)
                    .SetPassword(string.Empty);

                switch (fileType)
                {
                    case Common.Descriptor.Element.FileType.Ppt:
                    case Common.Descriptor.Element.FileType.Ppsx:
                        // PowerPoint outputs turn searchable on in the shared builder. A following
                        // type that does not reset it, such as JPEG or TIFF, keeps true.
                        csdkSettingBuilder.SetIsSearchable(true);
                        break;
                    case Common.Descriptor.Element.FileType.PDF:
                        csdkSettingBuilder.SetPdfCompatibility(Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA_);
                        // Nullable Equals is false when scanKeyType is null, so a searchable PDF
                        // is set here only for the OCR key. In every other case
                        // IsSearchable keeps its value from earlier passes, which starts as false.
                        if (scanKeyType.Equals(PushScanSettingInfo.Types.ScanKeyType.OCR))
                        {
                            if (Mvx.CanResolve<IDisableOCRFunction>())
                            {
                                var iDisableOCRFunction = Mvx.Resolve<IDisableOCRFunction>();
                                // If the OCR-disable service is registered, searchability follows
                                // the current device's model name.
                                // ApplicationService.Instance.CurrentDevice must then be non-null.
                                csdkSettingBuilder.SetIsSearchable(!iDisableOCRFunction.IsOCRFunctionDisabled(ApplicationService.Instance.CurrentDevice.ModelName));
                            }
                            else
                            {
                                csdkSettingBuilder.SetIsSearchable(true);
                            }
                        }

                        // PDF, SecurePdf and JPEG use compression level 30. TIFF uses 100 with
                        // PackBits, and all other types set no compression level.
                        setting.SetCompressionLevel(30);
                        break;
                    case Common.Descriptor.Element.FileType.SecurePdf:
                        csdkSettingBuilder.SetPdfCompatibility(Elravo.Common.Descriptor.Element.PDFCompatibility.SecurePdf);
                        // SecurePdf forces searchable off and sets its own compatibility,
                        // replacing whatever an earlier PDF pass set in the shared builder.
                        csdkSettingBuilder.SetIsSearchable(false);
                        setting.SetCompressionLevel(30);
                        break;
                    case Common.Descriptor.Element.FileType.JPEG:
                        setting.SetCompressionLevel(30);
                        break;
                    case Common.Descriptor.Element.FileType.TIFF:
                        setting.SetCompressionLevel(100);
                        setting.SetTiffCompressionType(Elravo.Common.Descriptor.Element.TiffCompressionType.Packbits);
                        break;
                    default:
                        // Every type not listed above resets searchable to false, so a later JPEG
                        // or TIFF no longer inherits a true value from before.
                        csdkSettingBuilder.SetIsSearchable(false);
                        break;
                }

                // This Build captures the shared builder's state at this point of the loop, so
                // each file type's param reflects the flags set up to and including its own case.
                CSDKParam csdkSetting = csdkSettingBuilder.Build();
                var param = FileActionParam.CreateBuilder()
                    .SetFileSaveSetting(setting.Build())
                    .SetEmailOption(meSetting)
                    .SetFileConvertOption(csdkSetting)
                    .SetLaunchAppOption(extSetting)
                    .Build();
                fileActionSettingBuilder.AddParamsByFileType(param);
            }

            // Only the action types that have a destination view turn on opening it after saving:
            // directory, cloud page or SharePoint page.
            if (fileActionType == Common.Descriptor.Application.FileActionSetting.Types.FileActionType.FileOutput)
            {
                fileActionSettingBuilder.SetShouldOpenDirectory(true);
            }

            if (fileActionType == Common.Descriptor.Application.FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD)
            {
                fileActionSettingBuilder.SetShouldOpenCloudPage(true);
            }

            if (fileActionType == Common.Descriptor.Application.FileActionSetting.Types.FileActionType.Sharepoint)
            {
                fileActionSettingBuilder.SetShouldOpenSharepointPage(true);
            }

            if (fileActionType == FileActionSetting.Types.FileActionType.SAVE_TO_FTP)
            {
                // FTP gets an empty address, user name and password, port 21, automatic service
                // type, no SSL, and 60 for both the connect and upload timeouts, with the timeout
                // setting itself off.
                var info = FtpServerSetting.CreateBuilder()
                    .SetFtpAddress(string.Empty)
                    .SetFtpPort(21)
                    .SetFtpServiceType(FtpServerSetting.Types.FtpServiceType.Auto)
                    .SetFtpShouldUseSsl(false)
                    .SetFtpUserName(string.Empty)
                    .SetFtpPassword(ByteString.Empty)
                    .SetFtpShouldUseTimeoutSetting(false)
                    .SetFtpConnectTimeout(60)
                    .SetFtpUploadTimeout(60)
                    .Build();

                fileActionSettingBuilder.SetFtpServerSetting(info);
            }

            // These three flags are the same for every action type.
            fileActionSettingBuilder.SetShouldOverwrite(false);
            fileActionSettingBuilder.SetCloudServiceType(CloudServiceType.Unavailable);
            fileActionSettingBuilder.SetIsAdvancedMode(false);

            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                // The override service also receives scan mode, action type and scan key, so it
                // can vary the save defaults per push key.
                return Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultSaveSetting(fileActionSettingBuilder.Build(), scanMode, fileActionType, scanKeyType);
            }
            else
            {
                return fileActionSettingBuilder.Build();
            }
        }

        /// <summary>
        /// GetImageConvert Capability
        /// </summary>
        /// <returns>ImageConvertCapability</returns>
        private static ImageConvertCapability GetImageConvertCapability()
        {
            ImageConvertCapability imageConvertCapability;
            try
            {
                // Resolves the converter service and blocks on the asynchronous capability call
                // with .Result; the calling thread waits until the capability arrives or the call
                // throws.
                imageConvertCapability = Common.DI.RDI.Resolve<IImageConverterService>().GetImageConverter().GetCapability().Result;
            }
            catch (Exception e)
            {
                // Any failure, including an AggregateException raised through .Result, is logged
                // as critical and not rethrown.
                LogOutput.GetInstance().WriteAsync(
                    LogOutput.Event.Error,
                    "GetImageConvertCapability failed in DefaultSettingService",
                    LogOutput.TypeCritical,
                    null,
                    LogOutput.ObjectContainer(e));
                // The offline capability replaces the live one, so the OCR language check and the
                // file-type loop still have lists to work on.
                imageConvertCapability = OfflineImageConvertCapability.Create();
            }

            return imageConvertCapability;
        }

        /// <summary>
        /// Orders non-custom applications before custom ones. Two custom entries compare by
        /// CreatedDate with the arguments swapped, so the newer one comes first. Two non-custom
        /// entries compare by ApplicationName with string.CompareTo. For example, a custom app
        /// against a non-custom one returns 1, placing the custom app after it.
        /// </summary>
        private static int AppInfoDispObjComparison(OpenApplicationDisplayObject a, OpenApplicationDisplayObject b)
        {
            if (a.IsCustom && b.IsCustom)
            {
                return b.ExternalAppInfo.CreatedDate.CompareTo(a.ExternalAppInfo.CreatedDate);
            }
            else if (a.IsCustom && b.IsCustom == false)
            {
                return 1;
            }
            else if (a.IsCustom == false && b.IsCustom)
            {
                return -1;
            }

            return a.ApplicationName.CompareTo(b.ApplicationName);
        }
    }
}
