/*
 * Translates between a Windows print queue's System.Printing capabilities and tickets and the
 * kit's own capability and ticket model. A converter is either built from a live queue or rebuilt
 * by RestoreConverter from extended data that CreateExtraData produces. In both cases the
 * converter holds the raw capabilities XML, its parsed custom form, the System.Printing
 * capabilities and the derived kit capabilities. The validation methods check kit jobs and tickets
 * against the derived kit capabilities. CreatePrintTicket maps kit values back onto the queue's
 * default ticket through the lookup tables and then has the queue merge in media size and type.
 * GetMediaSize asks the queue to validate a ticket for one media size and reads back its physical
 * size and imageable origin.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using System.Runtime.Serialization;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Print
{
	internal class DriverPrintParametersConverter
	{
		/// <summary>
		/// Static lookup tables that pair System.Printing values with kit values. Conversion to the
		/// kit reads them by key. CreatePrintTicket reads them backwards by scanning for the first
		/// entry whose value matches.
		/// </summary>
		internal static class PredefinedParametersDictionary
		{
			internal static Dictionary<PageMediaSizeName, MediaSize> MediaSizeTable = new Dictionary<PageMediaSizeName, MediaSize>()
			{
				{PageMediaSizeName.ISOA0, MediaSize.A0},
				{PageMediaSizeName.ISOA1, MediaSize.A1},
				{PageMediaSizeName.ISOA2, MediaSize.A2},
				{PageMediaSizeName.ISOA3, MediaSize.A3},
				{PageMediaSizeName.ISOA4, MediaSize.A4},
				{PageMediaSizeName.ISOA5, MediaSize.A5},
				{PageMediaSizeName.ISOA6, MediaSize.A6},
				{PageMediaSizeName.ISOA7, MediaSize.A7},
				{PageMediaSizeName.ISOA8, MediaSize.A8},
				{PageMediaSizeName.ISOA9, MediaSize.A9},
				{PageMediaSizeName.ISOA10, MediaSize.A10},

				{PageMediaSizeName.ISOB0, MediaSize.B0},
				{PageMediaSizeName.ISOB1, MediaSize.B1},
				{PageMediaSizeName.ISOB2, MediaSize.B2},
				{PageMediaSizeName.ISOB3, MediaSize.B3},
				{PageMediaSizeName.ISOB4, MediaSize.B4},
				{PageMediaSizeName.ISOB7, MediaSize.B7},
				{PageMediaSizeName.ISOB8, MediaSize.B8},
				{PageMediaSizeName.ISOB9, MediaSize.B9},
				{PageMediaSizeName.ISOB10, MediaSize.B10},

				{PageMediaSizeName.JISB0, MediaSize.JISB0},
				{PageMediaSizeName.JISB1, MediaSize.JISB1},
				{PageMediaSizeName.JISB2, MediaSize.JISB2},
				{PageMediaSizeName.JISB3, MediaSize.JISB3},
				{PageMediaSizeName.JISB4, MediaSize.JISB4},
				{PageMediaSizeName.JISB5, MediaSize.JISB5},
				{PageMediaSizeName.JISB6, MediaSize.JISB6},
				{PageMediaSizeName.JISB7, MediaSize.JISB7},
				{PageMediaSizeName.JISB8, MediaSize.JISB8},
				{PageMediaSizeName.JISB9, MediaSize.JISB9},
				{PageMediaSizeName.JISB10, MediaSize.JISB10},

				{PageMediaSizeName.ISOC0, MediaSize.C0},
				{PageMediaSizeName.ISOC1, MediaSize.C1},
				{PageMediaSizeName.ISOC2, MediaSize.C2},
				{PageMediaSizeName.ISOC3, MediaSize.C3},
				{PageMediaSizeName.ISOC4, MediaSize.C4},
				{PageMediaSizeName.ISOC5, MediaSize.C5},
				{PageMediaSizeName.ISOC6, MediaSize.C6},
				{PageMediaSizeName.ISOC7, MediaSize.C7},
				{PageMediaSizeName.ISOC8, MediaSize.C8},
				{PageMediaSizeName.ISOC9, MediaSize.C9},
				{PageMediaSizeName.ISOC10, MediaSize.C10},

				{PageMediaSizeName.NorthAmericaLetter, MediaSize.Letter},
				{PageMediaSizeName.NorthAmericaLegal, MediaSize.Legal},
				{PageMediaSizeName.NorthAmericaTabloid, MediaSize.Tabloid},
				{PageMediaSizeName.NorthAmericaExecutive, MediaSize.Executive},
				{PageMediaSizeName.NorthAmericaStatement, MediaSize.Statement},
				{PageMediaSizeName.NorthAmerica4x6, MediaSize.Postcard},
				{PageMediaSizeName.NorthAmericaMonarchEnvelope, MediaSize.MonarchEnvelope},

				{PageMediaSizeName.JapanLPhoto, MediaSize.LPhoto},
				{PageMediaSizeName.Japan2LPhoto, MediaSize.TwoLPhoto},

				{PageMediaSizeName.JapanHagakiPostcard, MediaSize.DblPostcard},
				{PageMediaSizeName.JapanChou3Envelope, MediaSize.Chou3Envelope},
				{PageMediaSizeName.JapanYou4Envelope, MediaSize.Chou4Envelope},
				{PageMediaSizeName.OtherMetricFolio, MediaSize.KingFolio},
				{PageMediaSizeName.BusinessCard, MediaSize.BusinessCard},
			};
			internal static Dictionary<PageMediaType, PrintMediaType> MediaTypeTable = new Dictionary<PageMediaType, PrintMediaType>()
			{
				{PageMediaType.Plain, PrintMediaType.PlainPaper },
				{PageMediaType.PhotographicGlossy, PrintMediaType.GlossyPaper },
				{PageMediaType.EnvelopePlain, PrintMediaType.Envelope },
			};
			/// <summary>
			/// Only automatic and manual bins are mapped. ConvertToADKTray drops every other bin. A
			/// kit tray that matches no value here, such as DefaultTray, leaves the driver ticket's
			/// input bin unchanged.
			/// </summary>
			internal static Dictionary<InputBin, PrintInputTray> InputTrayTable = new Dictionary<InputBin, PrintInputTray>() {
				{InputBin.AutoSelect, PrintInputTray.AutoTray },
				{InputBin.Manual, PrintInputTray.ManualTray },
			};

			/// <summary>
			/// Used in both directions. PrintPageOutputQuality.Eco has no entry, so an Eco ticket
			/// keeps the default ticket's output quality.
			/// </summary>
			internal static Dictionary<OutputQuality, PrintPageOutputQuality> OutputQualityTable = new Dictionary<OutputQuality, PrintPageOutputQuality>() {
				{OutputQuality.Draft, PrintPageOutputQuality.Draft },
				{OutputQuality.Normal, PrintPageOutputQuality.Normal },
				{OutputQuality.High, PrintPageOutputQuality.High },
				{OutputQuality.Photographic, PrintPageOutputQuality.Photo }
			};
			/// <summary>
			/// Substitutes for real qualities when the driver reports only Normal. Keys are only
			/// ever compared by X and Y, so the Unknown qualitative part plays no role. For
			/// example, a driver offering 600x600 and 1200x1200 yields Normal and High.
			/// </summary>
			internal static Dictionary<PageResolution, PrintPageOutputQuality> PageResolutionToOutputQualityTable = new Dictionary<PageResolution, PrintPageOutputQuality>() {
				{new PageResolution(300, 300, PageQualitativeResolution.Unknown), PrintPageOutputQuality.Draft},
				{new PageResolution(600, 600, PageQualitativeResolution.Unknown), PrintPageOutputQuality.Normal},
				{new PageResolution(1200, 1200, PageQualitativeResolution.Unknown), PrintPageOutputQuality.High}
			};
			internal static Dictionary<OutputColor, PrintColor> ColorTable = new Dictionary<OutputColor, PrintColor>()
			{
				{OutputColor.Monochrome,PrintColor.BlackAndWhite},
				{OutputColor.Grayscale, PrintColor.Grayscale},
				{OutputColor.Color, PrintColor.FullColor},
			};

			/// <summary>
			/// CreatePrintTicket reads this table backwards to turn the job's Duplex value into the
			/// driver's Duplexing value.
			/// </summary>
			internal static Dictionary<Duplexing, Duplex> DuplexTable = new Dictionary<Duplexing, Duplex>()
			{
				{ Duplexing.OneSided, Duplex.Off },
				{ Duplexing.TwoSidedLongEdge, Duplex.LongEdge },
				{ Duplexing.TwoSidedShortEdge, Duplex.ShortEdge }
			};
		}

		/// <summary>Receive Data from Printer</summary>
		[DataContract]
		internal class DriverPrintExtendedData
		{
			[DataMember]
			public string QueueName { get; set; }
			/// <summary>
			/// XML of a System.Printing ticket, kept as UTF-8 decoded text so it can travel in the
			/// serialized contract.
			/// </summary>
			[DataMember]
			public string PrintQueueDefaultTicket { get; set; }
			/// <summary>
			/// Raw capabilities XML. GetPrintCapabilities re-parses it when a converter is
			/// restored.
			/// </summary>
			[DataMember]
			public string PrintQueueCapabilities { get; set; }
			/// <summary>
			/// Parsed form of the same XML, carried along so a restored converter does not need to
			/// parse it again.
			/// </summary>
			[DataMember]
			public CustomXPSPrintCapabilities CustomXPSCapabilities { get; set; }
			public DriverPrintExtendedData() { }
			/// <summary>
			/// Re-encodes the stored text as UTF-8 and parses a ticket from it. The stream is
			/// disposed on return, so parsing must finish inside the using block. A null text makes
			/// Encoding.GetBytes throw.
			/// </summary>
			public System.Printing.PrintTicket GetDefaultPrintTicket()
			{
				using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(PrintQueueDefaultTicket)))
				{
					return new System.Printing.PrintTicket(stream);
				}
			}

			/// <summary>
			/// Same pattern as GetDefaultPrintTicket. RestoreConverter uses it to rebuild
			/// _defaultCapabilities without a queue.
			/// </summary>
			public System.Printing.PrintCapabilities GetPrintCapabilities()
			{
				using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(PrintQueueCapabilities)))
				{
					return new System.Printing.PrintCapabilities(stream);
				}
			}

			public void SetDefaultPrintTicket(MemoryStream stream)
			{
				// ToArray copies the whole buffer whatever the stream's Position is, so the caller
				// need not rewind the stream first.
				byte[] data = stream.ToArray();
				PrintQueueDefaultTicket = System.Text.Encoding.UTF8.GetString(data);
			}
		}
		/// <summary>
		/// Name used by CreateDriverMediaSize to look the queue up again on every call.
		/// </summary>
		internal string PrintQueueName { get; set; }

		/// <summary>
		/// Driver capabilities for the default ticket. They supply resolutions, trays, output
		/// qualities, colors and the copy limit.
		/// </summary>
		private System.Printing.PrintCapabilities _defaultCapabilities;
		/// <summary>
		/// Derived kit capabilities that all validation checks are made against.
		/// </summary>
		private PrintCapabilities _adkCapabilities;
		/// <summary>
		/// Parsed custom capabilities. They supply media sizes, media types, duplex and borderless
		/// support.
		/// </summary>
		private CustomXPSPrintCapabilities _customCapabilities;
		/// <summary>
		/// Raw capabilities XML, kept so CreateExtraData can hand it on unchanged.
		/// </summary>
		private string _xmlCapabilities;

		/// <summary>Print Queue server Constructor.</summary>
		internal DriverPrintParametersConverter(ADKPrintQueue queue)
		{
			if (queue == null) { throw new ArgumentNullException("PrintQueue must have value."); }
			// Capabilities are requested as XML for the queue's default ticket, decoded as UTF-8
			// and parsed into the custom form.
			using (var stream = queue.GetPrintCapabilitiesAsXml(queue.DefaultPrintTicket))
			{
				_xmlCapabilities = System.Text.Encoding.UTF8.GetString(stream.ToArray());
				_customCapabilities = CustomXPSPrintCapabilities.Parse(_xmlCapabilities);
			}
			_defaultCapabilities = queue.GetPrintCapabilities(queue.DefaultPrintTicket);
			// Must run last, because GetPrintCapabilities reads both _customCapabilities and
			// _defaultCapabilities.
			_adkCapabilities = GetPrintCapabilities();
			PrintQueueName = queue.FullName;
		}

		/// <summary>
		/// Only RestoreConverter uses this constructor. It leaves every field null until the object
		/// initializer assigns them.
		/// </summary>
		private DriverPrintParametersConverter() { }

		/// <summary>
		/// Rebuilds a converter without a live queue; it is the counterpart of CreateExtraData. The
		/// kit capabilities passed in are used as they are and are not recomputed from the restored
		/// data.
		/// </summary>
		internal static DriverPrintParametersConverter RestoreConverter(PrintCapabilities caps, string extraXmlData)
		{
			DriverPrintExtendedData extended = SerializableObject.DeserializeFrom<DriverPrintExtendedData>(extraXmlData);
			return new DriverPrintParametersConverter()
			{
				_adkCapabilities = caps,
				_defaultCapabilities = extended.GetPrintCapabilities(),
				_customCapabilities = extended.CustomXPSCapabilities,
				_xmlCapabilities = extended.PrintQueueCapabilities,
				PrintQueueName = extended.QueueName
			};
		}

		/// <summary>Get ADK Print Driver Capabilities.</summary>
		internal PrintCapabilities GetPrintCapabilities()
		{
			// Media data comes from the parsed custom capabilities, while resolutions, trays,
			// qualities and colors come from the System.Printing capabilities.
			PrintCapabilities ret = new PrintCapabilities();
			ret.MediaSizes = ConvertToADKMediaSize(_customCapabilities.MediaSizes);
			ret.MediaTypes = ConvertToADKMediaType(_customCapabilities.MediaTypes);
			ret.DuplexSupport = IsDuplexSupported(_customCapabilities.Duplex);
			ret.Resolutions = ConvertToADKResolution(_defaultCapabilities.PageResolutionCapability);
			ret.Trays = ConvertToADKTray(_defaultCapabilities.InputBinCapability);
			ret.PageOutputQualities = ConvertToADKOutputQuality(_defaultCapabilities.OutputQualityCapability);
			// If the driver lists only Normal, the quality list is rebuilt from resolutions
			// instead. For example, resolutions 300x300 and 600x600 give Draft and Normal. If no
			// resolution matches a table key, the list is empty, and ValidatePrintTicket then
			// skips its quality check.
			if (ShouldMappingPageResolutionToOutputQuality())
			{
				ret.PageOutputQualities = ConvertToADKOutputQuality(_defaultCapabilities.PageResolutionCapability);
			}
			// Borderless support means at least one custom media size is flagged borderless.
			ret.BorderlessSupport = _customCapabilities.MediaSizes.Where(e => e.Borderless == true).Count() > 0;
			ret.Colors = ConvertToADKColor(_defaultCapabilities.OutputColorCapability);
			// A driver that reports no copy limit gets 99.
			ret.MaxCopyCount = _defaultCapabilities.MaxCopyCount != null ? (int)_defaultCapabilities.MaxCopyCount : 99;
			// The remaining members are fixed and not read from the driver. With Encodings holding
			// only Auto, validation rejects any other encoding. A null OutputBins makes the output
			// bin check a no-op.
			ret.SecurePrintSupport = false;
			ret.EconoModeSupport = false;
			ret.PrintableFileTypes = new List<FileType>() { FileType.ImageFile, FileType.PDF };
			ret.Layouts = new List<PrintLayout>() { PrintLayout.Layout_1in1, PrintLayout.Layout_2in1, PrintLayout.Layout_4in1, PrintLayout.Layout_9in1, PrintLayout.Layout_16in1 };
			ret.LayoutDirections = new List<PrintLayoutDirection>() { PrintLayoutDirection.RightThenBottom, PrintLayoutDirection.BottomThenRight };
			ret.ScalingTypes = new List<PrintScalingType>() { PrintScalingType.NoScalingAtOrigin, PrintScalingType.FitToImageableArea, PrintScalingType.UniformFillImageableArea, PrintScalingType.UniformFillImageableAreaWithAutoRotation,
			PrintScalingType.UniformFitToImageableArea, PrintScalingType.UniformFitToImageableAreaWithAutoRotation, PrintScalingType.UniformFitToPhysicalArea, PrintScalingType.UniformFitToPhysicalAreaWithAutoRotation};
			ret.Encodings = new List<PrintEncoding>() { PrintEncoding.Auto };
			ret.OutputBins = null;
			ret.MinCustomMediaSize = null;
			ret.MaxCustomMediaSize = null;
			ret.CopyPrintSupport = false;
			return ret;
		}

		/// <summary>Create Extended Data for QueueServer Constructor.</summary>
		internal DriverPrintExtendedData CreateExtraData(System.Printing.PrintTicket defaultTicket)
		{
			// Snapshot from which RestoreConverter can rebuild this converter. The default ticket
			// comes from the caller because the converter does not store one.
			return new DriverPrintExtendedData()
			{
				QueueName = PrintQueueName,
				PrintQueueDefaultTicket = System.Text.Encoding.UTF8.GetString(defaultTicket.GetXmlStream().ToArray()),
				PrintQueueCapabilities = _xmlCapabilities,
				CustomXPSCapabilities = _customCapabilities
			};
		}

		/// <summary>Validation for ADKPrintJobParameters.</summary>
		internal bool ValidatePrintJobParam(PrintJob job, ref string validationDetail)
		{
			// Every failed check appends its own line to validationDetail and clears ret, so a
			// caller sees all problems at once rather than only the first.
			bool ret = true;
			if (!_adkCapabilities.DuplexSupport && job.PrintDuplex != Duplex.Off)
			{
				validationDetail += string.Format("[PrintDuplex] : {0} is not supported. Check DuplexSupport on PrintCapabilities.", job.PrintDuplex) + System.Environment.NewLine;
				ret = false;
			}
			// Fails only when the count exceeds the limit. For example, with MaxCopyCount 99, a
			// Copy of 99 passes and 100 fails.
			if (_adkCapabilities.MaxCopyCount < job.Copy)
			{
				validationDetail += string.Format("[Copy] : {0} is over MaxCopyCount. Check MaxCopyCount on PrintCapabilities.", job.Copy) + System.Environment.NewLine;
				ret = false;
			}
			// An empty Encodings list skips the check. With the fixed list built in
			// GetPrintCapabilities, only Auto passes.
			if (_adkCapabilities.Encodings.Count > 0 && _adkCapabilities.Encodings.Contains(job.Encoding) == false)
			{
				validationDetail += string.Format("[Encoding] : {0} is not supported. Check Encodings on PrintCapabilities.", job.Encoding) + System.Environment.NewLine;
				ret = false;
			}
			// A null or empty OutputBins list accepts any bin.
			if (_adkCapabilities.OutputBins != null &&_adkCapabilities.OutputBins.Count > 0 && _adkCapabilities.OutputBins.Contains(job.OutputBin) == false)
			{
				validationDetail += string.Format("[OutputBin] : {0} is not supported. Check OutputBins on PrintCapabilities.", job.OutputBin) + System.Environment.NewLine;
				ret = false;
			}
			if (!_adkCapabilities.EconoModeSupport && job.EconoMode == true)
			{
				validationDetail += "[EconoMode] : Parameter is not supported. Check EconoModeSupport on PrintCapabilities." + System.Environment.NewLine;
				ret = false;
			}
			// Copy print is read from the job's DefaultTicket, not from a separate job flag.
			if (!_adkCapabilities.CopyPrintSupport && job.DefaultTicket.CopyPrint == true)
			{
				validationDetail += "[CopyPrint] : Parameter is not supported. Check CopyPrintSupport on PrintCapabilities." + System.Environment.NewLine;
				ret = false;
			}
			return ret;
		}

		/// <summary>Validation for ADKPrintTicket.</summary>
		internal bool ValidatePrintTicket(PrintTicket adkTicket, ref string validationDetail)
		{
			bool ret = true;
			// The size type must appear in MediaSizes and must also exist with the requested
			// borderless flag. For example, A4 offered only with borders is listed, yet an A4
			// borderless ticket fails.
			if (_adkCapabilities.MediaSizes.Count > 0)
			{
				if (!_adkCapabilities.MediaSizes.Contains(adkTicket.PagePaper.SizeType) ||
					GetCustomXPSMediaSize(adkTicket.PagePaper.SizeType, adkTicket.PagePaper.Borderless) == null)
				{
					validationDetail += string.Format("[PagePaper.SizeType] : {0} is not supported. Check MediaSizes on PrintCapabilities", adkTicket.PagePaper.SizeType) + System.Environment.NewLine;
					ret = false;
				}
			}
			if (_adkCapabilities.MediaTypes.Count > 0 && _adkCapabilities.MediaTypes.Contains(adkTicket.MediaType) == false)
			{
				validationDetail += string.Format("[MediaType] : {0} is not supported. Check MediaTypes on PrintCapabilities.", adkTicket.MediaType) + System.Environment.NewLine;
				ret = false;
			}
			if (_adkCapabilities.Colors.Count > 0 && !_adkCapabilities.Colors.Contains(adkTicket.Color))
			{
				validationDetail += string.Format("[Color] : {0} is not supported. Check Colors on PrintCapabilities.", adkTicket.Color) + System.Environment.NewLine;
				ret = false;
			}
			// Unlike most checks, this one has no empty-list skip: an empty Resolutions list
			// rejects every ticket. ConvertToADKResolution never returns an empty list, but
			// capabilities passed to RestoreConverter might be empty.
			if (!IsResolutionContained(_adkCapabilities.Resolutions, adkTicket.PageInputResolution))
			{
				validationDetail += string.Format("[PageInputResolution] : {0} is not supported. Check Resolutions on PrintCapabilities.", adkTicket.PageInputResolution) + System.Environment.NewLine;
				ret = false;
			}
			// DefaultTray is always accepted, and an empty Trays list accepts any tray.
			if (adkTicket.Tray != PrintInputTray.DefaultTray && _adkCapabilities.Trays.Count > 0 && 
				_adkCapabilities.Trays.Contains(adkTicket.Tray) == false)
			{
				validationDetail += string.Format("[Tray] : {0} is not supported. Check Trays on PrintCapabilities.", adkTicket.Tray) + System.Environment.NewLine;
				ret = false;
			}
			// Quality must be in the list unless the list is empty.
			if (_adkCapabilities.PageOutputQualities.Count > 0 && 
				(_adkCapabilities.PageOutputQualities.Contains(PrintPageOutputQuality.Eco) && adkTicket.PageOutputQuality == PrintPageOutputQuality.Eco) == false &&
				_adkCapabilities.PageOutputQualities.Contains(adkTicket.PageOutputQuality) == false)
			{
				validationDetail += string.Format("[PageOutputQuality] : {0} is not supported. Check PageOutputQualities on PrintCapabilities.", adkTicket.PageOutputQuality) + System.Environment.NewLine;
				ret = false;
			}
			// The scaling, layout and direction checks have no empty-list skip, so each needs a
			// non-empty list to pass anything.
			if (_adkCapabilities.ScalingTypes.Contains(adkTicket.PageScale.ScalingType) == false)
			{
				validationDetail += string.Format("[PageScale.ScalingType] : {0} is not supported. Check ScalingTypes on PrintCapabilities.", adkTicket.PageScale.ScalingType) + System.Environment.NewLine;
				ret = false;
			}
			if (_adkCapabilities.Layouts.Contains(adkTicket.Layout) == false)
			{
				validationDetail += string.Format("[Layout] : {0} is not supported. Check Layouts on PrintCapabilities.", adkTicket.Layout) + System.Environment.NewLine;
				ret = false;
			}
			if (_adkCapabilities.LayoutDirections.Contains(adkTicket.LayoutDirection) == false)
			{
				validationDetail += string.Format("[LayoutDirection] : {0} is not supported. Check LayoutDirections on PrintCapabilities.", adkTicket.LayoutDirection) + System.Environment.NewLine;
				ret = false;
			}
			if (!_adkCapabilities.CopyPrintSupport && adkTicket.CopyPrint == true)
			{
				validationDetail += "[CopyPrint] : CopyPrint is not supported. Check CopyPrintSupport on PrintCapabilities." + System.Environment.NewLine;
				ret = false;
			}
			return ret;
		}

		/// <summary>Generate Native Print Driver Settings.</summary>
		internal System.Printing.PrintTicket CreatePrintTicket(PrintTicket adkTicket, DriverPrintJobParameters jobParam, ADKPrintQueue queue)
		{
			// Starts from the queue's default ticket, so any setting not mapped below keeps the
			// driver's default.
			System.Printing.PrintTicket driverTicket = queue.DefaultPrintTicket;
			// With no job parameters, copy count, collation and duplexing stay at the default
			// ticket's values.
			if (jobParam != null)
			{
				driverTicket.CopyCount = jobParam.CopyCount;
				driverTicket.Collation = jobParam.Collate ? Collation.Collated : Collation.Uncollated;
				// Backward lookup. A Duplex value with no entry leaves duplexing unchanged.
				foreach (KeyValuePair<Duplexing, Duplex> pair in PredefinedParametersDictionary.DuplexTable)
				{
					if (pair.Value == jobParam.PrintDuplex)
					{
						driverTicket.Duplexing = pair.Key;
						break;
					}
				}
			}
			// Checked after the duplex mapping, so it sees the final duplexing value.
			if (driverTicket.Duplexing == Duplexing.OneSided)
			{
				driverTicket.PageOrder = PageOrder.Standard; //更新順
			}
			driverTicket.PageOrientation = PageOrientation.Portrait;//Portrait固定
			// In mapping mode, the ticket's quality picks a table key and the driver's own
			// PageResolution with the same X and Y is copied. For example, High looks for a driver
			// entry at 1200x1200. If there is none, the resolution stays at its default.
			if (ShouldMappingPageResolutionToOutputQuality())
			{
				foreach (KeyValuePair<PageResolution, PrintPageOutputQuality> pair in PredefinedParametersDictionary.PageResolutionToOutputQualityTable)
				{
					if (pair.Value == adkTicket.PageOutputQuality)
					{
						foreach (PageResolution res in _defaultCapabilities.PageResolutionCapability)
						{
							if (res.X == pair.Key.X && res.Y == pair.Key.Y)
							{
								driverTicket.PageResolution = res;
								break;
							}
						}
						break;
					}
				}
			}
			else
			{
				// Otherwise the ticket's input DPI is used directly, without checking it against
				// the driver's list here.
				driverTicket.PageResolution = new PageResolution(adkTicket.PageInputResolution.XDpi, adkTicket.PageInputResolution.YDpi);
			}
			// Backward lookups for quality, color and tray. An unmatched value leaves the default
			// ticket's setting.
			foreach (KeyValuePair<OutputQuality, PrintPageOutputQuality> pair in PredefinedParametersDictionary.OutputQualityTable)
			{
				if (pair.Value == adkTicket.PageOutputQuality)
				{
					driverTicket.OutputQuality = pair.Key;
					break;
				}
			}
			foreach (KeyValuePair<OutputColor, PrintColor> pair in PredefinedParametersDictionary.ColorTable)
			{
				if (pair.Value == adkTicket.Color)
				{
					driverTicket.OutputColor = pair.Key;
					break;
				}
			}
			foreach (KeyValuePair<InputBin, PrintInputTray> pair in PredefinedParametersDictionary.InputTrayTable)
			{
				if (pair.Value == adkTicket.Tray)
				{
					driverTicket.InputBin = pair.Key;
					break;
				}
			}
			// Runs last, so the queue's merge-and-validate step sees every value set above.
			driverTicket = MergeCustomProperties(adkTicket, driverTicket, queue);
			return driverTicket;
		}

		private bool ShouldMappingPageResolutionToOutputQuality()
		{
			// True only when the driver reports exactly one output quality and that quality is
			// Normal.
			return _defaultCapabilities.OutputQualityCapability.Count == 1 && _defaultCapabilities.OutputQualityCapability[0] == OutputQuality.Normal;
		}

		/// <summary>Generate Media Size for Printing.</summary>
		internal DriverMediaSize GetMediaSize(Common.MediaSize ms, bool borderless)
		{
			// With no matching size, an empty CustomXPSMediaSize is used, so CreateDriverMediaSize
			// always receives an object.
			var size = GetCustomXPSMediaSize(ms, borderless);
			if (size == null)
			{
				size = new CustomXPSMediaSize();
			}
			return CreateDriverMediaSize(size);
		}

		#region Private Methods

		private System.Printing.PrintTicket MergeCustomProperties(PrintTicket adkTicket, System.Printing.PrintTicket ticket, ADKPrintQueue queue)
		{
			// Builds a partial ticket holding only media size and media type. Either may be null
			// when the capabilities have no match.
			System.Printing.PrintTicket tmp = new CustomXPSPrintTicket()
			{
				MediaSize = GetCustomXPSMediaSize(adkTicket.PagePaper.SizeType, adkTicket.PagePaper.Borderless),
				MediaType = GetCustomXPSMediaType(adkTicket.MediaType),
			}.CreateTicket();
			// If no partial ticket could be built, the base ticket is returned unchanged.
			// Otherwise the queue merges the two, and its validated result may differ from both
			// inputs.
			if (tmp != null)
			{
				ADKValidationResult result = queue.MergeAndValidatePrintTicket(ticket, tmp);
				return result.ValidatedPrintTicket;
			}
			return ticket;
		}

		/// <summary>
		/// Matches on DPI only. An empty list returns false.
		/// </summary>
		private static bool IsResolutionContained(List<Resolution> resolutions, Resolution res)
		{
			foreach(var item in resolutions)
			{
				if (item.XDpi == res.XDpi && item.YDpi == res.YDpi)
				return true;
			}
			return false;
		}

		#region Convert to ADK

		/// <summary>
		/// Drops Unknown and duplicate sizes, keeping first-seen order. For example, A4 with
		/// borders and A4 borderless collapse into one A4.
		/// </summary>
		private static List<MediaSize> ConvertToADKMediaSize(List<CustomXPSMediaSize> ms)
		{
			List<MediaSize> ret = new List<MediaSize>();
			foreach (CustomXPSMediaSize size in ms)
			{
				MediaSize adk = size.MediaSizeType;
				if (adk != MediaSize.Unknown && !ret.Contains(adk))
				{
					ret.Add(adk);
				}
			}
			return ret;
		}

		/// <summary>
		/// Removes duplicates without filtering any type out.
		/// </summary>
		private static List<PrintMediaType> ConvertToADKMediaType(List<CustomXPSMediaType> mt)
		{
			List<PrintMediaType> ret = new List<PrintMediaType>();
			foreach (CustomXPSMediaType type in mt)
			{
				PrintMediaType adk = type.MediaType;
				if (!ret.Contains(adk))
				{
					ret.Add(adk);
				}
			}
			return ret;
		}

		/// <summary>
		/// Only automatic two-sided entries count; entries marked Manual do not make duplex
		/// supported.
		/// </summary>
		private static bool IsDuplexSupported(IEnumerable<CustomXPSDuplex> dups)
		{
			foreach (CustomXPSDuplex dup in dups)
			{
				if (dup.DuplexType != Duplex.Off && dup.Manual == false)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Entries missing X or Y are skipped. If nothing is left, 600x600 is added, so the result
		/// is never empty.
		/// </summary>
		private static List<Resolution> ConvertToADKResolution(IEnumerable<PageResolution> resos)
		{
			List<Resolution> ret = new List<Resolution>();
			foreach (var reso in resos)
			{
				if (reso.X != null && reso.Y != null)
				{
					ret.Add(new Resolution() { XDpi = (int)reso.X, YDpi = (int)reso.Y });
				}
			}
			if (ret.Count < 1)
			{
				ret.Add(new Resolution() { XDpi = 600, YDpi = 600 });
			}
			return ret;
		}

		/// <summary>
		/// Unmapped bins are dropped and duplicates are kept.
		/// </summary>
		private static List<PrintInputTray> ConvertToADKTray(IEnumerable<InputBin> bins)
		{
			List<PrintInputTray> ret = new List<PrintInputTray>();
			foreach(var bin in bins)
			{
				if (PredefinedParametersDictionary.InputTrayTable.ContainsKey(bin))
				{
					ret.Add(PredefinedParametersDictionary.InputTrayTable[bin]);
				}
			}
			return ret;
		}

		/// <summary>
		/// Unmapped qualities are dropped and duplicates are removed.
		/// </summary>
		private static List<PrintPageOutputQuality> ConvertToADKOutputQuality(IEnumerable<OutputQuality> outs)
		{
			List<PrintPageOutputQuality> ret = new List<PrintPageOutputQuality>();
			foreach(var qu in outs)
			{
				if (PredefinedParametersDictionary.OutputQualityTable.ContainsKey(qu))
				{
					var key = PredefinedParametersDictionary.OutputQualityTable[qu];
					if (!ret.Contains(key))
					{
						ret.Add(key);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Each driver resolution is matched against the table keys by X and Y, so the order
		/// follows the driver's list. For example, 1200x1200 then 600x600 gives High then Normal.
		/// </summary>
		private static List<PrintPageOutputQuality> ConvertToADKOutputQuality(IEnumerable<PageResolution> resolutions)
		{
			List<PrintPageOutputQuality> ret = new List<PrintPageOutputQuality>();
			foreach (var reso in resolutions)
			{
				foreach (var pair in PredefinedParametersDictionary.PageResolutionToOutputQualityTable.Keys)
				{
					if (reso.X == pair.X && reso.Y == pair.Y)
					{
						var key = PredefinedParametersDictionary.PageResolutionToOutputQualityTable[pair];
						if (!ret.Contains(key))
						{
							ret.Add(key);
						}
					}
				}
			}
			return ret;
		}

		/// <summary>Check IsInkjet Printer.</summary>
		private static bool IsInkjetModel(IEnumerable<PageMediaSize> mediaSizes)
		{
			// Returns true as soon as any size is one of the three photo sizes listed. Entries
			// with no name are skipped.
			foreach (var mediasize in mediaSizes)
			{
				if (mediasize.PageMediaSizeName != null)
				{
					switch (mediasize.PageMediaSizeName)
					{
						case PageMediaSizeName.Japan2LPhoto:
						case PageMediaSizeName.JapanLPhoto:
						case PageMediaSizeName.NorthAmerica4x6:
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Unmapped colors are dropped. If none remain, BlackAndWhite is added, so the list is
		/// never empty.
		/// </summary>
		private static List<PrintColor> ConvertToADKColor(IEnumerable<OutputColor> cs)
		{
			List<PrintColor> ret = new List<PrintColor>();
			foreach (var c in cs)
			{
				if (PredefinedParametersDictionary.ColorTable.ContainsKey(c))
				{
					ret.Add(PredefinedParametersDictionary.ColorTable[c]);
				}
			}
			if (ret.Count < 1)
			{
				ret.Add(PrintColor.BlackAndWhite);
			}
			return ret;
		}

		#endregion

		private DriverMediaSize CreateDriverMediaSize(CustomXPSMediaSize customMediaSize)
		{
			// The ticket carries only the media size, so the queue fills every other setting from
			// its default ticket during the merge.
			var midwayTicket = new CustomXPSPrintTicket() { MediaSize = customMediaSize }.CreateTicket();
			// A new server is created and the queue looked up by name on every call. If the lookup
			// finds nothing, null is returned.
			var pq = Norvirex.AppDevKit.Print.ADKPrintServer.CreateServer().GetPrintQueue(this.PrintQueueName);
			if (pq == null)
			{
				return null;
			}
			
			var validResult = pq.MergeAndValidatePrintTicket(pq.DefaultPrintTicket, midwayTicket);
			var validCaps = pq.GetPrintCapabilities(validResult.ValidatedPrintTicket);
			// Without an imageable area, a default DriverMediaSize is returned instead of null.
			if (validCaps.PageImageableArea == null)
			{
				return new DriverMediaSize();
			}
			// Full size comes from the validated ticket, not the requested one. Margin origins are
			// negated for borderless sizes; for example, an origin width of 4 becomes a left
			// position of -4.
			return new DriverMediaSize(
				printerFullSizeDotX: validResult.ValidatedPrintTicket.PageMediaSize.Width.Value,
				printerFullSizeDotY: validResult.ValidatedPrintTicket.PageMediaSize.Height.Value,
				printerMarginPositionLeft: customMediaSize.Borderless ? -validCaps.PageImageableArea.OriginWidth : validCaps.PageImageableArea.OriginWidth,
				printerMarginPositionTop: customMediaSize.Borderless ? -validCaps.PageImageableArea.OriginHeight : validCaps.PageImageableArea.OriginHeight);
		}

		/// <summary>Get CustomXPSMediaSize from CustomXPSCapabilities Object.</summary>
		internal CustomXPSMediaSize GetCustomXPSMediaSize(Common.MediaSize ms, bool borderless)
		{
			// Returns the first entry whose size type and borderless flag both match. Null entries
			// are skipped, and null is returned when nothing matches.
			foreach (CustomXPSMediaSize size in _customCapabilities.MediaSizes)
			{
				if (size != null && size.MediaSizeType == ms && size.Borderless == borderless)
				{
					return size;
				}
			}
			return null;
		}

		private CustomXPSMediaType GetCustomXPSMediaType(PrintMediaType md)
		{
			// Returns the first matching type, or null. MergeCustomProperties passes that null
			// into the partial ticket.
			foreach (CustomXPSMediaType type in _customCapabilities.MediaTypes)
			{
				if (type.MediaType == md)
				{
					return type;
				}
			}
			return null;
		}
		#endregion



	}
}
