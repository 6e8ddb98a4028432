/*
 * Turns a scan ticket from the Norvirex.AppDevKit scan API into the ScanProviderParam descriptor
 * by filling one builder per nested message and then building it. GetElravoScanProviderParam is
 * the only public entry point. It calls GetElravoScanParam, which calls the static helpers for
 * document size, advanced options, scan area, resolution and image quality, and it adds a file
 * transfer setting when the ticket has one. Nested parts that are null on the ticket are skipped,
 * so the matching fields stay unset in the result instead of getting values. Most enumerations go
 * through the separate ElementConverter classes, and a few are mapped inline here.
 */
namespace Elravo.ADK.Connector
{
	using System;
	using _Document = Norvirex.AppDevKit.Scan.ScanDocument;
	using _ScanDocument = Elravo.Common.Descriptor.Element.ScanDocument;
	using _ScanFileTransferSetting = Elravo.Common.Descriptor.Element.ScanFileTransferSetting;
	using _ScanProviderParam = Elravo.Common.Descriptor.BaseFunc.ScanProviderParam;
	using _RectSize = Elravo.Common.Descriptor.Element.RectSize;
	using _EdgeRectSize = Elravo.Common.Descriptor.Element.EdgeRectSize;
	using _Resolution = Elravo.Common.Descriptor.Element.Resolution;
	using _ScanArea = Elravo.Common.Descriptor.Element.ScanArea;
	using _ScanAdvancedOption = Elravo.Common.Descriptor.Element.ScanAdvancedOption;
	using _ScanImageQualityOption = Elravo.Common.Descriptor.Element.ScanImageQualityOption;
	using _ScanParam = Elravo.Common.Descriptor.BaseFunc.ScanParam;
	using _FileTransfer = Norvirex.AppDevKit.Scan.FileTransfer;
	using _ScanTicket = Norvirex.AppDevKit.Scan.ScanTicket;

	/// <summary>
	/// Builds the protocol-buffer ScanProviderParam from a kit scan ticket. The ticket is read only
	/// when GetElravoScanProviderParam runs, so changes made to it before then are carried over.
	/// </summary>
	public class ADKScanTicketToElravoScanProviderParam
	{
		private _ScanTicket _scanTicket;

		public ADKScanTicketToElravoScanProviderParam(_ScanTicket scanTicket)
		{
			// The ticket is stored as given with no check. A null ticket is accepted here and only
			// fails later, when GetElravoScanProviderParam reads its members.
			this._scanTicket = scanTicket;
		}

		public _ScanProviderParam GetElravoScanProviderParam()
		{
			// Each call starts a fresh builder and reads the ticket again, so repeated calls give
			// independent results that reflect the ticket's state at that moment.
			_ScanProviderParam.Builder builder = _ScanProviderParam.CreateBuilder();

			// cache dir はRodemでは使用しないので空を渡す
			builder.SetCacheDir(string.Empty);
			builder.SetScanParam(GetElravoScanParam(_scanTicket));
			// The transfer mode is always set, unlike the file transfer setting below, which is
			// only added when the ticket carries one.
			builder.SetScanDataTransferMode(ScanDataTransferModeElementConverter.Convert(_scanTicket.TransferMode));

			if (_scanTicket.FileTransferSetting != null)
			{
				builder.SetFileTransferSetting(GetElravoScanFileTransferSetting(_scanTicket.FileTransferSetting));
			}

			return builder.Build();
		}

		/// <summary>
		/// Copies the save rules field by field. Only the folder's FullName string is sent, so
		/// SaveFolder must be non-null when a file transfer setting is present.
		/// </summary>
		private static _ScanFileTransferSetting GetElravoScanFileTransferSetting(_FileTransfer setting)
		{
			_ScanFileTransferSetting.Builder builder = _ScanFileTransferSetting.CreateBuilder();

			builder.SetBaseFileName(setting.BaseFileName);
			builder.SetNameDuplicateRule(NameDuplicateRuleElementConverter.Convert(setting.DuplicateRule));
			builder.SetNameRule(ScanFileNameRuleElementConverter.Convert(setting.NameRule));
			builder.SetSaveFolder(setting.SaveFolder.FullName);
			builder.SetSaveMethod(ScanMultiplePagesSaveElementConverter.Convert(setting.SaveMethod));
			builder.SetTransferFileType(FileTypeElementConverter.Convert(setting.TransferFileType));

			return builder.Build();
		}


