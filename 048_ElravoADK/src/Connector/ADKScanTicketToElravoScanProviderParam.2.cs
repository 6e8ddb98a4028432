/*
 * GetElravoScanProviderParam is the only public method. It assembles the provider message from the
 * ticket's transfer mode, its optional file transfer setting and a ScanParam built by
 * GetElravoScanParam. GetElravoScanParam always sets the push flag, duplex, color type, page count
 * and paper source. It hands the document, advanced, area, resolution and image quality parts to
 * static helpers only when the ticket holds them. Each helper fills a fresh builder and maps enums
 * through element converters, and the converters backed by GenericConverter throw
 * ArgumentException for values missing from their table.
 */
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Builds a ScanProviderParam message from a kit ScanTicket. The ticket is stored without a
    /// null check, so a null ticket only fails when GetElravoScanProviderParam runs.
    /// </summary>
    public class ADKScanTicketToElravoScanProviderParam
    {
        private readonly ScanTicket _scanTicket;

        public ADKScanTicketToElravoScanProviderParam(ScanTicket scanTicket)
        {
            _scanTicket = scanTicket;
        }

        public ScanProviderParam GetElravoScanProviderParam()
        {
            var providerBuilder = ScanProviderParam.CreateBuilder();

            // The cache directory is always set to an empty string; no ticket value feeds it.
            providerBuilder.SetCacheDir(string.Empty);
            providerBuilder.SetScanParam(GetElravoScanParam(_scanTicket));
            providerBuilder.SetScanDataTransferMode(
                ScanDataTransferModeElementConverter.Convert(_scanTicket.TransferMode));

            // The file transfer setting is optional. Without it, the message carries no file
            // transfer part at all.
            if (_scanTicket.FileTransferSetting != null)
            {
                providerBuilder.SetFileTransferSetting(GetElravoScanFileTransferSetting(_scanTicket.FileTransferSetting));
            }

            return providerBuilder.Build();
        }

        /// <summary>
        /// Converts every field of the kit FileTransfer. The save folder is passed as its FullName
        /// path string.
        /// </summary>
        private static ScanFileTransferSetting GetElravoScanFileTransferSetting(FileTransfer setting)
        {
            var settingBuilder = ScanFileTransferSetting.CreateBuilder();

            settingBuilder.SetBaseFileName(setting.BaseFileName);
            settingBuilder.SetNameDuplicateRule(NameDuplicateRuleElementConverter.Convert(setting.DuplicateRule));
            settingBuilder.SetNameRule(ScanFileNameRuleElementConverter.Convert(setting.NameRule));
            settingBuilder.SetSaveFolder(setting.SaveFolder.FullName);
            settingBuilder.SetSaveMethod(ScanMultiplePagesSaveElementConverter.Convert(setting.SaveMethod));
            settingBuilder.SetTransferFileType(FileTypeElementConverter.Convert(setting.TransferFileType));

            return settingBuilder.Build();
        }

        /// <summary>
        /// Required fields are always converted. Each optional part is set only when its ticket
        /// property is non-null, so a ticket with no Area yields a ScanParam with no scan area at
        /// all rather than an empty one.
        /// </summary>
        private static ScanParam GetElravoScanParam(ScanTicket scanTicket)
        {
            var paramBuilder = ScanParam.CreateBuilder();

            paramBuilder.SetIsPushScan(scanTicket.IsPushScan);
            paramBuilder.SetDuplex(DuplexElementConverter.Convert(scanTicket.ScanDuplex));
            paramBuilder.SetScanColorType(ScanColorTypeElementConverter.Convert(scanTicket.ColorType));

            if (scanTicket.DocumentSize != null)
            {
                paramBuilder.SetScanDocument(GetElravoScanDocument(scanTicket.DocumentSize));
            }

            if (scanTicket.AdvancedSetting != null)
            {
                paramBuilder.SetScanAdvancedSettings(GetElravoScanAdvancedOption(scanTicket.AdvancedSetting));
            }

            if (scanTicket.Area != null)
            {
                paramBuilder.SetScanArea(GetElravoScanArea(scanTicket.Area));
            }

            if (scanTicket.ScanResolution != null)
            {
                paramBuilder.SetResolution(GetElravoResolution(scanTicket.ScanResolution));
            }

            if (scanTicket.ImageQualitySetting != null)
            {
                paramBuilder.SetScanImageQualityOption(GetElravoScanImageQualityOption(scanTicket.ImageQualitySetting));
            }

            paramBuilder.SetScanPages(scanTicket.ScanPages);
            paramBuilder.SetScanPaperSource(ScanPaperSourceElementConverter.Convert(scanTicket.PaperSource));

            return paramBuilder.Build();
        }

        private static Resolution GetElravoResolution(Norvirex.AppDevKit.Common.Resolution res)
        {
            var resBuilder = Resolution.CreateBuilder();

            resBuilder.SetXdpi(res.XDpi);
            resBuilder.SetYdpi(res.YDpi);

            return resBuilder.Build();
        }

        /// <summary>
        /// Copies the advanced option field by field. Grouped kit settings such as Smoothing,
        /// ThickText and ReduceNoise are split into separate flag and level fields on the Elravo
        /// side.
        /// </summary>
        private static ScanAdvancedOption GetElravoScanAdvancedOption(ScanTicket.AdvancedOption advancedOption)
        {
            var optionBuilder = ScanAdvancedOption.CreateBuilder();

            optionBuilder.SetScanDoubleFeedDetection(
                ScanDoubleFeedDetectionElementConverter.Convert(advancedOption.DoubleFeedDetection));

            optionBuilder.SetAutoSizeDetection(advancedOption.AutoSize);
            optionBuilder.SetAutoDeskew(advancedOption.AutoDeskew);
            optionBuilder.SetAutoDiscardBlank(advancedOption.AutoDiscardBlank);
            optionBuilder.SetScanDropColor(ScanDropColorElementConverter.Convert(advancedOption.DropOutColor));
            optionBuilder.SetAutoRotate(advancedOption.AutoRotate);
            optionBuilder.SetAutoRotateLanguageId(advancedOption.AutoRotateId);
            optionBuilder.SetDetectPageEnd(advancedOption.DetectPageEnd);

            optionBuilder.SetRotageDegree(RotateDegreeElementConverter.Convert(advancedOption.Degree));
            optionBuilder.SetSmoothingFlag(advancedOption.Smoothing.execute);
            optionBuilder.SetSmoothingLevel(advancedOption.Smoothing.level);
            // SmoothingTypeElementConverter lists only Diffusion and Interpolation. Any other kit
            // value makes GenericConverter throw ArgumentException, which ends the whole
            // conversion.
            optionBuilder.SetSmoothingType(SmoothingTypeElementConverter.Convert(advancedOption.Smoothing.type));
            optionBuilder.SetDeviceBackGroundRemovalFlag(advancedOption.DeviceBackGroundRemoval.execute);
            optionBuilder.SetDeviceBackGroundRemovalLevel(advancedOption.DeviceBackGroundRemoval.level);
            optionBuilder.SetThickTextFlag(advancedOption.ThickText.execute);
            optionBuilder.SetThickTextLevel(advancedOption.ThickText.level);
            optionBuilder.SetDotTextCombine(advancedOption.DotTextCombine);
            optionBuilder.SetEdgeEnhanceFlag(advancedOption.EdgeEnhance.execute);
            optionBuilder.SetEdgeEnhanceLevel(advancedOption.EdgeEnhance.level);
            optionBuilder.SetReduceNoiseFlag(advancedOption.ReduceNoise.execute);
            optionBuilder.SetReduceNoiseLevel(advancedOption.ReduceNoise.level);

            optionBuilder.SetEdgeCutFlag(advancedOption.EdgeCut.execute);
            // Edge cut and edge fill keep all four margins as given through EdgeRectSize, rather
            // than turning them into a width and height.
            optionBuilder.SetEdgeCutRect(GetEdgeElravoRectSize(
                advancedOption.EdgeCut.edge.left, advancedOption.EdgeCut.edge.top,
                advancedOption.EdgeCut.edge.right, advancedOption.EdgeCut.edge.bottom,
                advancedOption.EdgeCut.edge.unit));

            optionBuilder.SetEdgeFillFlag(advancedOption.EdgeFill.execute);
            optionBuilder.SetEdgeFillRect(GetEdgeElravoRectSize(
                advancedOption.EdgeFill.edge.left, advancedOption.EdgeFill.edge.top,
                advancedOption.EdgeFill.edge.right, advancedOption.EdgeFill.edge.bottom,
                advancedOption.EdgeFill.edge.unit));

            // DisalbeOption maps to FILLCOLOR_DISABLE and White to FILLCOLOR_WHITE. Black and
            // every other value fall through to FILLCOLOR_BLACK, so this switch never throws.
            switch (advancedOption.EdgeFill.color)
            {
                case ScanFillColor.White:
                    optionBuilder.SetEdgeFillColor(Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.FILLCOLOR_WHITE);
                    break;
                case ScanFillColor.DisalbeOption:
                    optionBuilder.SetEdgeFillColor(Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.FILLCOLOR_DISABLE);
                    break;
                case ScanFillColor.Black:
                default:
                    optionBuilder.SetEdgeFillColor(Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.FILLCOLOR_BLACK);
                    break;
            }

            optionBuilder.SetCompletion1To2(advancedOption.Completion1To2);
            optionBuilder.SetCompletion2In1(advancedOption.Completion2in1);
            optionBuilder.SetCopyColorScan(advancedOption.CopyColorScan);

            return optionBuilder.Build();
        }

        private static Elravo.Common.Descriptor.Element.ScanArea GetElravoScanArea(Norvirex.AppDevKit.Scan.ScanArea scanArea)
        {
            var areaBuilder = Elravo.Common.Descriptor.Element.ScanArea.CreateBuilder();

            areaBuilder.SetX(scanArea.X);
            areaBuilder.SetY(scanArea.Y);
            areaBuilder.SetWidth(scanArea.Width);
            areaBuilder.SetHeight(scanArea.Height);
            areaBuilder.SetScanUnit(ScanUnitElementConverter.Convert(scanArea.Unit));

            return areaBuilder.Build();
        }

        private static Elravo.Common.Descriptor.Element.ScanDocument GetElravoScanDocument(Norvirex.AppDevKit.Scan.ScanDocument scanDocument)
        {
            var documentBuilder = Elravo.Common.Descriptor.Element.ScanDocument.CreateBuilder();

            documentBuilder.SetDocumentSize(DocumentSizeElementConverter.Convert(scanDocument.SizeType));

            if (scanDocument.CustomSize != null)
            {
                documentBuilder.SetCustomSize(GetElravoRectSize(scanDocument.CustomSize));
            }

            return documentBuilder.Build();
        }

        /// <summary>
        /// Used for custom document sizes. Width, height and unit are copied, and both offsets are
        /// fixed at 0.
        /// </summary>
        private static RectSize GetElravoRectSize(Norvirex.AppDevKit.Common.RectSize rectSize)
        {
            var sizeBuilder = RectSize.CreateBuilder();

            sizeBuilder.SetWidth(rectSize.Width);
            sizeBuilder.SetHeight(rectSize.Height);
            sizeBuilder.SetUnit(UnitElementConverter.Convert(rectSize.Unit));
            sizeBuilder.SetHorizontalOffset(0);
            sizeBuilder.SetVerticalOffset(0);

            return sizeBuilder.Build();
            
        }

        /// <summary>
        /// Derives size and position from edge coordinates: width is |right - left|, height is |top
        /// - bottom|, and the offsets come from left and top. For example, left 10, top 20, right
        /// 110 and bottom 70 give width 100, height 50 and offsets 10 and 20.
        /// </summary>
        private static RectSize GetElravoRectSize(int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit)
        {
            var sizeBuilder = RectSize.CreateBuilder();

            sizeBuilder.SetWidth(System.Math.Abs(right - left));
            sizeBuilder.SetHeight(System.Math.Abs(top - bottom));
            sizeBuilder.SetUnit(UnitElementConverter.Convert(unit));
            sizeBuilder.SetHorizontalOffset(left);
            sizeBuilder.SetVerticalOffset(top);

            return sizeBuilder.Build();
        }

        /// <summary>
        /// Only Mm becomes MM; every other kit unit is sent as INCH.
        /// </summary>
        private static EdgeRectSize GetEdgeElravoRectSize(int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit)
        {
            return EdgeRectSize.CreateBuilder()
                .SetLeft(left).SetRight(right).SetTop(top).SetBottom(bottom)
                .SetUnit((unit == Norvirex.AppDevKit.Common.MeasurementUnit.Mm) 
                         ? EdgeRectSize.Types.Unit.MM : EdgeRectSize.Types.Unit.INCH)
                .Build();
        }

        /// <summary>
        /// Copies each image quality value one to one, with no range checks or clamping.
        /// </summary>
        private static ScanImageQualityOption GetElravoScanImageQualityOption(ScanTicket.ImageQualityOption option)
        {
            var qualityBuilder = ScanImageQualityOption.CreateBuilder();

            qualityBuilder.SetBrightness(option.Brightness);
            qualityBuilder.SetContrast(option.Contrast);
            qualityBuilder.SetAutoBrightness(option.AutoBrightness);
            qualityBuilder.SetAutoColorTone(option.AutoColorTone);
            qualityBuilder.SetBwThreshold(option.BWThreashold);
            qualityBuilder.SetShadow(option.Shadow);
            qualityBuilder.SetHighlight(option.Highlight);
            qualityBuilder.SetGamma(option.Gamma);
            qualityBuilder.SetAutoColorMonoColorDetectLevel(option.AutoColor_MonoColorDetectLevel);
            qualityBuilder.SetAutoColorMonoGrayDetectLevel(option.AutoColor_MonoGrayDetectLevel);
            qualityBuilder.SetColorProfile(option.ColorProfile);

            return qualityBuilder.Build();
        }
    }
}
