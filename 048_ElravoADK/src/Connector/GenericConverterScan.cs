/*
 * Maps scan-related enums from the Elravo descriptor model onto the Norvirex SDK Scan and Common
 * enums and back. Each converter class owns a static readonly table filled once in its static
 * constructor. Both of its Convert overloads pass that table to GenericConverter.Convert: the
 * forward one with a descriptor value, the reverse one with an SDK value. Adding a pair to a table
 * therefore updates both directions. Most pairs join members of the same name, but a few tables
 * rename or merge values, as noted at those entries.
 */
using System;
using System.Collections.Generic;

using Elravo.Common.Descriptor.Element;

using BTScan = Norvirex.AppDevKit.Scan;
using BTCommon = Norvirex.AppDevKit.Common;

namespace Elravo.ADK.Connector
{
	internal class ScanDropColorElementConverter
	{
		/// <summary>
		/// The twelve drop colours, including DropColorNone and ColorNoise, each pair with the SDK
		/// member of the same name, and no SDK colour appears twice in this table.
		/// </summary>
		static readonly Dictionary<ScanAdvancedOption.Types.DropColor, BTScan.ScanDropColor> convertTable;

		static ScanDropColorElementConverter()
		{
			// Built with a collection initializer, which calls Add for each pair. A repeated
			// descriptor key would throw inside the static constructor, so the type would fail to
			// initialize and every Convert on this class would throw.
			convertTable = new Dictionary<ScanAdvancedOption.Types.DropColor, BTScan.ScanDropColor>()
			{
				{ ScanAdvancedOption.Types.DropColor.DropColorNone, BTScan.ScanDropColor.DropColorNone },
				{ ScanAdvancedOption.Types.DropColor.Black, BTScan.ScanDropColor.Black },
				{ ScanAdvancedOption.Types.DropColor.Yellow, BTScan.ScanDropColor.Yellow },
				{ ScanAdvancedOption.Types.DropColor.Red, BTScan.ScanDropColor.Red },
				{ ScanAdvancedOption.Types.DropColor.HighLightColor, BTScan.ScanDropColor.HighLightColor },
				{ ScanAdvancedOption.Types.DropColor.Blue, BTScan.ScanDropColor.Blue },
				{ ScanAdvancedOption.Types.DropColor.Green, BTScan.ScanDropColor.Green },
				{ ScanAdvancedOption.Types.DropColor.Purple, BTScan.ScanDropColor.Purple },
				{ ScanAdvancedOption.Types.DropColor.Cyan, BTScan.ScanDropColor.Cyan },
				{ ScanAdvancedOption.Types.DropColor.ColorNoise, BTScan.ScanDropColor.ColorNoise },
				{ ScanAdvancedOption.Types.DropColor.White, BTScan.ScanDropColor.White },
				{ ScanAdvancedOption.Types.DropColor.Orange, BTScan.ScanDropColor.Orange },
			};
		}

		public static BTScan.ScanDropColor Convert(ScanAdvancedOption.Types.DropColor dropColor)
		{
			return GenericConverter.Convert(convertTable, dropColor);
		}

		public static ScanAdvancedOption.Types.DropColor Convert(BTScan.ScanDropColor dropColor)
		{
			return GenericConverter.Convert(convertTable, dropColor);
		}
	}

	/// <summary>
	/// The rotation target lives in BTCommon rather than BTScan, so this table is tied to the SDK's
	/// shared namespace instead of the scan one.
	/// </summary>
	internal class RotateDegreeElementConverter
	{
		static readonly Dictionary<ScanAdvancedOption.Types.RotateDegree, BTCommon.RotateDegree> convertTable;

		static RotateDegreeElementConverter()
		{
			// Descriptor Undefined is paired with the SDK's RotateDegree_0, so forward conversion
			// of Undefined yields zero degrees. Undefined is also the only entry holding
			// RotateDegree_0, which makes it the descriptor value paired with zero degrees; the
			// other three angles match by name.
			convertTable = new Dictionary<ScanAdvancedOption.Types.RotateDegree, BTCommon.RotateDegree>()
			{
				{ ScanAdvancedOption.Types.RotateDegree.Undefined,  BTCommon.RotateDegree.RotateDegree_0 },
				{ ScanAdvancedOption.Types.RotateDegree.RotateDegree_90, BTCommon.RotateDegree.RotateDegree_90 },
				{ ScanAdvancedOption.Types.RotateDegree.RotateDegree_180, BTCommon.RotateDegree.RotateDegree_180 },
				{ ScanAdvancedOption.Types.RotateDegree.RotateDegree_270,  BTCommon.RotateDegree.RotateDegree_270 },
			};
		}

