/*
 * Converts device-side scan descriptors into ADK scan types.
 * ElravoScanCapabilityToADKScanCapabilities first restores a ScanCapabilities object from the
 * message's optional base64 blob, or creates an empty one. It then overwrites the listed
 * properties with lists converted element by element through the static ElementConverter classes.
 * ScanFuncToScanADK keeps one ScanProviderParam and has one getter per ticket setting, each
 * reading the parameter when called. GetScanTicketEx calls all of those getters to fill a
 * ScanTicket rooted at the parameter's cache directory, then wraps it in a ScanTicketEx.
 */
using System;
using System.IO;
using Norvirex.Common;
using Norvirex.AppDevKit;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using static Norvirex.AppDevKit.Scan.ScanTicket;
using Resolution = Norvirex.AppDevKit.Common.Resolution;
using ScanDocument = Norvirex.AppDevKit.Scan.ScanDocument;
using ScanArea = Norvirex.AppDevKit.Scan.ScanArea;
using Duplex = Norvirex.AppDevKit.Common.Duplex;
using RectSize = Norvirex.AppDevKit.Common.RectSize;
using DocumentSize = Norvirex.AppDevKit.Common.DocumentSize;
using Google.ProtocolBuffers;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.BaseFunc;
using System.Collections.Generic;
using Elravo.Common.Error;

namespace Elravo.ADK.Windows.Connector
{
    public class ElravoScanCapabilityToADKScanCapabilities : ElravoToADKCommon
    {
		/// <summary>
		/// Set once by the constructor and may be null, in which case GetScanCapabilities returns
		/// null instead of an object.
		/// </summary>
		private ScanCapability _scanCapability;

        public ElravoScanCapabilityToADKScanCapabilities(ScanCapability scanCapability)
        {
            _scanCapability = scanCapability;
        }

