/*
 * Turns a kit scan ticket into the application's scan provider descriptor by walking the ticket's
 * tree and filling one builder for each descriptor level. GetElravoScanProviderParam is the public
 * entry point. It calls GetElravoScanParam, which calls the private helpers for document size,
 * advanced options, area, resolution and image quality; each helper returns a finished
 * sub-descriptor. Enum-like values pass through separate converter classes, while edge rectangle
 * units and the edge fill colour are mapped inline with a fallback. Optional ticket parts such as
 * the file transfer block, document size or resolution are checked for null and skipped, so the
 * matching descriptor fields stay unset instead of getting a default.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
	/// <summary>
	/// Builds the application's ScanProviderParam from the kit's ScanTicket. The ticket is kept as
	/// given and is read again on every call to GetElravoScanProviderParam, so changes made to it in
	/// between show up in the next result.
	/// </summary>
	public class ADKScanTicketToElravoScanProviderParam
	{
		private Norvirex.AppDevKit.Scan.ScanTicket _scanTicket;

		/// <summary>
		/// Nothing is checked here: a null ticket fails only later, when GetElravoScanProviderParam
		/// dereferences it and throws a NullReferenceException.
		/// </summary>
		public ADKScanTicketToElravoScanProviderParam(Norvirex.AppDevKit.Scan.ScanTicket scanTicket)
		{
			_scanTicket = scanTicket;
		}

		public Elravo.Common.Descriptor.BaseFunc.ScanProviderParam GetElravoScanProviderParam()
		{
			Elravo.Common.Descriptor.BaseFunc.ScanProviderParam.Builder cln = Elravo.Common.Descriptor.BaseFunc.ScanProviderParam.CreateBuilder();

			// The cache directory is fixed to an empty string here and is never taken from the
			// ticket.
			cln.SetCacheDir(string.Empty);

			// Scan parameters and transfer mode are always set; the file transfer block is added
			// only when the ticket carries one.
			cln.SetScanParam(GetElravoScanParam(_scanTicket));
			cln.SetScanDataTransferMode(Elravo.ADK.Connector.ScanDataTransferModeElementConverter.Convert(_scanTicket.TransferMode));

			if (_scanTicket.FileTransferSetting != null)
			{
				cln.SetFileTransferSetting(GetElravoScanFileTransferSetting(_scanTicket.FileTransferSetting));
			}
			return cln.Build();
		}

		/// <summary>
		/// Copies file naming and saving settings one to one and sets every field. SaveFolder is
		/// dereferenced without a check, so a null folder throws a NullReferenceException.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.ScanFileTransferSetting GetElravoScanFileTransferSetting(Norvirex.AppDevKit.Scan.FileTransfer setting)
		{

			Elravo.Common.Descriptor.Element.ScanFileTransferSetting.Builder cln = Elravo.Common.Descriptor.Element.ScanFileTransferSetting.CreateBuilder();

			cln.SetBaseFileName(setting.BaseFileName);
			cln.SetNameDuplicateRule(Elravo.ADK.Connector.NameDuplicateRuleElementConverter.Convert(setting.DuplicateRule));
			cln.SetNameRule(Elravo.ADK.Connector.ScanFileNameRuleElementConverter.Convert(setting.NameRule));
			// Only the folder's FullName string goes into the descriptor, not the folder object
			// itself.
			cln.SetSaveFolder(setting.SaveFolder.FullName);
			cln.SetSaveMethod(Elravo.ADK.Connector.ScanMultiplePagesSaveElementConverter.Convert(setting.SaveMethod));
			cln.SetTransferFileType(Elravo.ADK.Connector.FileTypeElementConverter.Convert(setting.TransferFileType));
			return cln.Build();
		}

		/// <summary>
		/// Builds the core scan parameters. Scan type, duplex, colour type, page count and paper
		/// source are always set, while the five nested parts are set only when the ticket holds
		/// them.
		/// </summary>
		private static Elravo.Common.Descriptor.BaseFunc.ScanParam GetElravoScanParam(Norvirex.AppDevKit.Scan.ScanTicket scanTicket)
		{
			Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder cln = Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();

			cln.SetScanType(Elravo.ADK.Connector.ScanTypeConverter.Convert(scanTicket.ScanType));
			cln.SetDuplex(Elravo.ADK.Connector.DuplexElementConverter.Convert(scanTicket.ScanDuplex));
			cln.SetScanColorType(Elravo.ADK.Connector.ScanColorTypeElementConverter.Convert(scanTicket.ColorType));

			if (scanTicket.DocumentSize != null)
			{
				cln.SetScanDocument(GetElravoScanDocument(scanTicket.DocumentSize));
			}
			if (scanTicket.AdvancedSetting != null)
			{
				cln.SetScanAdvancedSettings(GetElravoScanAdvancedOption(scanTicket.AdvancedSetting));
			}
			if (scanTicket.Area != null)
			{
				cln.SetScanArea(GetElravoScanArea(scanTicket.Area));
			}
			if (scanTicket.ScanResolution != null)
			{
				cln.SetResolution(GetElravoResolution(scanTicket.ScanResolution));
			}
			if (scanTicket.ImageQualitySetting != null)
			{
				cln.SetScanImageQualityOption(GetElravoScanImageQualityOption(scanTicket.ImageQualitySetting));
			}
			// ScanPages is copied unchanged; no range is checked here.
			cln.SetScanPages(scanTicket.ScanPages);

			cln.SetScanPaperSource(Elravo.ADK.Connector.ScanPaperSourceElementConverter.Convert(scanTicket.PaperSource));
			return cln.Build();
		}

		/// <summary>
		/// X and Y are copied separately, so a non-square resolution such as 300 by 600 arrives
		/// exactly as given.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.Resolution GetElravoResolution(Norvirex.AppDevKit.Common.Resolution res)
		{
			Elravo.Common.Descriptor.Element.Resolution.Builder cln = Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();
			cln.SetXdpi(res.XDpi);
			cln.SetYdpi(res.YDpi);

			return cln.Build();
		}

		/// <summary>
		/// Flattens the kit's grouped options into flat flag and level pairs; for example
		/// Smoothing.execute and Smoothing.level become SmoothingFlag and SmoothingLevel. None of
		/// the groups is null-checked, so each group must be present on the option object.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.ScanAdvancedOption GetElravoScanAdvancedOption(Norvirex.AppDevKit.Scan.ScanTicket.AdvancedOption advancedOption)
		{
			Elravo.Common.Descriptor.Element.ScanAdvancedOption.Builder cln = Elravo.Common.Descriptor.Element.ScanAdvancedOption.CreateBuilder();

			cln.SetScanDoubleFeedDetection(Elravo.ADK.Connector.ScanDoubleFeedDetectionElementConverter.Convert(advancedOption.DoubleFeedDetection));
			cln.SetAutoSizeDetection(advancedOption.AutoSize);
			cln.SetAutoDeskew(advancedOption.AutoDeskew);
			cln.SetAutoDiscardBlank(advancedOption.AutoDiscardBlank);
			cln.SetScanDropColor(Elravo.ADK.Connector.ScanDropColorElementConverter.Convert(advancedOption.DropOutColor));
			cln.SetAutoRotate(advancedOption.AutoRotate);
			cln.SetAutoRotateLanguageId(advancedOption.AutoRotateId);
			cln.SetDetectPageEnd(advancedOption.DetectPageEnd);
			cln.SetRotageDegree(Elravo.ADK.Connector.RotateDegreeElementConverter.Convert(advancedOption.Degree));
			cln.SetSmoothingFlag(advancedOption.Smoothing.execute);
			cln.SetSmoothingLevel(advancedOption.Smoothing.level);
			cln.SetSmoothingType(Elravo.ADK.Connector.SmoothingTypeElementConverter.Convert(advancedOption.Smoothing.type));
			cln.SetDeviceBackGroundRemovalFlag(advancedOption.DeviceBackGroundRemoval.execute);
			cln.SetDeviceBackGroundRemovalLevel(advancedOption.DeviceBackGroundRemoval.level);
			cln.SetThickTextFlag(advancedOption.ThickText.execute);
			cln.SetThickTextLevel(advancedOption.ThickText.level);
			cln.SetDotTextCombine(advancedOption.DotTextCombine);
			cln.SetEdgeEnhanceFlag(advancedOption.EdgeEnhance.execute);
			cln.SetEdgeEnhanceLevel(advancedOption.EdgeEnhance.level);
			cln.SetMoireRemovalFlag(advancedOption.MoireRemoval);
			cln.SetMoireFilterFlag(advancedOption.MoireFilter.execute);
			cln.SetMoireFilterLevel(advancedOption.MoireFilter.level);
			cln.SetReduceNoiseFlag(advancedOption.ReduceNoise.execute);
			cln.SetReduceNoiseLevel(advancedOption.ReduceNoise.level);
			cln.SetEdgeCutFlag(advancedOption.EdgeCut.execute);
			// Edge cut and edge fill keep the four margins and a unit as given, instead of turning
			// them into a width and height rectangle.
			cln.SetEdgeCutRect(GetEdgeElravoRectSize(advancedOption.EdgeCut.edge.left, advancedOption.EdgeCut.edge.top, advancedOption.EdgeCut.edge.right, advancedOption.EdgeCut.edge.bottom, advancedOption.EdgeCut.edge.unit));
			cln.SetEdgeFillFlag(advancedOption.EdgeFill.execute);
			cln.SetEdgeFillRect(GetEdgeElravoRectSize(advancedOption.EdgeFill.edge.left, advancedOption.EdgeFill.edge.top, advancedOption.EdgeFill.edge.right, advancedOption.EdgeFill.edge.bottom, advancedOption.EdgeFill.edge.unit));
			// Only BLACK and WHITE have counterparts here; any other kit colour becomes NONE
			// rather than causing an error.
			switch (advancedOption.EdgeFill.color)
			{
				case Norvirex.AppDevKit.Scan.ScanFillColor.BLACK:
					cln.SetEdgeFillColor(Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.BLACK);
					break;
				case Norvirex.AppDevKit.Scan.ScanFillColor.WHITE:
					cln.SetEdgeFillColor(Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.WHITE);
					break;
				default:
					cln.SetEdgeFillColor(Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor.NONE);
					break;
			}
			cln.SetCompletion1To2(advancedOption.Completion1To2);
			// Completion1To2 is copied as a plain value, while the 2-in-1 method goes through its
			// own converter.
			cln.SetScan2In1Method(Elravo.ADK.Connector.Scan2in1MethodElementConverter.Convert(advancedOption.Completion2in1));
			cln.SetCopyColorScan(advancedOption.CopyColorScan);
			cln.SetAdfCarrieSheet(advancedOption.CarrierSheetMode);
			cln.SetPlasticCardFlag(advancedOption.PlasticCardMode.execute);
			cln.SetPlasticCardInvertBack(advancedOption.PlasticCardMode.invertBack);
			return cln.Build();
		}

		/// <summary>
		/// The area's origin and size are copied as given; only the unit is converted.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.ScanArea GetElravoScanArea(Norvirex.AppDevKit.Scan.ScanArea scanArea)
		{
			Elravo.Common.Descriptor.Element.ScanArea.Builder cln = Elravo.Common.Descriptor.Element.ScanArea.CreateBuilder();

			cln.SetX(scanArea.X);
			cln.SetY(scanArea.Y);
			cln.SetWidth(scanArea.Width);
			cln.SetHeight(scanArea.Height);
			cln.SetScanUnit(ScanUnitElementConverter.Convert(scanArea.Unit));
			return cln.Build();
		}

		/// <summary>
		/// The size type is always converted; a custom size is attached only when the ticket gives
		/// one.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.ScanDocument GetElravoScanDocument(Norvirex.AppDevKit.Scan.ScanDocument scanDocument)
		{
			Elravo.Common.Descriptor.Element.ScanDocument.Builder cln = Elravo.Common.Descriptor.Element.ScanDocument.CreateBuilder();

			cln.SetDocumentSize(DocumentSizeElementConverter.Convert(scanDocument.SizeType));

			if (scanDocument.CustomSize != null)
			{
				cln.SetCustomSize(GetElravoRectSize(scanDocument.CustomSize));
			}
			return cln.Build();
		}

		/// <summary>
		/// Custom document sizes carry no offset, so both offsets are fixed at zero; width, height
		/// and unit are copied.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.RectSize GetElravoRectSize(Norvirex.AppDevKit.Common.RectSize rectSize)
		{
			Elravo.Common.Descriptor.Element.RectSize.Builder cln = Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
			cln.SetWidth(rectSize.Width);
			cln.SetHeight(rectSize.Height);
			cln.SetUnit(UnitElementConverter.Convert(rectSize.Unit));
			cln.SetHorizontalOffset(0);
			cln.SetVerticalOffset(0);
			return cln.Build();
		}
		private static Elravo.Common.Descriptor.Element.RectSize GetElravoRectSize(int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit)
		{
			Elravo.Common.Descriptor.Element.RectSize.Builder cln = Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
			cln.SetWidth(System.Math.Abs(right - left));
			cln.SetHeight(System.Math.Abs(top - bottom));
			cln.SetUnit(UnitElementConverter.Convert(unit));
			cln.SetHorizontalOffset(left);
			cln.SetVerticalOffset(top);
			return cln.Build();
		}
		/// <summary>
		/// Builds a set of edge margins with the four values kept as given. A unit of INCH stays
		/// INCH, and any other unit is recorded as MM.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.EdgeRectSize GetEdgeElravoRectSize(int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit)
		{
			Elravo.Common.Descriptor.Element.EdgeRectSize.Builder cln = Elravo.Common.Descriptor.Element.EdgeRectSize.CreateBuilder();
			cln.SetLeft(left).SetRight(right).SetTop(top).SetBottom(bottom);
			switch (unit)
			{
				case Norvirex.AppDevKit.Common.MeasurementUnit.INCH:
					cln.SetUnit(Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit.INCH);
					break;
				default:
					cln.SetUnit(Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit.MM);
					break;
			}
			return cln.Build();
		}

		/// <summary>
		/// Image quality values are copied one to one, with no clamping or validation in this
		/// method.
		/// </summary>
		private static Elravo.Common.Descriptor.Element.ScanImageQualityOption GetElravoScanImageQualityOption(Norvirex.AppDevKit.Scan.ScanTicket.ImageQualityOption option)
		{
			Elravo.Common.Descriptor.Element.ScanImageQualityOption.Builder cln = Elravo.Common.Descriptor.Element.ScanImageQualityOption.CreateBuilder();
			cln.SetBrightness(option.Brightness);
			cln.SetContrast(option.Contrast);
			cln.SetAutoBrightness(option.AutoBrightness);
			cln.SetAutoColorTone(option.AutoColorTone);
			cln.SetBwThreshold(option.BWThreashold);
			cln.SetShadow(option.Shadow);
			cln.SetHighlight(option.Highlight);
			cln.SetGamma(option.Gamma);
			cln.SetAutoColorMonoColorDetectLevel(option.AutoColor_MonoColorDetectLevel);
			cln.SetAutoColorMonoGrayDetectLevel(option.AutoColor_MonoGrayDetectLevel);
			cln.SetColorProfile(option.ColorProfile);
			return cln.Build();
		}
	}
}