		public static BTCommon.RotateDegree Convert(ScanAdvancedOption.Types.RotateDegree degree)
		{
			return GenericConverter.Convert(convertTable, degree);
		}

		public static ScanAdvancedOption.Types.RotateDegree Convert(BTCommon.RotateDegree degree)
		{
			return GenericConverter.Convert(convertTable, degree);
		}
	}

	internal class ScanDataTransferModeElementConverter
	{
		static readonly Dictionary<ScanDataTransferMode, BTScan.DataTransferMode> convertTable;

		static ScanDataTransferModeElementConverter()
		{
			// Undefined is listed as a pair of its own on both sides, so an unset transfer mode
			// has an Undefined counterpart instead of sharing one of the three feeding modes.
			convertTable = new Dictionary<ScanDataTransferMode, BTScan.DataTransferMode>()
			{
				{ ScanDataTransferMode.Undefined, BTScan.DataTransferMode.Undefined },
				{ ScanDataTransferMode.DocumentProcessorMode, BTScan.DataTransferMode.DocumentProcessorMode },
				{ ScanDataTransferMode.FlatbedMode, BTScan.DataTransferMode.FlatbedMode },
				{ ScanDataTransferMode.PostcardMode, BTScan.DataTransferMode.PostcardMode }
			};
		}

		public static BTScan.DataTransferMode Convert(ScanDataTransferMode mode)
		{
			return GenericConverter.Convert(convertTable, mode);
		}

		public static ScanDataTransferMode Convert(BTScan.DataTransferMode mode)
		{
			return GenericConverter.Convert(convertTable, mode);
		}
	}

	internal class NameDuplicateRuleElementConverter
	{
		static readonly Dictionary<ScanFileTransferSetting.Types.NameDuplicateRule, BTScan.FileTransfer.NameDuplicateRule> convertTable;

		static NameDuplicateRuleElementConverter()
		{
			// Undefined is listed last, but Dictionary lookup does not depend on entry order, so
			// its position carries no meaning.
			convertTable = new Dictionary<ScanFileTransferSetting.Types.NameDuplicateRule, BTScan.FileTransfer.NameDuplicateRule>()
			{
				{ ScanFileTransferSetting.Types.NameDuplicateRule.Cancel, BTScan.FileTransfer.NameDuplicateRule.Cancel },
				{ ScanFileTransferSetting.Types.NameDuplicateRule.Overwrite, BTScan.FileTransfer.NameDuplicateRule.Overwrite },
				{ ScanFileTransferSetting.Types.NameDuplicateRule.Rename, BTScan.FileTransfer.NameDuplicateRule.Rename },
				{ ScanFileTransferSetting.Types.NameDuplicateRule.Undefined , BTScan.FileTransfer.NameDuplicateRule.Undefined },
			};
		}

		public static BTScan.FileTransfer.NameDuplicateRule Convert(ScanFileTransferSetting.Types.NameDuplicateRule rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}

		public static ScanFileTransferSetting.Types.NameDuplicateRule Convert(BTScan.FileTransfer.NameDuplicateRule rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}
	}

	internal class ScanFileNameRuleElementConverter
	{
		static readonly Dictionary<ScanFileTransferSetting.Types.ScanFileNameRule, BTScan.FileTransfer.FileNameRule> convertTable;

		static ScanFileNameRuleElementConverter()
		{
			// Five naming rules with no Undefined entry, unlike the neighbouring tables, so only
			// these five descriptor values have an SDK counterpart here.
			convertTable = new Dictionary<ScanFileTransferSetting.Types.ScanFileNameRule, BTScan.FileTransfer.FileNameRule>()
			{
				{ ScanFileTransferSetting.Types.ScanFileNameRule.Autonumber, BTScan.FileTransfer.FileNameRule.Autonumber },
				{ ScanFileTransferSetting.Types.ScanFileNameRule.Datetime, BTScan.FileTransfer.FileNameRule.Datetime },
				{ ScanFileTransferSetting.Types.ScanFileNameRule.FromFilter , BTScan.FileTransfer.FileNameRule.FromFilter },
				{ ScanFileTransferSetting.Types.ScanFileNameRule.Password , BTScan.FileTransfer.FileNameRule.Password },
				{ ScanFileTransferSetting.Types.ScanFileNameRule.SystemName, BTScan.FileTransfer.FileNameRule.SystemName }
			};
		}