        /// <summary>
        /// Each call builds a new result from CreateADKScanCapabilities and then replaces every
        /// property assigned below with a value converted from the message. Those converted values
        /// win over whatever the restored blob held, and properties not assigned here keep their
        /// restored values.
        /// </summary>
        public ScanCapabilities GetScanCapabilities()
        {
			ScanCapabilities adkCapabilities = null;
			
			if (_scanCapability != null)
			{
				adkCapabilities = CreateADKScanCapabilities(_scanCapability);

				// Converting and Overwriting AdvancedFunctions
				List<AdvancedFunction> advancedFunctions = new List<AdvancedFunction>();
                // Advanced functions come first and image-quality functions are appended after
                // them. Only the first overload removes duplicates within its own list, so an
                // entry that appears in both lists shows up twice.
                advancedFunctions.AddRange(GetAdvancedFunctions(_scanCapability.AdvancedFunctionsList));
				advancedFunctions.AddRange(GetAdvancedFunctions(_scanCapability.ImageQualityFunctionsList));

				adkCapabilities.AdvancedFunctions = advancedFunctions;

				// Converting and Overwriting AvailableCheckDocumentPaperSources
				adkCapabilities.AvailableCheckDocumentPaperSources = GetAvailableCheckDocumentPaperSources(_scanCapability.AvailableCheckDocumentPaperSourcesList);

				// Converting and Overwriting Colors
				adkCapabilities.Colors = GetScanColors(_scanCapability.ScanColorTypesList);

				// Converting and Overwriting DataTransferModes
				adkCapabilities.DataTransferModes = GetDataTransferModes(_scanCapability.DataTransferModesList);

				// Converting and Overwriting DocumentSizes
				adkCapabilities.DocumentSizes = new Dictionary<Norvirex.AppDevKit.Scan.ScanPaperSource, List<DocumentSize>>();

				// A paper source gets a dictionary key only when it has at least one size, so an
				// absent key, not an empty list, means no sizes. For example, an empty ADF list
				// leaves only the Flatbed and Auto keys.
				List<DocumentSize> documentSizesFB = GetDocumentSizes(_scanCapability.AvailableDocumentSizesFBList);
				if (documentSizesFB.Count > 0)
				{
					adkCapabilities.DocumentSizes.Add(Norvirex.AppDevKit.Scan.ScanPaperSource.Flatbed, documentSizesFB);
				}
				List<DocumentSize> documentSizesADF = GetDocumentSizes(_scanCapability.AvailableDocumentSizesADFList);
				if (documentSizesADF.Count > 0)
				{
					adkCapabilities.DocumentSizes.Add(Norvirex.AppDevKit.Scan.ScanPaperSource.AutoFeeder, documentSizesADF);
				}
				List<DocumentSize> documentSizesAuto = GetDocumentSizes(_scanCapability.AvailableDocumentSizesAutoList);
				if (documentSizesAuto.Count > 0)
				{
					adkCapabilities.DocumentSizes.Add(Norvirex.AppDevKit.Scan.ScanPaperSource.Auto, documentSizesAuto);
				}

				// Converting and Overwriting DuplexSupport
				adkCapabilities.DuplexSupport = _scanCapability.DuplexSupport;

				// Converting and Overwriting MaxCustomDocumentSize
                adkCapabilities.MaxCustomDocumentSize = GetRectSize(_scanCapability.HasMaxCustomDocumentSize ? _scanCapability.MaxCustomDocumentSize : null);

				// Converting and Overwriting OpticalResolition
				adkCapabilities.OpticalResolution = GetResolution(_scanCapability.HasOpticalResolution ? _scanCapability.OpticalResolution : null);

				// Converting and Overwriting Resolutions
				adkCapabilities.Resolutions = GetResolutions(_scanCapability.ResolutionsList);

				// Converting and Overwriting SaveFileTypes
				adkCapabilities.SaveFileTypes = GetFileTypes(_scanCapability.SaveFileTypesList);

				// Converting and Overwriting ScanPagesSpecifySupport
				adkCapabilities.ScanPagesSpecifySupport = _scanCapability.ScanPagesSpecifySupport;
			}

            // Null only when the constructor was given null; otherwise always a fully assigned
            // object.
            return adkCapabilities;
        }

		
		/// <summary>
		/// Uses the base64 serialized data when the message has it and otherwise returns an empty
		/// ScanCapabilities, so the caller always gets a non-null object to overwrite.
		/// Convert.FromBase64String throws FormatException on a malformed string, and that
		/// exception propagates out of GetScanCapabilities.
		/// </summary>
		private static ScanCapabilities CreateADKScanCapabilities(ScanCapability scanCapability)
        {
            ScanCapabilities capabilities;

            if (scanCapability.HasSerializableData)
            {
                string base64Str = scanCapability.SerializableData;
                byte[] bytes = Convert.FromBase64String(base64Str);
                // The stream is disposed as soon as RestoreCapabilities returns, so all reading of
                // the bytes must happen inside that call.
                using (MemoryStream serializableDataStream = new MemoryStream(bytes))
                {
                    capabilities = ScanCapabilities.RestoreCapabilities(new SerializableObject(serializableDataStream));
                }
            }
            else
            {
                return new ScanCapabilities();
            }
            
            return capabilities;
        }

		/// <summary>
		/// Converts each advanced function and skips any result already in the list, comparing
		/// through List.Contains and therefore the converted type's Equals. A null sequence yields
		/// an empty list rather than null.
		/// </summary>
		private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<ScanAdvancedFunction> funcs)
		{
            List<AdvancedFunction> functions = new List<AdvancedFunction>();
            
			if (funcs != null)
            {
                foreach (ScanAdvancedFunction func in funcs)
                {
					AdvancedFunction newFunc = ScanAdvancedFunctionElementConverter.Convert(func);
                    
					// Contains is a linear scan, so the cost of this loop grows with the square of
					// the number of functions.
					if (!functions.Contains(newFunc))
                    {
						functions.Add(newFunc);
                    }
                }
            }

            return functions;
		}