		/// <summary>
		/// Push scan, duplex, color type, page count and paper source are always written. Document
		/// size, advanced settings, area, resolution and image quality are each written only when
		/// the ticket's object is non-null.
		/// </summary>
		private static _ScanParam GetElravoScanParam(_ScanTicket scanTicket)
		{
			_ScanParam.Builder builder = _ScanParam.CreateBuilder();

			builder.SetIsPushScan(scanTicket.IsPushScan);
			builder.SetDuplex(DuplexElementConverter.Convert(scanTicket.ScanDuplex));
			builder.SetScanColorType(ScanColorTypeElementConverter.Convert(scanTicket.ColorType));

			if (scanTicket.DocumentSize != null)
			{
				builder.SetScanDocument(GetElravoScanDocument(scanTicket.DocumentSize));
			}
			if (scanTicket.AdvancedSetting != null)
			{
				builder.SetScanAdvancedSettings(GetElravoScanAdvancedOption(scanTicket.AdvancedSetting));
			}
			if (scanTicket.Area != null)
			{
				builder.SetScanArea(GetElravoScanArea(scanTicket.Area));
			}
			if (scanTicket.ScanResolution != null)
			{
				builder.SetResolution(GetElravoResolution(scanTicket.ScanResolution));
			}
			if (scanTicket.ImageQualitySetting != null)
			{
				builder.SetScanImageQualityOption(GetElravoScanImageQualityOption(scanTicket.ImageQualitySetting));
			}

			builder.SetScanPages(scanTicket.ScanPages);
			builder.SetScanPaperSource(ScanPaperSourceElementConverter.Convert(scanTicket.PaperSource));
			
			return builder.Build();
		}

		/// <summary>
		/// Copies the horizontal and vertical dpi unchanged, with no scaling or range check.
		/// </summary>
		private static _Resolution GetElravoResolution(Norvirex.AppDevKit.Common.Resolution res)
		{
			_Resolution.Builder builder = _Resolution.CreateBuilder();

			builder.SetXdpi(res.XDpi);
			builder.SetYdpi(res.YDpi);

			return builder.Build();
		}