		public static BTScan.FileTransfer.FileNameRule Convert(ScanFileTransferSetting.Types.ScanFileNameRule rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}

		public static ScanFileTransferSetting.Types.ScanFileNameRule Convert(BTScan.FileTransfer.FileNameRule rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}
	}

	internal class ScanMultiplePagesSaveElementConverter
	{
		static readonly Dictionary<ScanFileTransferSetting.Types.ScanMultiplePagesSave, BTScan.FileTransfer.MultiplePagesSave> convertTable;

		static ScanMultiplePagesSaveElementConverter()
		{
			// This table carries only the save mode; no page count for CombineXPages passes
			// through it.
			convertTable = new Dictionary<ScanFileTransferSetting.Types.ScanMultiplePagesSave, BTScan.FileTransfer.MultiplePagesSave>()
			{
				{ ScanFileTransferSetting.Types.ScanMultiplePagesSave.CombineAllPages, BTScan.FileTransfer.MultiplePagesSave.CombineAllPages },
				{ ScanFileTransferSetting.Types.ScanMultiplePagesSave.CombineXPages, BTScan.FileTransfer.MultiplePagesSave.CombineXPages },
				{ ScanFileTransferSetting.Types.ScanMultiplePagesSave.Individually, BTScan.FileTransfer.MultiplePagesSave.Individually }
			};
		}

		public static BTScan.FileTransfer.MultiplePagesSave Convert(ScanFileTransferSetting.Types.ScanMultiplePagesSave pagesSave)
		{
			return GenericConverter.Convert(convertTable, pagesSave);
		}

		public static ScanFileTransferSetting.Types.ScanMultiplePagesSave Convert(BTScan.FileTransfer.MultiplePagesSave pagesSave)
		{
			return GenericConverter.Convert(convertTable, pagesSave);
		}
	}

	internal class ScanAdvancedFunctionElementConverter
	{
		/// <summary>
		/// Keys are distinct descriptor members, so the forward direction is one-to-one even where
		/// values repeat.
		/// </summary>
		private static readonly Dictionary<ScanAdvancedFunction, BTScan.AdvancedFunction> convertTable;

		static ScanAdvancedFunctionElementConverter()
		{
			// CreateViewOnlyPdf and CreateViewOnlyPdfOld both map to
			// BTScan.AdvancedFunction.CreateViewOnlyPdf. Converting that SDK value back therefore
			// finds two matching entries, and which one comes back is decided by
			// GenericConverter.Convert. Auto is renamed to AutoSetting and Undefine to None.
			convertTable = new Dictionary<ScanAdvancedFunction, BTScan.AdvancedFunction>()
			{
				{ ScanAdvancedFunction.Auto, BTScan.AdvancedFunction.AutoSetting },
				{ ScanAdvancedFunction.CoverEdge, BTScan.AdvancedFunction.CoverEdge },
				{ ScanAdvancedFunction.CreateViewOnlyPdf, BTScan.AdvancedFunction.CreateViewOnlyPdf },
				{ ScanAdvancedFunction.CreateViewOnlyPdfOld, BTScan.AdvancedFunction.CreateViewOnlyPdf },
				{ ScanAdvancedFunction.ErasingFrame, BTScan.AdvancedFunction.ErasingFrame },
				{ ScanAdvancedFunction.HighCompressionPdf, BTScan.AdvancedFunction.HighCompressionPdf },
				{ ScanAdvancedFunction.ImageQualityAdjustment, BTScan.AdvancedFunction.ImageQualityAdjustment },
				{ ScanAdvancedFunction.LowerSigned, BTScan.AdvancedFunction.LowerSigned},
				{ ScanAdvancedFunction.StampingPage, BTScan.AdvancedFunction.StampingPage },
				{ ScanAdvancedFunction.BlankDetection, BTScan.AdvancedFunction.BlankDetection },
				{ ScanAdvancedFunction.SkewCorrection, BTScan.AdvancedFunction.SkewCorrection },
				{ ScanAdvancedFunction.OperationBeep , BTScan.AdvancedFunction.OperationBeep },
				{ ScanAdvancedFunction.CenterErasing, BTScan.AdvancedFunction.CenterErasing },
				{ ScanAdvancedFunction.ExtremCornerErasing, BTScan.AdvancedFunction.ExtremCornerErasing },
				{ ScanAdvancedFunction.ShadowErasing, BTScan.AdvancedFunction.ShadowErasing },
				{ ScanAdvancedFunction.Wrinkle, BTScan.AdvancedFunction.Wrinkle },
				{ ScanAdvancedFunction.DetectOrientation, BTScan.AdvancedFunction.DetectOrientation },
				{ ScanAdvancedFunction.DetectDocumentSize, BTScan.AdvancedFunction.DetectDocumentSize },
				{ ScanAdvancedFunction.DetectMixedSizeDocument, BTScan.AdvancedFunction.DetectMixedSizeDocument },
				{ ScanAdvancedFunction.ColorDocumentIntelligentDetection , BTScan.AdvancedFunction.ColorDocumentIntelligentDetection },
				{ ScanAdvancedFunction.SearchablePdf, BTScan.AdvancedFunction.SearchablePdf },
				{ ScanAdvancedFunction.Undefine , BTScan.AdvancedFunction.None },
			};

		}