		/// <summary>
		/// Unlike the overload above, this one keeps duplicates; C# picks between the two overloads
		/// by the element type of the sequence passed in.
		/// </summary>
		private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<ScanImageQualityFunction> funcs)
		{
            List<AdvancedFunction> functions = new List<AdvancedFunction>();
            
			if (funcs != null)
            {
                foreach (ScanImageQualityFunction func in funcs)
                {
					functions.Add(ScanImageQualityFunctionElementConverter.Convert(func));
                }
            }

			return functions;
		}

        /// <summary>
        /// Converts one to one and keeps the input order; a null sequence gives an empty list,
        /// which GetScanColors and GetDataTransferModes also do.
        /// </summary>
        private static List<Norvirex.AppDevKit.Scan.ScanPaperSource> GetAvailableCheckDocumentPaperSources(IEnumerable<Elravo.Common.Descriptor.Element.ScanPaperSource> papers)
        {
            List<Norvirex.AppDevKit.Scan.ScanPaperSource> paperSources = new List<Norvirex.AppDevKit.Scan.ScanPaperSource>();
            if (papers != null)
            {
                foreach (Elravo.Common.Descriptor.Element.ScanPaperSource paper in papers)
                {
                    paperSources.Add(ScanPaperSourceElementConverter.Convert(paper));
                }
            }
            return paperSources;
        }

        private static List<Norvirex.AppDevKit.Scan.ScanColor> GetScanColors(IEnumerable<ScanColorType> colors)
        {
            List<Norvirex.AppDevKit.Scan.ScanColor> scanColors = new List<Norvirex.AppDevKit.Scan.ScanColor>();
            if (colors != null)
            {
                foreach (ScanColorType color in colors)
                {
                    scanColors.Add(ScanColorTypeElementConverter.Convert(color));
                }
            }
            return scanColors;
        }
		
        private static List<DataTransferMode> GetDataTransferModes(IEnumerable<ScanDataTransferMode> modes)
        {
            List<DataTransferMode> dataTransferModes = new List<DataTransferMode>();
            if (modes != null)
            {
                foreach (ScanDataTransferMode mode in modes)
                {
                    dataTransferModes.Add(ScanDataTransferModeElementConverter.Convert(mode));
                }
            }
            return dataTransferModes;
        }
    }


    /// <summary>
    /// Adapts a ScanProviderParam into ADK ticket values; nothing is cached, and every getter reads
    /// the stored parameter again on each call.
    /// </summary>
    public class ScanFuncToScanADK
    {
        /// <summary>
        /// Never null after construction; the getters still dereference nested members such as
        /// ScanParam and ScanAdvancedSettings without any checks.
        /// </summary>
        private ScanProviderParam param;

        /// <summary>
        /// A null parameter throws ElravoCoreException with ERR_LOGIC, so no instance can exist
        /// with a null param.
        /// </summary>
        public ScanFuncToScanADK(ScanProviderParam scanParam)
        {
            if (scanParam != null)
            {
                param = scanParam;
            }
            else
            {
                // exception
                throw new ElravoCoreException("ScanFuncToScanADK is called with null", ElravoCoreErrorCode.ERR_LOGIC, "C:\\workspace\\r-a_w_Elravo17.1_develop\\Modules\\elravo-core\\ADK\\Elravo.ADK.Windows\\Connector\\ScanFuncToScanADK.cs", ".ctor", 21);
            }
        }

        /// <summary>
        /// Copies the horizontal and vertical dpi separately, so a 300 x 600 request stays 300 x
        /// 600.
        /// </summary>
        public Resolution GetResolution()
        {
            return new Resolution()
            {
                XDpi = this.param.ScanParam.Resolution.Xdpi,
                YDpi = this.param.ScanParam.Resolution.Ydpi
            };
        }

        public Norvirex.AppDevKit.Scan.ScanColor GetScanColor()
        {
            return ScanColorTypeElementConverter.Convert(this.param.ScanParam.ScanColorType);
        }

        public ScanDocument GetScanDocument()
        {
            RectSize customSize;
            // A zero in either dimension means no custom size; for example, 210 x 0 gives a null
            // CustomSize while SizeType is still converted.
            if ((this.param.ScanParam.ScanDocument.CustomSize.Width != 0) && (this.param.ScanParam.ScanDocument.CustomSize.Height != 0))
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
                SizeType = DocumentSizeElementConverter.Convert(this.param.ScanParam.ScanDocument.DocumentSize),
                CustomSize = customSize
            };
        }

        public ScanArea GetScanArea()
        {
            // A zero width or height returns null rather than a zero-sized area; for example,
            // width 0 with height 500 yields null.
            if ((this.param.ScanParam.ScanArea.Width == 0) || (this.param.ScanParam.ScanArea.Height == 0))
            {
                return null;
            }
            // The unit goes to the ScanArea constructor, and X, Y, Width and Height are copied
            // unscaled in that unit.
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

        public int GetScanPages()
        {
            return this.param.ScanParam.ScanPages;
        }

        public Norvirex.AppDevKit.Scan.ScanPaperSource GetScanPaperSource()
        {
            return ScanPaperSourceElementConverter.Convert(this.param.ScanParam.ScanPaperSource);
        }

        public ImageQualityOption GetImageQualityOption()
        {
            return new ImageQualityOption()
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
        }

        public AdvancedOption GetAdvancedOption()
        {
			// Edge cut and fill rectangles are scaled by 1 for UNIT_POINT and by 100 otherwise,
			// truncated to int, and tagged Point or Percent. For example, Left 0.25 in a non-point
			// unit becomes 25 Percent, while 12.7 points becomes 12. Smoothing maps only
			// SMOOTHING_ENHANCE to Enhance and every other value to Shoft. Completion2in1 reads
			// PlasticCard2In1Method when PlasticCardFlag is set and Scan2In1Method otherwise.
			return new AdvancedOption()
			{
				AutoSize = this.param.ScanParam.ScanAdvancedSettings.AutoSizeDetection,
				AutoDeskew = this.param.ScanParam.ScanAdvancedSettings.AutoDeskew,
				AutoDiscardBlank = this.param.ScanParam.ScanAdvancedSettings.AutoDiscardBlank,
				AutoDiscardBlankLevel = this.param.ScanParam.ScanAdvancedSettings.AutoDiscardBlankLevel,
				DropOutColor = ScanDropColorElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.ScanDropColor),
				AutoRotate = this.param.ScanParam.ScanAdvancedSettings.AutoRotate,
				AutoRotateId = this.param.ScanParam.ScanAdvancedSettings.AutoRotateLanguageId,
				Smoothing = new AdvancedOption.SmoothingSetting()
				{
					execute = this.param.ScanParam.ScanAdvancedSettings.SmoothingFlag,
					level = this.param.ScanParam.ScanAdvancedSettings.SmoothingLevel,
					type = this.param.ScanParam.ScanAdvancedSettings.SmoothingType == ScanAdvancedOption.Types.SmoothingType.SMOOTHING_ENHANCE ? ScanSmoothingType.Enhance : ScanSmoothingType.Shoft
				},
				DeviceBackGroundRemoval = new AdvancedOption.ExecuteAndLevel()
				{
					execute = this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalFlag,
					level = this.param.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalLevel
				},
				ThickText = new AdvancedOption.ExecuteAndLevel()
				{
					execute = this.param.ScanParam.ScanAdvancedSettings.ThickTextFlag,
					level = this.param.ScanParam.ScanAdvancedSettings.ThickTextLevel
				},
				DetectPageEnd = this.param.ScanParam.ScanAdvancedSettings.DetectPageEnd,
				Degree = RotateDegreeElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.RotageDegree),
				DotTextCombine = this.param.ScanParam.ScanAdvancedSettings.DotTextCombine,
				EdgeEnhance = new AdvancedOption.ExecuteAndLevel()
				{
					execute = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceFlag,
					level = this.param.ScanParam.ScanAdvancedSettings.EdgeEnhanceLevel
				},
				ReduceNoise = new AdvancedOption.ExecuteAndLevel()
				{
					execute = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseFlag,
					level = this.param.ScanParam.ScanAdvancedSettings.ReduceNoiseLevel
				},
				EdgeCut = new AdvancedOption.EdgeAdjustmentSetting()
				{
					execute = this.param.ScanParam.ScanAdvancedSettings.EdgeCutFlag,
					edge = new ScanEdge()
					{
						left = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Left * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						top = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Top * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						right = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Right * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						bottom = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Bottom * (this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						unit = this.param.ScanParam.ScanAdvancedSettings.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? MeasurementUnit.Point : MeasurementUnit.Percent
					}
				},
				EdgeFill = new AdvancedOption.EdgeFillSetting()
				{
					execute = this.param.ScanParam.ScanAdvancedSettings.EdgeFillFlag,
					edge = new ScanEdge()
					{
						left = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Left * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						top = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Top * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						right = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Right * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						bottom = (int)(this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Bottom * (this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? 1.0f : 100.0f)),
						unit = this.param.ScanParam.ScanAdvancedSettings.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.UNIT_POINT ? MeasurementUnit.Point : MeasurementUnit.Percent
					},
					color = ((Func<ScanAdvancedOption.Types.FillColor, ScanFillColor>)(color =>
					{
						// The inline lambda is invoked immediately with EdgeFillColor; white and
						// black map directly.
						switch (color)
						{
							case ScanAdvancedOption.Types.FillColor.FILLCOLOR_WHITE: return ScanFillColor.White;
							case ScanAdvancedOption.Types.FillColor.FILLCOLOR_BLACK: return ScanFillColor.Black;
						}
						// Any other FillColor value maps to NoColor.
						return ScanFillColor.NoColor;
					}))(this.param.ScanParam.ScanAdvancedSettings.EdgeFillColor)
				},
				Completion2in1 = this.param.ScanParam.ScanAdvancedSettings.PlasticCardFlag ?
					Scan2in1MethodElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.PlasticCard2In1Method) : Scan2in1MethodElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.Scan2In1Method),
				Completion1To2 = this.param.ScanParam.ScanAdvancedSettings.Completion1To2,
				CopyColorScan = this.param.ScanParam.ScanAdvancedSettings.CopyColorScan,
				LabelCopyColorScan = this.param.ScanParam.ScanAdvancedSettings.LabelCopyColorScan,
				DoubleFeedDetection = ScanDoubleFeedDetectionElementConverter.Convert(this.param.ScanParam.ScanAdvancedSettings.ScanDoubleFeedDetection)
			};
        }

        /// <summary>
        /// Read from the parameter itself, not from ScanParam like the other settings.
        /// </summary>
        public DataTransferMode GetDataTransferMode()
        {
            return ScanDataTransferModeElementConverter.Convert(this.param.ScanDataTransferMode);
        }

        /// <summary>
        /// The DirectoryInfo constructor throws ArgumentNullException for a null SaveFolder, and it
        /// does not check or create the folder.
        /// </summary>
        public FileTransfer GetFileTransfer()
        {
            return new FileTransfer()
            {
                SaveMethod = ScanMultiplePagesSaveElementConverter.Convert(this.param.FileTransferSetting.SaveMethod),
				TransferFileType = FileTypeElementConverter.Convert(this.param.FileTransferSetting.TransferFileType),
				SaveFolder = new DirectoryInfo(this.param.FileTransferSetting.SaveFolder),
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
        /// The object initializer calls the getters in the order listed, so an exception from any
        /// one of them, such as a null SaveFolder, aborts the whole ticket. UseMetadata is filled
        /// from the barcode flag.
        /// </summary>
        public ScanTicketEx GetScanTicketEx()
        {
			return new ScanTicketEx(new ScanTicket(new DirectoryInfo(param.CacheDir))
			{
				
				ScanResolution = GetResolution(),
                ColorType = GetScanColor(),
				DocumentSize = GetScanDocument(),
				Area = GetScanArea(),
				ScanDuplex = GetDuplex(),
				ScanPages = GetScanPages(),
				PaperSource = GetScanPaperSource(),
				ImageQualitySetting = GetImageQualityOption(),
				AdvancedSetting = GetAdvancedOption(),
				TransferMode = GetDataTransferMode(),
				FileTransferSetting = GetFileTransfer(),
				IsPushScan = GetPushScanRequest(),
                UseMetadata = GetUseBarcode(),
                ScannedCount = GetScannedCount()
            });
        }

        /// <summary>
        /// Passes the parameter's count through unchanged.
        /// </summary>
        private int GetScannedCount()
        {
            return this.param.ScannedCount;
        }

        private bool GetUseBarcode()
        {
            return this.param.ShouldUseBarcode;
        }
    }
}