		/// <summary>
		/// Every advanced option is copied, including the nested execute/level pairs for smoothing,
		/// background removal, thick text, edge enhance, moire filter and noise reduction. Because
		/// those pairs are read through member access, the nested objects must be present whenever
		/// AdvancedSetting is.
		/// </summary>
		private static _ScanAdvancedOption GetElravoScanAdvancedOption(_ScanTicket.AdvancedOption advancedOption)
		{
			_ScanAdvancedOption.Builder builder = _ScanAdvancedOption.CreateBuilder();

			builder.SetScanDoubleFeedDetection(ScanDoubleFeedDetectionElementConverter.Convert(advancedOption.DoubleFeedDetection));
			builder.SetAutoSizeDetection(advancedOption.AutoSize);
			builder.SetAutoDeskew(advancedOption.AutoDeskew);
			builder.SetAutoDiscardBlank(advancedOption.AutoDiscardBlank);
			builder.SetScanDropColor(ScanDropColorElementConverter.Convert(advancedOption.DropOutColor));
			builder.SetAutoRotate(advancedOption.AutoRotate);
			builder.SetAutoRotateLanguageId(advancedOption.AutoRotateId);
			builder.SetDetectPageEnd(advancedOption.DetectPageEnd);
			builder.SetRotageDegree(RotateDegreeElementConverter.Convert(advancedOption.Degree));

			// Smoothing is the one pair that also carries a type, which is converted along with
			// its flag and level.
			builder.SetSmoothingFlag(advancedOption.Smoothing.execute);
			builder.SetSmoothingLevel(advancedOption.Smoothing.level);
			builder.SetSmoothingType(SmoothingTypeElementConverter.Convert(advancedOption.Smoothing.type));

			builder.SetDeviceBackGroundRemovalFlag(advancedOption.DeviceBackGroundRemoval.execute);
			builder.SetDeviceBackGroundRemovalLevel(advancedOption.DeviceBackGroundRemoval.level);

			builder.SetThickTextFlag(advancedOption.ThickText.execute);
			builder.SetThickTextLevel(advancedOption.ThickText.level);

			builder.SetDotTextCombine(advancedOption.DotTextCombine);

			builder.SetEdgeEnhanceFlag(advancedOption.EdgeEnhance.execute);
			builder.SetEdgeEnhanceLevel(advancedOption.EdgeEnhance.level);

			// MoireRemoval is a plain flag with no level, separate from the MoireFilter flag and
			// level pair that follows.
			builder.SetMoireRemovalFlag(advancedOption.MoireRemoval);

			builder.SetMoireFilterFlag(advancedOption.MoireFilter.execute);
			builder.SetMoireFilterLevel(advancedOption.MoireFilter.level);

			builder.SetReduceNoiseFlag(advancedOption.ReduceNoise.execute);
			builder.SetReduceNoiseLevel(advancedOption.ReduceNoise.level);

			builder.SetEdgeCutFlag(advancedOption.EdgeCut.execute);
			// The edge cut margins go into an EdgeRectSize as four separate sides through
			// GetEdgeElravoRectSize, not into a width and height rectangle.
			builder.SetEdgeCutRect(GetEdgeElravoRectSize(advancedOption.EdgeCut.edge.left, advancedOption.EdgeCut.edge.top, advancedOption.EdgeCut.edge.right, advancedOption.EdgeCut.edge.bottom, advancedOption.EdgeCut.edge.unit));

			builder.SetEdgeFillFlag(advancedOption.EdgeFill.execute);
			builder.SetEdgeFillRect(GetEdgeElravoRectSize(advancedOption.EdgeFill.edge.left, advancedOption.EdgeFill.edge.top, advancedOption.EdgeFill.edge.right, advancedOption.EdgeFill.edge.bottom, advancedOption.EdgeFill.edge.unit));
			// MAGENTA and any color not listed both map to UNKNOWN. Only BLACK and WHITE have
			// their own fill colors.
			switch (advancedOption.EdgeFill.color)
			{
				default:
				case Norvirex.AppDevKit.Scan.ScanFillColor.MAGENTA:
					builder.SetEdgeFillColor(_ScanAdvancedOption.Types.FillColor.UNKNOWN);
					break;

				case Norvirex.AppDevKit.Scan.ScanFillColor.BLACK:
					builder.SetEdgeFillColor(_ScanAdvancedOption.Types.FillColor.FILLBLACK);
					break;

				case Norvirex.AppDevKit.Scan.ScanFillColor.WHITE:
					builder.SetEdgeFillColor(_ScanAdvancedOption.Types.FillColor.FILLWHITE);
					break;
			}

			builder.SetCompletion1To2(advancedOption.Completion1To2);
			// The method value comes from the same boolean as the flag above: true gives 1 and
			// false gives 0.
			builder.SetScan1To2Method((Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan1to2Method)(advancedOption.Completion1To2 ? 1 : 0)); // ADK Descriptorは、0 表面, 1 裏面なのでADKと同じにする
			builder.SetScan2In1Method(Scan2in1MethodElementConverter.Convert(advancedOption.Completion2in1));

			builder.SetCopyColorScan(advancedOption.CopyColorScan);
			// The ticket's CarrierSheetMode feeds the descriptor's AdfCarrieSheet field.
			builder.SetAdfCarrieSheet(advancedOption.CarrierSheetMode);

			builder.SetPlasticCardFlag(advancedOption.PlasticCardMode.execute);
			builder.SetPlasticCardInvertBack(advancedOption.PlasticCardMode.invertBack);

			return builder.Build();
		}

		/// <summary>
		/// Position, size and unit are copied as given. The unit is converted, but the numbers are
		/// not.
		/// </summary>
		private static _ScanArea GetElravoScanArea(Norvirex.AppDevKit.Scan.ScanArea scanArea)
		{
			_ScanArea.Builder builder = _ScanArea.CreateBuilder();

			builder.SetX(scanArea.X);
			builder.SetY(scanArea.Y);
			builder.SetWidth(scanArea.Width);
			builder.SetHeight(scanArea.Height);
			builder.SetScanUnit(ScanUnitElementConverter.Convert(scanArea.Unit));

			return builder.Build();
		}