		public static BTScan.AdvancedFunction Convert(ScanAdvancedFunction rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}

		/// <summary>
		/// The reverse overload receives an SDK AdvancedFunction. The AppliedImageQuality members
		/// belong to ScanImageQualityFunctionElementConverter's table and have no entry here.
		/// </summary>
		public static ScanAdvancedFunction Convert(BTScan.AdvancedFunction rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}
	}

	internal class ScanImageQualityFunctionElementConverter
	{
		/// <summary>
		/// Uses the same value type as ScanAdvancedFunctionElementConverter,
		/// BTScan.AdvancedFunction, but only its AppliedImageQuality members. The two tables
		/// therefore cover separate parts of one SDK enum, and the caller picks the converter by
		/// which descriptor enum it holds.
		/// </summary>
		private static readonly Dictionary<ScanImageQualityFunction, BTScan.AdvancedFunction> convertTable;
		
		static ScanImageQualityFunctionElementConverter()
		{
			// Each descriptor quality mode gains the AppliedImageQuality prefix on the SDK side;
			// for example, TextPhoto becomes AppliedImageQualityTextPhoto. None maps to
			// AppliedImageQualityNone, not to AdvancedFunction.None.
			convertTable = new Dictionary<ScanImageQualityFunction, BTScan.AdvancedFunction>()
			{
				{ ScanImageQualityFunction.Auto, BTScan.AdvancedFunction.AppliedImageQualityAuto },
				{ ScanImageQualityFunction.None, BTScan.AdvancedFunction.AppliedImageQualityNone },
				{ ScanImageQualityFunction.PhotoPrint, BTScan.AdvancedFunction.AppliedImageQualityPhotoPrint },
				{ ScanImageQualityFunction.TextPhoto, BTScan.AdvancedFunction.AppliedImageQualityTextPhoto },
				{ ScanImageQualityFunction.Dither, BTScan.AdvancedFunction.AppliedImageQualityDither },
				{ ScanImageQualityFunction.Threshold, BTScan.AdvancedFunction.AppliedImageQualityThreshold },
				{ ScanImageQualityFunction.Photo, BTScan.AdvancedFunction.AppliedImageQualityPhoto },
				{ ScanImageQualityFunction.DotDiffusionDither, BTScan.AdvancedFunction.AppliedImageQualityDotDiffusionDither },
				{ ScanImageQualityFunction.GrayDither, BTScan.AdvancedFunction.AppliedImageQualityGrayDither },
				{ ScanImageQualityFunction.Text, BTScan.AdvancedFunction.AppliedImageQualityText },
			};
		}

		public static BTScan.AdvancedFunction Convert(ScanImageQualityFunction rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}

		/// <summary>
		/// An SDK AdvancedFunction that is not an AppliedImageQuality member, such as CoverEdge,
		/// reaches GenericConverter.Convert with no matching entry in this table.
		/// </summary>
		public static ScanImageQualityFunction Convert(BTScan.AdvancedFunction rule)
		{
			return GenericConverter.Convert(convertTable, rule);
		}
	}
}
