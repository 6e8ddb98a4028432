/*
 * Converts a ScanProviderParam into the AppDevKit ScanTicket model. The constructor rejects a null
 * parameter and stores it. Each Get method reads one section of it: most read ScanParam, while the
 * transfer mode, file transfer and cache directory read the top level. Enum-like values pass
 * through the matching ElementConverter, and numbers and flags are copied as they are.
 * GetScanTicket calls every getter once and puts the results into a single ticket. The only state
 * is the stored parameter, so the getters can run in any order and as often as needed, and each
 * call builds new objects.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;
using Norvirex.AppDevKit.Scan;
using Norvirex.AppDevKit.Scan.ScanTicket;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Logger.Writer.ErrorMsg;
using System;
using static Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Adapter whose output depends only on the parameter passed to the constructor; it never
    /// writes back to that parameter.
    /// </summary>
    public class ScanFuncToScanADK
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, so the getters dereference it
        /// without checking.
        /// </summary>
        private readonly ScanProviderParam param;

        public ScanFuncToScanADK(ScanProviderParam scanParam)
        {
            // A null parameter fails here with ProviderParamIsNull instead of failing later in one
            // of the getters.
            if (scanParam == null)
            {
                throw new ElravoCoreException($"{nameof(ScanFuncToScanADK)} is called with null", ElravoCoreErrorCode.ProviderParamIsNull);
            }
            this.param = scanParam;
        }

        /// <summary>
        /// App.Scanで使用するResolutionにFuncのScanParamをConvertして返す
        /// </summary>
        public Resolution GetResolution()
        {
            // Copies the X and Y dpi as separate values, so a request such as 300 by 600 dpi
            // reaches the ticket unchanged.
            Resolution scanResolution = new Resolution
            {
                XDpi = this.param.ScanParam.Resolution.Xdpi,
                YDpi = this.param.ScanParam.Resolution.Ydpi
            };
            return scanResolution;
        }

        /// <summary>
        /// App.Scanで使用するScanColorにFuncのScanParamをConvertして返す
        /// </summary>
        public ScanColor GetScanColor()
        {
            // Only the color type is read here; any mapping of unknown values is left to the
            // converter.
            return ScanColorTypeElementConverter.Convert(this.param.ScanParam.ScanColorType);
        }

        /// <summary>
        /// App.Scanで使用するScanDocumentにFuncのScanParamをConvertして返す
        /// </summary>
        public ScanDocument GetScanDocument()
        {
            // Stays null unless both dimensions are set, so the ticket then carries only the
            // standard size type.
            RectSize customSize = null;
            // Both width and height must be non-zero: 210 by 297 builds a custom size, while 210
            // by 0 leaves it null.
            if (this.param.ScanParam.ScanDocument.CustomSize.Width != 0 && this.param.ScanParam.ScanDocument.CustomSize.Height != 0)
            {
                customSize = new RectSize
                {
                    Width = this.param.ScanParam.ScanDocument.CustomSize.Width,
                    Height = this.param.ScanParam.ScanDocument.CustomSize.Height,
                    Unit = UnitElementConverter.Convert(this.param.ScanParam.ScanDocument.CustomSize.Unit)
                };
            }
            ScanDocument scanDocument = new ScanDocument
            {
                SizeType = DocumentSizeElementConverter.Convert(this.param.ScanParam.ScanDocument.DocumentSize),
                CustomSize = customSize
            };
            return scanDocument;
        }

        /// <summary>
        /// App.Scanで使用するScanAreaにFuncのScanParamをConvertして返す
        /// </summary>
        public ScanArea GetScanArea()
        {
            // Zero width or zero height means no area was given, and the caller gets null, which
            // GetScanTicket stores as Area.
            if (this.param.ScanParam.ScanArea.Width == 0 || this.param.ScanParam.ScanArea.Height == 0)
            {
                return null;
            }

            // The unit goes through the constructor, while X, Y, Width and Height are copied as
            // they are, with no unit conversion.
            ScanArea scanArea = new ScanArea(ScanUnitElementConverter.Convert(this.param.ScanParam.ScanArea.ScanUnit))
            {
                X = this.param.ScanParam.ScanArea.X,
                Y = this.param.ScanParam.ScanArea.Y,
                Width = this.param.ScanParam.ScanArea.Width,
                Height = this.param.ScanParam.ScanArea.Height
            };
            return scanArea;
        }

        /// <summary>
        /// App.Scanで使用するDuplexにFuncのScanParamをConvertして返す
        /// </summary>
        public Duplex GetDuplex()
        {
            return DuplexElementConverter.Convert(this.param.ScanParam.Duplex);
        }

        /// <summary>
        /// App.Scanで使用するScanPagesにFuncのScanParamをConvertして返す
        /// </summary>
        public int GetScanPages()
        {
            // Page count is passed through with no conversion or range check.
            return this.param.ScanParam.ScanPages;
        }

        /// <summary>
        /// App.Scanで使用するScanPaperSourceにFuncのScanParamをConvertして返す
        /// </summary>
        public ScanPaperSource GetScanPaperSource()
        {
            return ScanPaperSourceElementConverter.Convert(this.param.ScanParam.ScanPaperSource);
        }

        /// <summary>
        /// App.Scanで使用するImageQualityOptionにFuncのScanParamをConvertして返す
        /// </summary>
        public ImageQualityOption GetImageQualityOption()
        {
            // Every quality field is copied one to one; the only change is the member names the
            // scan library uses.
            ImageQualityOption imageQualityOption = new ImageQualityOption
            {
                Brightness = this.param.ScanParam.ScanImageQualityOption.Brightness,
                Contrast = this.param.ScanParam.ScanImageQualityOption.Contrast,
                AutoBrightness = this.param.ScanParam.ScanImageQualityOption.AutoBrightness,
                AutoColorTone = this.param.ScanParam.ScanImageQualityOption.AutoColorTone,
                BWThreashold = this.param.ScanParam.ScanImageQualityOption.BwThreshold,
                Shadow = this.param.ScanParam.ScanImageQualityOption.Shadow,
                Highlight = this.param.ScanParam.ScanImageQualityOption.Highlight,
                Gamma = this.param.ScanParam.ScanImageQualityOption.Gamma,
                AutoColor_MonoColorDetectLevel = this.param.ScanParam.ScanImageQualityOption.AutoColorMonoColorDetectLevel,
                AutoColor_MonoGrayDetectLevel = this.param.ScanParam.ScanImageQualityOption.AutoColorMonoGrayDetectLevel,
                ColorProfile = this.param.ScanParam.ScanImageQualityOption.ColorProfile
            };
            return imageQualityOption;
        }

        /// <summary>
        /// App.Scanで使用するAdvancedOptionにFuncのScanParamをConvertして返す
        /// </summary>
        public AdvancedOption GetAdvancedOption()
        {
            // Local mapping for the edge fill color: Black and White map to the same names, and
            // every other value falls back to Auto.
            Func<ScanAdvancedOption.Types.FillColor, ScanFillColor> fillColorFunc = color =>
            {
                switch (color)
                {
                    case ScanAdvancedOption.Types.FillColor.Black:
                        return ScanFillColor.Black;

                    case ScanAdvancedOption.Types.FillColor.White:
                        return ScanFillColor.White;

                    // Any value other than Black or White, including values added to the enum
                    // later, becomes Auto.
                    default:
                        return ScanFillColor.Auto;
                }
            };

            // Fields with a direct counterpart are set in the initializer; grouped settings are
            // filled in afterwards as nested objects.
            AdvancedOption advancedOption = new AdvancedOption()
            {
                DoubleFeedDetection = ScanDoubleFeedDetectionElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.ScanDoubleFeedDetection),
                AutoSize = this.param.ScanParam.ScanAdvancedSettings.AutoSizeDetection,
                AutoDeskew = this.param.ScanParam.ScanAdvancedSettings.AutoDeskew,
                AutoDiscardBlank = this.param.ScanParam.ScanAdvancedSettings.AutoDiscardBlank,
                AutoDiscardBlankLevel = this.param.ScanParam.ScanAdvancedSettings.AutoDiscardBlankLevel,
                DropOutColor = ScanDropColorElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.ScanDropColor),
                AutoRotate = this.param.ScanParam.ScanAdvancedSettings.AutoRotate,
                AutoRotateId = this.param.ScanParam.ScanAdvancedSettings.AutoRotateLanguageId,
                DetectPageEnd = this.param.ScanParam.ScanAdvancedSettings.DetectPageEnd,
                Degree = RotateDegreeElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.RotageDegree),
            };

            // Smoothing keeps its on/off flag, its level and its converted type together in one
            // setting object.
            advancedOption.Smoothing = new AdvancedOption.SmoothingSetting()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.SmoothingFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.SmoothingLevel,
                type = SmoothingTypeElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.SmoothingType)
            };
            advancedOption.DeviceBackGroundRemoval = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalLevel
            };
            advancedOption.ThickText = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.ThickTextFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.ThickTextLevel
            };
            // DotTextCombine is copied as a plain value, unlike its neighbors, which are
            // execute-and-level pairs.
            advancedOption.DotTextCombine = this.param.ScanParam.ScanAdvancedSettings.DotTextCombine;
            advancedOption.EdgeEnhance = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceLevel
            };
            advancedOption.ReduceNoise = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseLevel
            };

            // Edge values are scaled by 1 when the rect unit is Mm and by 100 for any other unit,
            // then truncated to int. A Left of 0.25 in a non-Mm unit becomes 25 with unit Percent,
            // while 12.7 in Mm becomes 12 with unit Millimeters.
            advancedOption.EdgeCut = new AdvancedOption.EdgeAdjustmentSetting
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.EdgeCutFlag,
                edge = new ScanEdge
                {
                    left = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Left * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    top = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Top * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    right = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Right * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    bottom = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Bottom * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    unit = this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.Mm ? MeasurementUnit.Millimeters : MeasurementUnit.Percent
                }
            };

            // Uses the same scaling and unit choice as EdgeCut, and also sets the fill color
            // through the local mapping above.
            advancedOption.EdgeFill = new AdvancedOption.EdgeFillSetting
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.EdgeFillFlag,
                edge = new ScanEdge
                {
                    left = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Left * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    top = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Top * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    right = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Right * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    bottom = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Bottom * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.Mm ? 1.0f : 100.0f)),
                    unit = this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.Mm ? MeasurementUnit.Millimeters : MeasurementUnit.Percent
                },
                color = fillColorFunc(this.param.ScanParam.ScanAdvancedSettings.EdgeFillColor)
            };
            // Explicit casts narrow the channels to byte and the level to uint, so only channel
            // values in 0–255 pass through unchanged.
            advancedOption.DropOutCustomColor = new ScanCustomColor()
            {
                Blue = (byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Blue,
                Red = (byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Red,
                Green = (byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Green,
                Level = (uint)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Level,
                KeepDarkColor = this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.KeepDarkColor
            };
            // The remaining copy options are flags copied as they are.
            advancedOption.Completion2in1 = this.param.ScanParam.ScanAdvancedSettings.Completion2In1;
            advancedOption.Completion1To2 = this.param.ScanParam.ScanAdvancedSettings.Completion1To2;
            advancedOption.CopyColorScan = this.param.ScanParam.ScanAdvancedSettings.CopyColorScan;
            return advancedOption;
        }

        /// <summary>
        /// App.Scanで使用するDataTransferModeにFuncのScanParamをConvertして返す
        /// </summary>
        public DataTransferMode GetDataTransferMode()
        {
            // Reads ScanDataTransferMode from the top level of the parameter, not from ScanParam.
            return ScanDataTransferModeElementConverter.Convert(this.param.ScanDataTransferMode);
        }

        /// <summary>
        /// App.Scanで使用するFileTransferにFuncのScanParamをConvertして返す
        /// </summary>
        public FileTransfer GetFileTransfer()
        {
            // Builds the file settings from FileTransferSetting. SaveFolder is wrapped in a
            // DirectoryInfo, which needs a non-null path but does not require the folder to exist
            // yet.
            FileTransfer fileTransfer = new FileTransfer
            {
                SaveMethod = ScanMultiplePagesSaveElementConverter.Convert(this.param.FileTransferSetting.SaveMethod),
                TransferFileType = FileTypeElementConverter.Convert(this.param.FileTransferSetting.TransferFileType),
                SaveFolder = new System.IO.DirectoryInfo(this.param.FileTransferSetting.SaveFolder),
                BaseFileName = this.param.FileTransferSetting.BaseFileName,
                NameRule = ScanFileNameRuleElementConverter.Convert(this.param.FileTransferSetting.NameRule),
                DuplicateRule = NameDuplicateRuleElementConverter.Convert(this.param.FileTransferSetting.NameDuplicateRule)
            };
            return fileTransfer;
        }

        /// <summary>
        /// App.Scanで使用するIsPushScanにFuncのScanParamをConvertして返す
        /// </summary>
        public Boolean GetPushScanRequest()
        {
            // Returns the push-scan flag as it is.
            return this.param.ScanParam.IsPushScan;
        }

        /// <summary>
        /// App.Scanで使用するScanTicketにFuncのScanParamをConvertして返す
        /// </summary>
        public ScanTicket GetScanTicket()
        {
            // The ticket is rooted at CacheDir, and the getters each read the current parameter,
            // so a change to the parameter shows up in the next ticket built.
            ScanTicket scanTicket = new ScanTicket(new System.IO.DirectoryInfo(this.param.CacheDir))
            {
                ScanResolution = this.GetResolution(),
                ColorType = this.GetScanColor(),
                DocumentSize = this.GetScanDocument(),
                Area = this.GetScanArea(),
                ScanDuplex = this.GetDuplex(),
                ScanPages = this.GetScanPages(),
                PaperSource = this.GetScanPaperSource(),
                ImageQualitySetting = this.GetImageQualityOption(),
                AdvancedSetting = this.GetAdvancedOption(),
                TransferMode = this.GetDataTransferMode(),
                FileTransferSetting = this.GetFileTransfer(),
                IsPushScan = this.GetPushScanRequest()
            };
            return scanTicket;
        }
    }
}
