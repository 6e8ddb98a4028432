/*
 * Turns a scan provider parameter object into a scan ticket for the device kit. Each public Get
 * method reads one group of settings from the wrapped parameter, passes enum values through the
 * element converter classes, and returns a new kit object. GetScanTicketEx calls the getters once
 * each and puts the results into a ScanTicket wrapped in a ScanTicketEx. The only state is two
 * readonly fields, the parameter object and a decryption service resolved when the instance is
 * created, so the getters can run in any order and as often as needed. A private routine builds
 * imprinter text for one scanned page by expanding "$" tokens into barcode values, zonal OCR
 * results or macro output.
 */
using System;
using System.Linq;
using ZenroTix.Shared;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using static Norvirex.AppDevKit.Scan.ScanTicket;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Util;
using CommonElement = Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Adapter that holds one parameter object and produces kit-side scan settings from it. Every
    /// getter reads that object and builds new result objects on each call.
    /// </summary>
    public class ScanFuncToScanADK
    {
        /// <summary>
        /// Every value the getters return comes from this object. The constructor sets it and
        /// rejects null, so the getters never see a null parameter.
        /// </summary>
        private readonly ScanProviderParam param;

        /// <summary>
        /// Field initializers run before the constructor body, so this service is resolved from the
        /// container even when the constructor then rejects a null parameter. GetAdvancedOption
        /// uses it to decrypt metadata area values.
        /// </summary>
        private readonly IMetadataValueEncryptService metadataValueEncryptService =
            RDI.Resolve<IMetadataValueEncryptService>();
        
        public ScanFuncToScanADK(ScanProviderParam scanParam)
        { 
            // A null parameter throws the core exception with the invalid-data error code. No
            // other validation happens here, so missing nested settings only show up when a getter
            // reads them.
            this.param = scanParam ?? throw new ElravoCoreException(nameof(ScanFuncToScanADK) + " is called with null",
                             ElravoCoreErrorCode.InvalidData);
        }

        /// <summary>
        /// Both axes are copied unchanged, so an unequal pair such as 300 by 600 dpi reaches the
        /// ticket as given.
        /// </summary>
        public Resolution GetResolution()
        {
            return new Resolution()
            {
                XDpi = this.param.ScanParam.Resolution.Xdpi,
                YDpi = this.param.ScanParam.Resolution.Ydpi
            };
        }

        public ScanColor GetScanColor()
        {
            return ScanColorTypeElementConverter.Convert(this.param.ScanParam.ScanColorType);
        }

        public ScanDocument GetScanDocument()
        {
            RectSize rectSize;
            // A custom size is sent only when width and height are both non-zero. For example,
            // width 210 with height 0 gives a null CustomSize, and only the converted size type
            // describes the document.
            if (this.param.ScanParam.ScanDocument.CustomSize.Width != 0 && this.param.ScanParam.ScanDocument.CustomSize.Height != 0)
            {
                rectSize = new RectSize()
                {
                    Width = this.param.ScanParam.ScanDocument.CustomSize.Width,
                    Height = this.param.ScanParam.ScanDocument.CustomSize.Height,
                    Unit = UnitElementConverter.Convert(this.param.ScanParam.ScanDocument.CustomSize.Unit)
                };
            } 
            else
            {
                rectSize = null;
            }

            // The size type is always converted and set, even when a custom size is also present.
            return new ScanDocument()
            {
                SizeType = DocumentSizeElementConverter.Convert(this.param.ScanParam.ScanDocument.DocumentSize),
                CustomSize = rectSize
            };
        }

        /// <summary>
        /// A zero width or zero height means no scan area, and the result is null. Otherwise X, Y,
        /// Width and Height are copied as given, and only the unit goes through a converter.
        /// </summary>
        public ScanArea GetScanArea()
        {
            return this.param.ScanParam.ScanArea.Width == 0 || this.param.ScanParam.ScanArea.Height == 0
               ? null
               : new ScanArea(ScanUnitElementConverter.Convert(this.param.ScanParam.ScanArea.ScanUnit))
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

        public int GetScanPages()
        {
            return this.param.ScanParam.ScanPages;
        }

        public ScanPaperSource GetScanPaperSource()
        {
            return ScanPaperSourceElementConverter.Convert(this.param.ScanParam.ScanPaperSource);
        }

        /// <summary>
        /// Brightness and contrast come from different fields depending on the color type. Halftone
        /// uses the error diffusion pair, and every other color type uses the plain pair. When no
        /// color type is present, both stay 0.
        /// </summary>
        public ImageQualityOption GetImageQualityOption()
        {
            int brightness = 0;
            int contrast = 0;

            // This presence check makes an unset color type fall through to 0 brightness and 0
            // contrast, instead of reading either field pair.
            if (this.param.ScanParam.HasScanColorType)
            {
                if (this.param.ScanParam.ScanColorType == CommonElement.ScanColorType.Halftone)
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

            // All fields other than brightness and contrast are copied as given, whatever the
            // color type is.
            return new ImageQualityOption()
                   {
                       Brightness = brightness,
                       Contrast = contrast,
                       AutoBrightness = this.param.ScanParam.ScanImageQualityOption.AutoBrightness,
                       AutoColorTone = this.param.ScanParam.ScanImageQualityOption.AutoColorTone,
                       BWThreashold = this.param.ScanParam.ScanImageQualityOption.BwThreshold,
                       Shadow = this.param.ScanParam.ScanImageQualityOption.Shadow,
                       Highlight = this.param.ScanParam.ScanImageQualityOption.Highlight,
                       Gamma = this.param.ScanParam.ScanImageQualityOption.Gamma,
                       AutoColor_MonoColorDetectLevel =
                           this.param.ScanParam.ScanImageQualityOption.AutoColorMonoColorDetectLevel,
                       AutoColor_MonoGrayDetectLevel =
                           this.param.ScanParam.ScanImageQualityOption.AutoColorMonoGrayDetectLevel,
                       ColorProfile = this.param.ScanParam.ScanImageQualityOption.ColorProfile
                   };
        }

        /// <summary>
        /// Builds the advanced option block from the advanced scan settings. Three local functions
        /// map descriptor enums to kit enums, and each one falls back to a default for values it
        /// does not list. Most fields are copied directly. Some are scaled, truncated or chosen by
        /// the plastic card flag.
        /// </summary>
        public AdvancedOption GetAdvancedOption()
        {
            // Maps edge fill colors. Any value not listed here becomes black.
            Func<CommonElement.ScanAdvancedOption.Types.FillColor, ScanFillColor> ConvertScanFillColor =
                color =>
                {
                    switch (color)
                    {
                        case CommonElement.ScanAdvancedOption.Types.FillColor.BlackFill:
                            return ScanFillColor.black;

                        case CommonElement.ScanAdvancedOption.Types.FillColor.WhiteFill:
                            return ScanFillColor.white;

                        case CommonElement.ScanAdvancedOption.Types.FillColor.CustomColorFill:
                            return ScanFillColor.customColor;

                        default:
                            return ScanFillColor.black;
                    }
                };
            
            // Maps punch hole fill colors. This switch has no white case, so WhiteFill falls to
            // the default and becomes black, like any other unlisted value.
            Func<CommonElement.ScanAdvancedOption.Types.FillColor, PunchHoleFillColor> ConvertPunchHoleFillColor =
                color =>
                {
                    switch (color)
                    {
                        case CommonElement.ScanAdvancedOption.Types.FillColor.BlackFill:
                            return PunchHoleFillColor.black;

                        case CommonElement.ScanAdvancedOption.Types.FillColor.CustomColorFill:
                            return PunchHoleFillColor.customColor;

                        default:
                            return PunchHoleFillColor.black;
                    }
                };
            
            // Maps ruled line removal directions. Any unlisted value becomes Horizontal.
            Func<CommonElement.ScanAdvancedOption.Types.Direction, ScanRemovalLine.Direction> ConvertLineDirection =
                direction =>
                {
                    switch (direction)
                    {
                        case CommonElement.ScanAdvancedOption.Types.Direction.Horizontal:
                            return ScanRemovalLine.Direction.Horizontal;

                        case CommonElement.ScanAdvancedOption.Types.Direction.Vertical:
                            return ScanRemovalLine.Direction.Vertical;

                        case CommonElement.ScanAdvancedOption.Types.Direction.Both:
                            return ScanRemovalLine.Direction.Both;

                        default:
                            return ScanRemovalLine.Direction.Horizontal;
                    }
                };

            var advancedOption = new AdvancedOption()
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

            // The rotation degree is chosen in this order: the plastic card degree when card mode
            // is on, else the manual degree when manual rotate is on, else RotageDegree. For
            // example, PlasticCardFlag false and ManualRotate true gives ManualRotateDegree,
            // whatever RotageDegree holds.
            advancedOption.Degree = RotateDegreeElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.PlasticCardFlag
                                      ? this.param.ScanParam.ScanAdvancedSettings.PlasticCardRotageDegree
                                      : (this.param.ScanParam.ScanAdvancedSettings.ManualRotate
                                            ? this.param.ScanParam.ScanAdvancedSettings.ManualRotateDegree
                                            : this.param.ScanParam.ScanAdvancedSettings.RotageDegree));

            // The smoothing flag, level and converted type are copied together. The level and type
            // are set even when the flag is off.
            advancedOption.Smoothing = new ScanTicket.AdvancedOption.SmoothingSetting()
                                       {
                                           execute = this.param.ScanParam.ScanAdvancedSettings.SmoothingFlag,
                                           level = this.param.ScanParam.ScanAdvancedSettings.SmoothingLevel,
                                           type = SmoothingTypeElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.SmoothingType)
                                       };

            // Each ExecuteAndLevel pairs an on/off flag with its level. The level is copied even
            // when the flag is false, so the ticket always carries both values.
            advancedOption.DeviceBackGroundRemoval = new ScanTicket.AdvancedOption.ExecuteAndLevel()
                                                     {
                                                         execute = this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalFlag,
                                                         level =
                                                             this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalLevel
                                                     };

            advancedOption.ThickText = new ScanTicket.AdvancedOption.ExecuteAndLevel()
                                       {
                                           execute = this.param.ScanParam.ScanAdvancedSettings.ThickTextFlag,
                                           level = this.param.ScanParam.ScanAdvancedSettings.ThickTextLevel
                                       };

            // A plain boolean, with no level attached.
            advancedOption.DotTextCombine = this.param.ScanParam.ScanAdvancedSettings.DotTextCombine;
            
            
            advancedOption.EdgeEnhance = new ScanTicket.AdvancedOption.ExecuteAndLevel()
                                         {
                                             execute = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceFlag,
                                             level = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceLevel
                                         };

            // Moire removal is a separate boolean from the moire filter pair below. The two are
            // set independently from their own source fields.
            advancedOption.MoireRemoval = this.param.ScanParam.ScanAdvancedSettings.MoireRemovalFlag;
            advancedOption.MoireFilter = new ScanTicket.AdvancedOption.ExecuteAndLevel()
                                         {
                                             execute = this.param.ScanParam.ScanAdvancedSettings.MoireFilterFlag,
                                             level = this.param.ScanParam.ScanAdvancedSettings.MoireFilterLevel
                                         };

            advancedOption.ReduceNoise = new ScanTicket.AdvancedOption.ExecuteAndLevel()
                                         {
                                             execute = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseFlag,
                                             level = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseLevel
                                         };

            // Each edge is multiplied by 1 when the unit is Mm and by 100 for any other unit, then
            // cast to int, which truncates toward zero. For example, 2.7 in Mm gives 2 with the mm
            // unit. A value of 0.25 in the other unit gives 25 with the Percent unit.
            advancedOption.EdgeCut = new ScanTicket.AdvancedOption.EdgeAdjustmentSetting()
                                     {
                                         execute = this.param.ScanParam.ScanAdvancedSettings.EdgeCutFlag,
                                         edge = new ScanEdge()
                                                {
                                                    left =
                                                        (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Left *
                                                              (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                   ? 1f
                                                                   : 100f)),
                                                    top =
                                                        (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Top *
                                                              (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                   ? 1f
                                                                   : 100f)),
                                                    right =
                                                        (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Right *
                                                              (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                   ? 1f
                                                                   : 100f)),
                                                    bottom =
                                                        (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Bottom *
                                                              (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                   ? 1f
                                                                   : 100f)),
                                                    unit =
                                                        this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                            ? Norvirex.AppDevKit.Common.MeasurementUnit.mm
                                                            : Norvirex.AppDevKit.Common.MeasurementUnit.Percent
                                                }
                                     };

            // Uses the same per-edge scaling and truncation as EdgeCut, but reads the fill
            // rectangle. It adds a fill color from the first local converter, where unlisted
            // values become black.
            advancedOption.EdgeFill = new AdvancedOption.EdgeFillSetting()
                                      {
                                          execute = this.param.ScanParam.ScanAdvancedSettings.EdgeFillFlag,
                                          edge = new ScanEdge()
                                                 {
                                                     left =
                                                         (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Left *
                                                               (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                    ? 1f
                                                                    : 100f)),
                                                     top =
                                                         (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Top *
                                                               (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                    ? 1f
                                                                    : 100f)),
                                                     right =
                                                         (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Right *
                                                               (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                    ? 1f
                                                                    : 100f)),
                                                     bottom =
                                                         (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Bottom *
                                                               (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                                    ? 1f
                                                                    : 100f)),
                                                     unit =
                                                         this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == CommonElement.EdgeRectSize.Types.Unit.Mm
                                                             ? Norvirex.AppDevKit.Common.MeasurementUnit.mm
                                                             : Norvirex.AppDevKit.Common.MeasurementUnit.Percent
                                                 },
                                          color = ConvertScanFillColor(this.param.ScanParam.ScanAdvancedSettings.EdgeFillColor)
                                      };

            // The color channels are cast to byte and Level to uint. In the default unchecked
            // context, a channel outside 0 to 255 keeps only its low 8 bits, so 256 becomes 0.
            advancedOption.DropOutCustomColor = new ScanCustomColor()
                                                {
                                                    Blue = (byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Blue,
                                                    Red = (byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Red,
                                                    Green = (byte)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Green,
                                                    Level = (uint)this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.Level,
                                                    KeepDarkColor =
                                                        this.param.ScanParam.ScanAdvancedSettings.DropOutCustomColor.KeepDarkColor
                                                };

            // The plastic card flag also picks which 2-in-1 method is converted: the card method
            // when the flag is on, otherwise the general one.
            advancedOption.Completion2in1 = this.param.ScanParam.ScanAdvancedSettings.PlasticCardFlag
                                                ? Scan2in1MethodElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.PlasticCard2In1Method)
                                                : Scan2in1MethodElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.Scan2In1Method);

            advancedOption.Completion1To2 = this.param.ScanParam.ScanAdvancedSettings.Completion1To2;

            advancedOption.CopyColorScan = this.param.ScanParam.ScanAdvancedSettings.CopyColorScan;
            // minLength is multiplied by the unsigned constant 100, so a source value of 3 gives
            // 300. dashedLength is multiplied by 100 as a float and then truncated to uint, so 1.5
            // gives 150 and 1.257 gives 125. Both values are sent with the mm unit. The direction
            // uses the local converter, where unlisted values become Horizontal.
            advancedOption.LineRemoval = new ScanTicket.AdvancedOption.LineRemovalSetting()
                                         {
                                             execute = this.param.ScanParam.ScanAdvancedSettings.RuledLineRemoval,
                                             setting = new ScanRemovalLine()
                                                       {
                                                           direction =
                                                               ConvertLineDirection(this.param.ScanParam.ScanAdvancedSettings.RuledLineRemovalDirection),
                                                           minLength = this.param.ScanParam.ScanAdvancedSettings.RuledLineRemovalMinLength * 100U,
                                                           dashedLength =
                                                               (uint)(this.param.ScanParam.ScanAdvancedSettings.RuledLineRemovalDashedLength * 100f),
                                                           unit = Norvirex.AppDevKit.Common.MeasurementUnit.mm
                                                       }
                                         };

            advancedOption.CarrierSheetMode = this.param.ScanParam.ScanAdvancedSettings.AdfCarrieSheet;
            // The execute flag is the same PlasticCardFlag that chose the rotation degree and the
            // 2-in-1 method above.
            advancedOption.PlasticCardMode = new ScanTicket.AdvancedOption.CardModeSetting()
                                             {
                                                 execute = this.param.ScanParam.ScanAdvancedSettings.PlasticCardFlag,
                                                 invertBack = this.param.ScanParam.ScanAdvancedSettings.PlasticCardInvertBack
                                             };

            advancedOption.PunchHoleRemoval = new ScanTicket.AdvancedOption.PunchHoleRemovalSetting()
                                              {
                                                  execute = this.param.ScanParam.ScanAdvancedSettings.PunchHoleRemoval,
                                                  color =
                                                      ConvertPunchHoleFillColor(this.param.ScanParam.ScanAdvancedSettings.PunchHoleRemovalFillColor)
                                              };

            advancedOption.LabelCopyColorScan = this.param.ScanParam.ScanAdvancedSettings.LabelCopyColorScan;
            // Automatic continuous scanning runs only when continuous scan is on and the resume
            // timing is automatic. If either is false, it does not run.
            advancedOption.AutoContinuousScanExecute = this.param.ScanParam.ScanAdvancedSettings.ContinuousScanFlag && this.param.ScanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto;
            // The feed delay and the timeout below are cast to byte, so only values from 0 to 255
            // keep their size.
            advancedOption.AutoContinuousScanFeedDelay = (byte)this.param.ScanParam.ScanAdvancedSettings.ContinuousScanFeedDelay;
            advancedOption.AutoContinuousScanTimeOut = (byte)this.param.ScanParam.ScanAdvancedSettings.ContinuousScanTimeOut;
            advancedOption.LetterLegalMixMode = this.param.ScanParam.ScanAdvancedSettings.LetterLegalMixMode;
            // The delay time is copied even when low speed mode is off.
            advancedOption.LowSpeedMode = new ScanTicket.AdvancedOption.LowSpeedModeSetting()
                                          {
                                              execute = this.param.ScanParam.ScanAdvancedSettings.LowSpeedMode,
                                              delayTime = this.param.ScanParam.ScanAdvancedSettings.LowSpeedModeDelayTime
                                          };
            
            // When the metadata setting is missing, ShouldUseMetadata is false, IsAutoDiscovery is
            // true, and OcrLanguage and both lists are null rather than empty. A missing list also
            // gives null. ToList builds each area list now, so every Value is decrypted during
            // this call. BarcodeType is sent as the enum member's name, and Enum.GetName returns
            // null for a value that is not defined. Barcode areas are tagged Barcode and zonal OCR
            // areas Character.
            advancedOption.MetadataSetting = new AdvancedOption.ScanMetadataSetting()
                                                   {
                                                       ShouldUseMetadata =
                                                           this.param.ScanParam.ScanAdvancedSettings.MetadataSetting?
                                                               .ShouldUseMetadata ?? false,
                                                       IsAutoDiscovery =
                                                           this.param.ScanParam.ScanAdvancedSettings.MetadataSetting?
                                                               .IsAutoDiscovery ?? true,
                                                       OcrLanguage =
                                                           this.param.ScanParam.ScanAdvancedSettings.MetadataSetting?
                                                               .OcrLanguage,
                                                       BarcodeAreaSettingList =
                                                           this.param.ScanParam.ScanAdvancedSettings.MetadataSetting?
                                                               .BarcodeAreaSettingList?.Select(
                                                                   info => new ScanMetadataAreaSetting()
                                                                           {
                                                                               Guid = info.Guid,
                                                                               CurrentName = info.CurrentName,
                                                                               BarcodeType =
                                                                                   Enum.GetName(
                                                                                       typeof(CommonElement
                                                                                           .MetadataBarcodeType),
                                                                                       info.BarcodeType),
                                                                               AreaType = ScanMetadataAreaType.Barcode,
                                                                               Value = metadataValueEncryptService.Decrypt(info.Value), // MFP端に暗号化のままで渡さないように復元する
                                                                               Left = info.Left,
                                                                               Top = info.Top,
                                                                               Width = info.Width,
                                                                               Height = info.Height
                                                                           })
                                                               .ToList(),
                                                       ZonalOcrAreaSettingList =
                                                           this.param.ScanParam.ScanAdvancedSettings.MetadataSetting?
                                                               .ZonalOcrAreaSettingList?.Select(
                                                                   info => new ScanMetadataAreaSetting()
                                                                           {
                                                                               Guid = info.Guid,
                                                                               CurrentName = info.CurrentName,
                                                                               AreaType = ScanMetadataAreaType.Character,
                                                                               Value = metadataValueEncryptService.Decrypt(info.Value), // MFP端に暗号化のままで渡さないように復元する
                                                                               Left = info.Left,
                                                                               Top = info.Top,
                                                                               Width = info.Width,
                                                                               Height = info.Height
                                                                           })
                                                               .ToList()
                                                   };

            // Every field assigned above belongs to this one new object. No instance state
            // changes.
            return advancedOption;
        }

        public DataTransferMode GetDataTransferMode()
        {
            // The transfer mode is read from the top-level parameter, not from its scan settings.
            return ScanDataTransferModeElementConverter.Convert(this.param.ScanDataTransferMode);
        }

        /// <summary>
        /// The save folder path is wrapped in a DirectoryInfo. A null or empty path makes the
        /// DirectoryInfo constructor throw. A path that does not exist does not throw.
        /// </summary>
        public FileTransfer GetFileTransfer()
        {
            return new FileTransfer()
                   {
                       SaveMethod = ScanMultiplePagesSaveElementConverter.Convert(this.param.FileTransferSetting.SaveMethod),
                       TransferFileType = FileTypeElementConverter.Convert(this.param.FileTransferSetting.TransferFileType),
                       SaveFolder = new System.IO.DirectoryInfo(this.param.FileTransferSetting.SaveFolder),
                       BaseFileName = this.param.FileTransferSetting.BaseFileName,
                       NameRule = ScanFileNameRuleElementConverter.Convert(this.param.FileTransferSetting.NameRule),
                       DuplicateRule = NameDuplicateRuleElementConverter.Convert(this.param.FileTransferSetting.NameDuplicateRule)
                   };
        }

        public bool GetPushScanRequest()
        {
            return this.param.ScanParam.IsPushScan;
        }

        /// <summary>
        /// Returns "UNKNOWN_APP" when the application name is null or empty. Otherwise the name is
        /// returned as given.
        /// </summary>
        public string GetScanApplicationName()
        {
            if (!String.IsNullOrEmpty(this.param.ApplicationName))
            {
                return this.param.ApplicationName;
            }

            return "UNKNOWN_APP";
        }

        /// <summary>
        /// Credentials are copied only when the presence flag is set and the decrypted object is
        /// not null. Otherwise an empty UserAuthenticationInfo with default properties is returned,
        /// never null.
        /// </summary>
        public UserAuthenticationInfo GetUserAuthenticationInfo()
        {
            if (this.param.HasDecryptedUserAuthenticationInfo && this.param.DecryptedUserAuthenticationInfo != null)
            {
                return new UserAuthenticationInfo()
                {
                    UserName = this.param.DecryptedUserAuthenticationInfo.UserName,
                    Password = this.param.DecryptedUserAuthenticationInfo.Password
                };
            }

            return new UserAuthenticationInfo();
        }

        /// <summary>
        /// Calls each getter once, in the order of the initializer, after constructing the ticket
        /// on the cache directory. A null or empty CacheDir therefore throws in the DirectoryInfo
        /// constructor before any getter runs. Any exception from a getter, such as a bad save
        /// folder, stops the ticket from being built.
        /// </summary>
        public ScanTicketEx GetScanTicketEx()
        {
            return new ScanTicketEx(
                       new ScanTicket(new System.IO.DirectoryInfo(this.param.CacheDir))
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
                           IsPushScan = this.GetPushScanRequest(),
                           UserAuthenticationInfo = this.GetUserAuthenticationInfo(),
                           ApplicationName = this.GetScanApplicationName(),
                           ScannedCount = this.GetScannedCount(),
                           UseMetadata = this.GetUseBarcode()
                       }
                       );
        }

        /// <summary>
        /// Builds imprinter text for one scanned page from the template in the advanced settings.
        /// Ordinary characters are copied, and each "$" starts a token. "Barcode-Auto" inserts the
        /// first detected barcode, "#" followed by an area Guid inserts that area's result, and any
        /// other token goes to the macro service. The space that ends a token is consumed with it:
        /// in "$Barcode-Auto X", i lands on the space after the token and the loop's increment
        /// skips it, so the output is the barcode value directly followed by "X".
        /// </summary>
        private string GetImprinterText(ScannedImage image, int pageIndex)
        {
            var scanAdvancedOption = this.param.ScanParam.ScanAdvancedSettings;
            var useBarcode = scanAdvancedOption.MetadataSetting.ShouldUseMetadata;
            var isAutoDiscovery = scanAdvancedOption.MetadataSetting.IsAutoDiscovery;
            string ret = String.Empty;

            // A new macro service wrapper is resolved on each call. CreateService has to run with
            // the calendar setting before GetReplacedString is used below.
            var macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
            macroReplaceService.CreateService(scanAdvancedOption.ImprinterUseEnglishCalendar);
            // The time is read once, so every date or time macro in one template gets the same
            // moment.
            var now = DateTime.Now;
            string customString = scanAdvancedOption.ImprinterString;

            // When the template is null, customString?.Length is null, and the lifted comparison
            // is false. The loop then does not run and the result is an empty string.
            for (int i = 0; i < customString?.Length; i++)
            {
                char c = customString[i];
                if (c == '$')
                {
                    // The pre-increment consumes the character after "$". With "$$" that second
                    // "$" is emitted once, so "A$$B" becomes "A$B". A "$" that ends the string
                    // is emitted as it is.
                    if (++i >= customString.Length || customString[i] == '$')
                    {
                        ret += '$';
                    }
                    else
                    {
                        // The token is the text from just after "$" up to, but not including, the
                        // next space, or up to the end of the string for a last token.
                        var tokenEnd = customString.IndexOf(' ', i);
                        var format = customString.Substring(i, (tokenEnd < 0 ? customString.Length : tokenEnd) - i);
                        i += format.Length;
                        
                        // The first detected barcode is inserted only when metadata is on and auto
                        // discovery is on. In any other case, or when there is no barcode, nothing
                        // is added.
                        if (format == "Barcode-Auto")
                        {
                            if (useBarcode && isAutoDiscovery)
                            {
                                ret += image.BarcodeList?.FirstOrDefault()?.Value ?? string.Empty;
                            }
                        }
                        else if (format.StartsWith("#"))
                        {
                            // A "#" token is filled only when metadata is on and auto discovery is
                            // off. Barcode results are searched before zonal OCR results, and the
                            // first Guid whose "#"-prefixed form equals the token wins. For
                            // example, "#a1" matches Guid "a1". With no match, nothing is added.
                            if (useBarcode && !isAutoDiscovery)
                            {
                                ret += image.BarcodeResultList
                                           ?.FirstOrDefault(result => $"#{result.Guid}" == format)?.Value ??
                                       image.ZonalOCRResultList
                                           ?.FirstOrDefault(result => $"#{result.Guid}" == format)?.Value ??
                                       String.Empty;
                            }
                        }
                        else
                        {
                            // Any other token is handed back to the macro service with its "$"
                            // prefix restored, and with the page index passed through the first
                            // delegate. Only the last string in the returned sequence is used. An
                            // empty sequence adds nothing.
                            ret += macroReplaceService.GetReplacedString($"${format}",
                                                    t => t <= pageIndex,
                                                    now,
                                                    n => 0,
                                                    n => 1)
                                               .LastOrDefault() ?? string.Empty;
                        }
                    }
                }
                else
                {
                    // Any character other than "$" is copied as it is.
                    ret += c;
                }
            }

            return ret;
        }

        /// <summary>
        /// The ticket's UseMetadata comes from this top-level flag. The advanced options and the
        /// imprinter text read MetadataSetting.ShouldUseMetadata, which is a separate value.
        /// </summary>
        private bool GetUseBarcode()
        {
            return this.param.ShouldUseBarcode;
        }

        /// <summary>
        /// Read from the top-level parameter and copied into the ticket's ScannedCount without
        /// change.
        /// </summary>
        private int GetScannedCount()
        {
            return this.param.ScannedCount;
        }
    }
}
