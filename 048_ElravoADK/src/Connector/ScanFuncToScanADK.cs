/*
 * Translates a ScanProviderParam into the AppDevKit scan ticket types. Each public getter reads
 * one part of the held param (mostly ScanParam, plus ScanDataTransferMode, FileTransferSetting,
 * ApplicationName and CacheDir). It copies plain values and passes enum-like fields through the
 * matching element converter's Convert. GetScanTicket calls every getter once and puts the results
 * into one ScanTicket rooted at the cache directory. The param is the only shared state and
 * nothing is cached or written back, so getters can be called alone, repeatedly and in any order,
 * each building new objects from the param's current values.
 */
using System;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Norvirex.AppDevKit.Scan.ScanTicket;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Holds no state besides the param reference, so one instance can serve both the whole-ticket
    /// call and calls for single sections.
    /// </summary>
    public class ScanFuncToScanADK
    {
        /// <summary>
        /// Set only by the constructor; only this top-level reference is null-checked, while nested
        /// sections such as ScanParam or ScanAdvancedSettings are read without checks in each
        /// getter.
        /// </summary>
        ScanProviderParam param;

        public ScanFuncToScanADK(ScanProviderParam scanParam)
        {
            // Rejects null up front so the failure points at construction rather than at the first
            // getter that would dereference the field.
            if (scanParam == null) throw new ElravoCoreException("ScanFuncToScanADK is called with null");
            this.param = scanParam;
        }

        /// <summary>
        /// Copies horizontal and vertical dpi separately, so unequal values such as 300 by 600 pass
        /// through unchanged; no range check is made.
        /// </summary>
        public Resolution GetResolution()
        {
            var reso = new Resolution();
            reso.XDpi = this.param.ScanParam.Resolution.Xdpi;
            reso.YDpi = this.param.ScanParam.Resolution.Ydpi;
            return reso;
        }

        public ScanColor GetScanColor()
        {
            // The same ScanColorType field also decides which brightness and contrast pair
            // GetImageQualityOption reads.
            return ScanColorTypeElementConverter.Convert(this.param.ScanParam.ScanColorType);
        }

        /// <summary>
        /// The size type is always converted, while a custom size is attached only when both of its
        /// dimensions are nonzero.
        /// </summary>
        public ScanDocument GetScanDocument()
        {
            RectSize customSize;
            // Example: width 210 with height 0 fails this test, so CustomSize is null while
            // SizeType is still set from DocumentSize.
            if (this.param.ScanParam.ScanDocument.CustomSize.Width != 0 
                && this.param.ScanParam.ScanDocument.CustomSize.Height != 0 )
            {
                customSize = new RectSize()
                {
                    Width = this.param.ScanParam.ScanDocument.CustomSize.Width,
                    Height = this.param.ScanParam.ScanDocument.CustomSize.Height,
                    Unit = UnitElementConverter.Convert(this.param.ScanParam.ScanDocument.CustomSize.Unit)
                };
            }
            else
            {
                customSize = null;
            }
            return new ScanDocument()
            {
                SizeType = DocumentSizeElementConverter.Convert(this.param.ScanParam.ScanDocument.DocumentSize)
                ,
                CustomSize = customSize
            };
        }

        /// <summary>
        /// Returns null rather than an empty area when width or height is 0, so a zeroed area
        /// leaves the ticket's Area null; X and Y are not considered, so an area at X 10, Y 10 with
        /// width 0 still gives null.
        /// </summary>
        public ScanArea GetScanArea()
        {
            if (this.param.ScanParam.ScanArea.Width == 0
                || this.param.ScanParam.ScanArea.Height == 0) return null;
                // The unit goes into the constructor and the four coordinates are copied as they
                // are, with no conversion into that unit.
                return new ScanArea(ScanUnitElementConverter.Convert(this.param.ScanParam.ScanArea.ScanUnit))
            {
                X = this.param.ScanParam.ScanArea.X,
                Y = this.param.ScanParam.ScanArea.Y,
                Width = this.param.ScanParam.ScanArea.Width,
                Height = this.param.ScanParam.ScanArea.Height
            };
        }

        public Duplex GetDuplex()
        {
            return DuplexElementConverter.Convert(this.param.ScanParam.Duplex);
        }

        /// <summary>
        /// The page count is passed through unchecked; 0 or negative values reach the ticket as
        /// given.
        /// </summary>
        public int GetScanPages()
        {
            return this.param.ScanParam.ScanPages;
        }

        public ScanPaperSource GetScanPaperSource()
        {
            return ScanPaperSourceElementConverter.Convert(this.param.ScanParam.ScanPaperSource);
        }

        /// <summary>
        /// Picks one brightness/contrast pair by color type and copies every other quality field
        /// unconditionally.
        /// </summary>
        public ImageQualityOption GetImageQualityOption()
        {
            // Both stay 0 when no color type is set, even if the brightness and contrast fields
            // carry values.
            int brightness = 0;
            int contrast = 0;
            if (this.param.ScanParam.HasScanColorType)
            {
                // Black and white reads the error-diffusion pair; every other color type reads the
                // plain pair. Example: Brightness 20 and ErrorDiffusionBrightness 5 give 5 for
                // BlackAndWhite and 20 for any other type.
                if (this.param.ScanParam.ScanColorType == Common.Descriptor.Element.ScanColorType.BlackAndWhite)
                {
                    brightness = this.param.ScanParam.ScanImageQualityOption.ErrorDiffusionBrightness;
                    contrast = this.param.ScanParam.ScanImageQualityOption.ErrorDiffusionContrast;
                }
                else
                {
                    brightness = this.param.ScanParam.ScanImageQualityOption.Brightness;
                    contrast = this.param.ScanParam.ScanImageQualityOption.Contrast;
                }
            }
            // Auto flags, threshold, shadow, highlight, gamma, detect levels and profile are
            // copied whatever the color type, including when HasScanColorType is false.
            var setting = new ImageQualityOption()
            {
                Brightness = brightness,
                Contrast = contrast,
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
            return setting;
        }

        /// <summary>
        /// Fills AdvancedOption first from an initializer, then section by section. PlasticCardFlag
        /// is read in three places: it switches the rotation degree and the 2-in-1 method to their
        /// plastic-card fields and also turns on card mode.
        /// </summary>
        public AdvancedOption GetAdvancedOption()
        {
            // Local mapping for the edge-fill color, used only by EdgeFill below.
            Func<Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor, ScanFillColor> feConvert = (color) =>
            {
                switch (color)
                {
                    case Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.None:
                        return ScanFillColor.None;
                    case Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.White:
                        return ScanFillColor.White;
                    case Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.Black:
                        return ScanFillColor.Black;
                }
                // Any value outside the three listed cases maps to None instead of throwing.
                return ScanFillColor.None;
            };

            var so = new AdvancedOption()
            {
                DoubleFeedDetection = ScanDoubleFeedDetectionElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.ScanDoubleFeedDetection),
                AutoSize = this.param.ScanParam.ScanAdvancedSettings.AutoSizeDetection,
                AutoDeskew = this.param.ScanParam.ScanAdvancedSettings.AutoDeskew,
                AutoDiscardBlank = this.param.ScanParam.ScanAdvancedSettings.AutoDiscardBlank,
                AutoDiscardBlankLevel = this.param.ScanParam.ScanAdvancedSettings.AutoDiscardBlankLevel,
                DropOutColor = ScanDropColorElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.ScanDropColor),
                AutoRotate = this.param.ScanParam.ScanAdvancedSettings.AutoRotate,
                AutoRotateId = this.param.ScanParam.ScanAdvancedSettings.AutoRotateLanguageId,
                DetectPageEnd = this.param.ScanParam.ScanAdvancedSettings.DetectPageEnd
            };
            // With PlasticCardFlag true, PlasticCardRotageDegree is converted and RotageDegree is
            // ignored; with it false, the reverse.
            so.Degree = RotateDegreeElementConverter.Convert
                (this.param.ScanParam .ScanAdvancedSettings .PlasticCardFlag ? 
                this.param .ScanParam .ScanAdvancedSettings .PlasticCardRotageDegree : this.param .ScanParam .ScanAdvancedSettings .RotageDegree);

            so.Smoothing = new AdvancedOption.SmoothingSetting()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.SmoothingFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.SmoothingLevel,
                type = SmoothingTypeElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.SmoothingType),
            };
            so.DeviceBackGroundRemoval = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalLevel
            };
            so.ThickText = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.ThickTextFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.ThickTextLevel
            };
            so.DotTextCombine = this.param.ScanParam.ScanAdvancedSettings.DotTextCombine;
            so.EdgeEnhance = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceLevel
            };
            so.MoireRemoval = this.param.ScanParam.ScanAdvancedSettings.MoireRemovalFlag;
            so.MoireFilter = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.MoireFilterFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.MoireFilterLevel
            };
            so.ReduceNoise = new AdvancedOption.ExecuteAndLevel()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseFlag,
                level = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseLevel
            };
            // Edge values are scaled by unit before the int cast. Mm keeps the value and sets MM;
            // any other unit multiplies by 100 and sets CM. Example: Left 2 in Mm gives 2 with MM,
            // and Left 2 in another unit gives 200 with CM. Any fraction left after scaling is
            // dropped by the cast.
            so.EdgeCut = new AdvancedOption.EdgeAdjustmentSetting()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.EdgeCutFlag,
                edge = new ScanEdge()
                {
                    left = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Left * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    top = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Top * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    right = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Right * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    bottom = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Bottom * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    unit = this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? MeasurementUnit.MM : MeasurementUnit.CM
                }
            };
            // Same per-unit scaling, truncation and MM/CM choice as EdgeCut, applied to
            // EdgeFillRect, plus the fill color mapped through feConvert.
            so.EdgeFill = new AdvancedOption.EdgeFillSetting()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.EdgeFillFlag,
                edge = new ScanEdge()
                {
                    left = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Left * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    top = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Top * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    right = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Right * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    bottom = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Bottom * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? 1.0F : 100.0F)),
                    unit = this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm ? MeasurementUnit.MM : MeasurementUnit.CM
                },
                color = feConvert(this.param.ScanParam.ScanAdvancedSettings.EdgeFillColor)
            };
            // Channels are cast to Byte and Level to UInt32 with no range check here, so stored
            // values must already fit those types to arrive unchanged.
            so.DropOutCustomColor = new ScanCustomColor
            {
                Blue = (Byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Blue,
                Red = (Byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Red,
                Green = (Byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Green,
                Level = (UInt32)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Level,
                KeepDarkColor = this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.KeepDarkColor
            };
            // Same switch as the rotation degree: PlasticCard2In1Method when the card flag is set,
            // otherwise Scan2In1Method.
            so.Completion2in1 = this.param.ScanParam.ScanAdvancedSettings.PlasticCardFlag ?
                Scan2in1MethodElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.PlasticCard2In1Method) :
                Scan2in1MethodElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.Scan2In1Method);
            so.Completion1To2 = this.param.ScanParam.ScanAdvancedSettings.Completion1To2;
            so.CopyColorScan = this.param.ScanParam.ScanAdvancedSettings.CopyColorScan;
            so.CarrierSheetMode = this.param.ScanParam.ScanAdvancedSettings.AdfCarrieSheet;
            // execute uses the same PlasticCardFlag, so card mode is on exactly when the
            // plastic-card degree and 2-in-1 method were chosen above.
            so.PlasticCardMode = new AdvancedOption.CardModeSetting()
            {
                execute = this.param.ScanParam.ScanAdvancedSettings.PlasticCardFlag,
                invertBack = this.param.ScanParam.ScanAdvancedSettings.PlasticCardInvertBack
            };
            so.LabelCopyColorScan = this.param.ScanParam.ScanAdvancedSettings.LabelCopyColorScan;
            so.AutoContinuousScanExecute = this.param.ScanParam.ScanAdvancedSettings.ContinuousScanFlag;
            // Feed delay 1 and timeout 10 are fixed here; only the continuous-scan on/off flag
            // comes from the settings.
            so.AutoContinuousScanFeedDelay = (byte)1;
            so.AutoContinuousScanTimeOut = (byte)10;
            so.LetterLegalMixMode = this.param.ScanParam.ScanAdvancedSettings.LetterLegalMixMode;
            return so;
        }

        /// <summary>
        /// Read from the top-level param, not from ScanParam like most other getters.
        /// </summary>
        public DataTransferMode GetDataTransferMode()
        {
            return ScanDataTransferModeElementConverter.Convert(this.param.ScanDataTransferMode);
        }

        /// <summary>
        /// SaveFolder is wrapped in DirectoryInfo, which throws for a null or empty path but
        /// neither checks that the folder exists nor creates it; the other fields are copied or
        /// converted.
        /// </summary>
        public Norvirex.AppDevKit.Scan.FileTransfer GetFileTransfer()
        {
            return new Norvirex.AppDevKit.Scan.FileTransfer()
            {
                SaveMethod = ScanMultiplePagesSaveElementConverter.Convert(this.param.FileTransferSetting.SaveMethod),
                TransferFileType = FileTypeElementConverter.Convert(this.param.FileTransferSetting.TransferFileType),
                SaveFolder = new System.IO.DirectoryInfo(this.param.FileTransferSetting.SaveFolder),
                BaseFileName = this.param.FileTransferSetting.BaseFileName,
                NameRule = ScanFileNameRuleElementConverter.Convert(this.param.FileTransferSetting.NameRule),
                DuplicateRule = NameDuplicateRuleElementConverter.Convert(this.param.FileTransferSetting.NameDuplicateRule)
            };
        }

        public ScanType GetScanTypeRequest()
        {
            return ScanTypeConverter.Convert(this.param.ScanParam.ScanType);
        }

        /// <summary>
        /// Falls back to UNKNOWN_APP for a null or empty name; a whitespace-only name passes
        /// through unchanged.
        /// </summary>
        public string GetScanApplicationName()
        {
            if (!string.IsNullOrEmpty(this.param.ApplicationName))
            {
                return this.param.ApplicationName;
            }
            else
            {
                return "UNKNOWN_APP";
            }
        }

        /// <summary>
        /// User name and password are copied as given, with no check for empty values; the ticket
        /// gets this object even when both are empty.
        /// </summary>
        public SecureScanOption GetSecureScan()
        {
            var secureScanOption = new SecureScanOption
            {
                UserName = this.param.ScanParam.SecureScan.UserName,
                UserPasseord = this.param.ScanParam.SecureScan.PassWord
            };
            return secureScanOption;
        }

        /// <summary>
        /// Member initializers run in the listed order after the ScanTicket constructor, so a
        /// failure in any getter aborts the whole ticket, for example an empty CacheDir or
        /// SaveFolder path rejected by DirectoryInfo. Area and DocumentSize.CustomSize may be null,
        /// as their getters allow.
        /// </summary>
        public ScanTicket GetScanTicket()
        {
            var ticket = new ScanTicket(new System.IO.DirectoryInfo(this.param.CacheDir))
            {
                ScanResolution = this.GetResolution(),
                ColorType = this.GetScanColor(),
                DocumentSize = this.GetScanDocument(),
                Area = this.GetScanArea(),
                ScanDuplex = this.GetDuplex(),
                ScanPages = this.GetScanPages(),
                PaperSource = this.GetScanPaperSource(),
                ImageQualitySetting = this.GetImageQualityOption(),
                SecureScanSetting = this.GetSecureScan(),
                AdvancedSetting = this.GetAdvancedOption(),
                TransferMode = this.GetDataTransferMode(),
                FileTransferSetting = this.GetFileTransfer(),
                ScanType = this.GetScanTypeRequest(),
                ApplicationName = this.GetScanApplicationName()
            };

            return ticket;
        }
    }
}