		/// <summary>
		/// The size type is always set. A custom size is added only when the ticket supplies one.
		/// </summary>
		private static _ScanDocument GetElravoScanDocument(_Document scanDocument)
		{
			_ScanDocument.Builder builder = _ScanDocument.CreateBuilder();

			builder.SetDocumentSize(DocumentSizeElementConverter.Convert(scanDocument.SizeType));
			if (scanDocument.CustomSize != null)
			{
				builder.SetCustomSize(GetElravoRectSize(scanDocument.CustomSize));
			}

			return builder.Build();
		}

		/// <summary>
		/// Width, height and unit come from the kit rectangle. Both offsets are forced to zero, so
		/// the custom size is always anchored at the origin.
		/// </summary>
		private static _RectSize GetElravoRectSize(Norvirex.AppDevKit.Common.RectSize rectSize)
		{
			_RectSize.Builder builder = _RectSize.CreateBuilder();

			builder.SetWidth(rectSize.Width);
			builder.SetHeight(rectSize.Height);
			builder.SetUnit(UnitElementConverter.Convert(rectSize.Unit));

			// ADKには Rodemのようなoffsetの指定は無い
			builder.SetHorizontalOffset(0);
			builder.SetVerticalOffset(0);
			return builder.Build();
		}


		/// <summary>
		/// Builds a rectangle from its side coordinates. For example, left 10, top 20, right 110
		/// and bottom 70 give width 100 and height 50, with offsets 10 and 20. Math.Abs keeps the
		/// size positive even if the sides are given in reverse order.
		/// </summary>
		private static _RectSize GetElravoRectSize(int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit)
		{
			_RectSize.Builder builder = _RectSize.CreateBuilder();

			builder.SetWidth(Math.Abs(right - left));
			builder.SetHeight(Math.Abs(top - bottom));
			builder.SetUnit(UnitElementConverter.Convert(unit));
			builder.SetHorizontalOffset(left);
			builder.SetVerticalOffset(top);
			return builder.Build();
		}
		/// <summary>
		/// The four margins are copied unchanged into an EdgeRectSize.
		/// </summary>
		private static _EdgeRectSize GetEdgeElravoRectSize(int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit)
		{
			_EdgeRectSize.Builder builder=_EdgeRectSize.CreateBuilder();
			builder.SetLeft(left).SetRight(right).SetTop(top).SetBottom(bottom);
			// INCHES stays inches. Every other kit unit becomes MM, so any further units collapse
			// to millimetres.
			builder.SetUnit(unit==Norvirex.AppDevKit.Common.MeasurementUnit.INCHES?_EdgeRectSize.Types.Unit.INCHES:_EdgeRectSize.Types.Unit.MM);
			return builder.Build();
		}

		/// <summary>
		/// Each image quality value is copied one to one with no range check. The ticket's
		/// BWThreashold feeds BwThreshold.
		/// </summary>
		private static _ScanImageQualityOption GetElravoScanImageQualityOption(_ScanTicket.ImageQualityOption option)
		{
			_ScanImageQualityOption.Builder builder = _ScanImageQualityOption.CreateBuilder();

			builder.SetBrightness(option.Brightness);
			builder.SetContrast(option.Contrast);
			builder.SetAutoBrightness(option.AutoBrightness);
			builder.SetAutoColorTone(option.AutoColorTone);
			builder.SetBwThreshold(option.BWThreashold);
			builder.SetShadow(option.Shadow);
			builder.SetHighlight(option.Highlight);
			builder.SetGamma(option.Gamma);
			builder.SetAutoColorMonoColorDetectLevel(option.AutoColor_MonoColorDetectLevel);
			builder.SetAutoColorMonoGrayDetectLevel(option.AutoColor_MonoGrayDetectLevel);
			builder.SetColorProfile(option.ColorProfile);

			return builder.Build();
		}
	}
}
