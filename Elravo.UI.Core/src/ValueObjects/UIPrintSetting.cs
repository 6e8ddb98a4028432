/*
 * Holds one print job's chosen settings as a mutable struct. Together with a PrintCapability and a
 * list of files, it turns them into the protocol-buffer PrintProviderParam. GetPrintParam and
 * GetPreviewParam both go through GetPrintProviderParam, which builds a PrintDocument of all files
 * and a PrintTicket from these settings, then wraps them in a PrintParam and a PrintPreviewParam.
 * The ticket's scaling is picked from what the capability offers, and its orientation comes from
 * the first file through IBitmapService. The constructor reads the same settings back out of an
 * existing PrintProviderParam.
 */
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers.Collections;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
namespace Elravo.UI.Core.ValueObjects
{
	/// <summary>
	/// As a struct, each assignment copies every property, so changing a copy leaves the original
	/// unchanged.
	/// </summary>
	public struct UIPrintSetting
	{
		public PrintMediaType MediaType { get; set; }
		public MediaSize MediaSize { get; set; }
		public bool Borderless { get; set; }
		public LayoutType LayoutType { get; set; }
		public LayoutDirection LayoutDirection { get; set; }
		public Duplex Duplex { get; set; }
		public PrintColor PrintColorType { get; set; }
		public PrintQualityType PrintQualityType { get; set; }
		public Resolution Resolution { get; set; }
		public PrintInputTray PrintInputTray { get; set; }
		public PrintOutputBin PrintOutputBin { get; set; }
		public bool UseStandardOutputBinWhenFull { get; set; }
		public int Copy { get; set; }
		public bool Collate { get; set; }
		/// <summary>
		/// Most values come from the default ticket, but Duplex, output bin, copies and collate
		/// come from PrintParam itself. The ticket's scaling and orientation are not read, and
		/// UseStandardOutputBinWhenFull is always set to false.
		/// </summary>
		public UIPrintSetting(PrintProviderParam param) : this()
		{
			this.MediaType = param.PrintParam.DefaultTicket.MediaType;
			this.MediaSize = param.PrintParam.DefaultTicket.MediaSize;
			this.Borderless = param.PrintParam.DefaultTicket.BorderLess;
			this.LayoutType = param.PrintParam.DefaultTicket.LayoutType;
			this.LayoutDirection = param.PrintParam.DefaultTicket.LayoutDirection;
			this.Duplex = param.PrintParam.Duplex;
			this.PrintColorType = param.PrintParam.DefaultTicket.Color;
			this.PrintQualityType = param.PrintParam.DefaultTicket.Quality;
			this.Resolution = param.PrintParam.DefaultTicket.InputResolution;
			this.PrintInputTray = param.PrintParam.DefaultTicket.InputTray;
			this.PrintOutputBin = param.PrintParam.OutputBin;
			this.Copy = param.PrintParam.CopyCount;
			this.Collate = param.PrintParam.Collate;
			this.UseStandardOutputBinWhenFull = false;
		}
		/// <summary>
		/// Only Resolution is checked, as it is the one property compared with null. A setting made
		/// with new UIPrintSetting() has a null Resolution and returns true.
		/// </summary>
		public bool HasNullParam()
		{
			if (this.Resolution == null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Passes no preview size, so the preview limits are built as 0 by 0.
		/// </summary>
		public PrintProviderParam GetPrintParam(PrintCapability capability, FileType? originalFileType, IEnumerable<string> files, string tempDirectory,string jobName, string userName = "")
		{
			return this.GetPrintProviderParam(capability, originalFileType, files, tempDirectory, jobName, userName);
		}

		public PrintProviderParam GetPreviewParam(PrintCapability capability, FileType? originalFileType, IEnumerable<string> files, string tempDirectory, int previewWidth, int previewHeight)
		{
			var printProviderParam = GetPrintProviderParam(capability, originalFileType, files, tempDirectory, string.Empty, string.Empty, previewWidth, previewHeight);

			// Without a ticket media size there is nothing to replace, so the built param is
			// returned as is.
			if (!printProviderParam.HasPrintParam || !printProviderParam.PrintParam.HasDefaultTicket || !printProviderParam.PrintParam.DefaultTicket.HasMediaSize)
			{
				return printProviderParam;
			}
			var media = printProviderParam.PrintParam.DefaultTicket.MediaSize;
			var borderless = printProviderParam.PrintParam.DefaultTicket.BorderLess;

			// Protocol-buffer messages are immutable, so the new media size is applied by
			// rebuilding the ticket, then the PrintParam, then the outer param from copies.
			// Borderless with unknown media becomes ISO 4x6 here, and borderless with direct paper
			// becomes ISO A6 below; without borderless, both stay as they are.
			if (media ==  MediaSize.MEDIASIZE_UNKNOWN && borderless)
			{
				var replacedTicket = PrintTicket.CreateBuilder(printProviderParam.PrintParam.DefaultTicket).SetMediaSize(MediaSize.MediaSizeIso4X6).Build();
				var replacedPrintPara = PrintParam.CreateBuilder(printProviderParam.PrintParam).SetDefaultTicket(replacedTicket);
				var replacedPrintProviderPara = PrintProviderParam.CreateBuilder(printProviderParam).SetPrintParam(replacedPrintPara);
				return replacedPrintProviderPara.Build();
			}

			if (media == MediaSize.MediaDirectPaper && borderless)
			{
				var replacedTicket = PrintTicket.CreateBuilder(printProviderParam.PrintParam.DefaultTicket).SetMediaSize(MediaSize.MEDIASIZE_ISO_A6).Build();
				var replacedPrintPara = PrintParam.CreateBuilder(printProviderParam.PrintParam).SetDefaultTicket(replacedTicket);
				var replacedPrintProviderPara = PrintProviderParam.CreateBuilder(printProviderParam).SetPrintParam(replacedPrintPara);
				return replacedPrintProviderPara.Build();
			}
			return printProviderParam;
		}

		/// <summary>
		/// A single PrintDocument holds every file. jobName, userName and tempDirectory go into
		/// PrintParam, and the ticket is built first because PrintParam takes it as its default
		/// ticket.
		/// </summary>
		private PrintProviderParam GetPrintProviderParam(PrintCapability capability, FileType? originalFileType, IEnumerable<string> files, string tempDirectory ,string jobName, string userName = "", int previewWidth = 0, int previewHeight = 0)
		{
			var printDocument = GetPrintDocument(files);
			var printTicket = GetPrintTicket(capability, originalFileType, files);
			var printPara = PrintParam.CreateBuilder()
				.AddPrintDocuments(printDocument)
				.SetDefaultTicket(printTicket)
				.SetDuplex(this.Duplex)
				.SetOutputBin(this.PrintOutputBin)
				.SetCopyCount(this.Copy)
				.SetCollate(this.Collate)
				.SetCacheDir(tempDirectory)
				.SetUserName(userName)
				.SetJobName(jobName)
				.Build();

			var previewPara = PrintPreviewParam.CreateBuilder()
				.SetPreviewWidthMax(previewWidth)
				.SetPreviewHeightMax(previewHeight)
				.Build();

			return PrintProviderParam.CreateBuilder()
				.SetPrintParam(printPara)
				.SetPrintPreviewParam(previewPara)
				.Build();
		}

		private PrintDocument GetPrintDocument(IEnumerable<string> files)
		{
			return PrintDocument.CreateBuilder()
				.AddRangeDocument(files)
				.Build();
		}

		private PrintTicket GetPrintTicket(PrintCapability capability, FileType? originalFileType, IEnumerable<string> files)
		{
			var printScaling = GetPrintScalingAndOrientation(capability, originalFileType, this.LayoutType);
			var orientation = GetOrientation(files);
			return PrintTicket.CreateBuilder()
				.SetMediaType(this.MediaType)
				.SetMediaSize(this.MediaSize)
				.SetBorderLess(this.Borderless)
				.SetLayoutType(this.LayoutType)
				.SetLayoutDirection(this.LayoutDirection)
				.SetColor(this.PrintColorType)
				.SetQuality(this.PrintQualityType)
				.SetInputTray(this.PrintInputTray)
				.SetInputResolution(this.Resolution)
				.SetScaling(printScaling)
				.SetOrientation(orientation)
				.Build();
		}

		/// <summary>
		/// Returns only a PrintScaling. Each branch takes the first of two scaling types that the
		/// capability lists, and if it lists neither, the scaling is built with no value set.
		/// Borderless asks for FillPageBorderless, then AutoFitBorderless. A Msword original in
		/// normal layout asks for WrapPageW3, then WrapPageW1. Everything else, including a null
		/// originalFileType, asks for FillPage, then AutoFit; for example, a bordered PDF with
		/// capability [AutoFit] gets AutoFit.
		/// </summary>
		private PrintScaling GetPrintScalingAndOrientation(PrintCapability capability, FileType? originalFileType, LayoutType layoutType)
		{
			var printScaling = PrintScaling.CreateBuilder();

			if (this.Borderless)
			{
				if (capability.ScalingTypesList.Contains(PrintScaling.Types.ScalingType.ScalingTypeFillPageBorderless))
				{
					printScaling.SetScaling(PrintScaling.Types.ScalingType.ScalingTypeFillPageBorderless);
				}
				else if (capability.ScalingTypesList.Contains(PrintScaling.Types.ScalingType.ScalingTypeAutoFitBorderless))
				{
					printScaling.SetScaling(PrintScaling.Types.ScalingType.ScalingTypeAutoFitBorderless);
				}
			}
			else
			{
				if (originalFileType == FileType.Msword && layoutType == LayoutType.LayoutTypeNormal)
				{
					if (capability.ScalingTypesList.Contains(PrintScaling.Types.ScalingType.ScalingTypeWrapPageW3))
					{
						printScaling.SetScaling(PrintScaling.Types.ScalingType.ScalingTypeWrapPageW3);
					}
					else if (capability.ScalingTypesList.Contains(PrintScaling.Types.ScalingType.ScalingTypeWrapPageW1))
					{
						printScaling.SetScaling(PrintScaling.Types.ScalingType.ScalingTypeWrapPageW1);
					}
				}
				else
				{
					if (capability.ScalingTypesList.Contains(PrintScaling.Types.ScalingType.ScalingTypeFillPage))
					{
						printScaling.SetScaling(PrintScaling.Types.ScalingType.ScalingTypeFillPage);
					}
					else if (capability.ScalingTypesList.Contains(PrintScaling.Types.ScalingType.ScalingTypeAutoFit))
					{
						printScaling.SetScaling(PrintScaling.Types.ScalingType.ScalingTypeAutoFit);
					}
				}
			}
			return printScaling.Build();
		}

		/// <summary>
		/// Null or empty files give PORTRAIT without calling the service. Otherwise only the first
		/// file is inspected, and only a Landscape result gives LANDSCAPE, so any other value
		/// prints portrait. The files sequence is enumerated up to twice by ToList.
		/// </summary>
		private PrintPageOrientation GetOrientation(IEnumerable<string> files)
		{
			if (files == null || files.ToList().Count == 0)
			{
				return PrintPageOrientation.PORTRAIT;
			}

			var orientation = Mvx.Resolve<IBitmapService>().GetOrientationFromFile(files.ToList()[0]);
			if (orientation != Orientation.Portrait && orientation == Orientation.Landscape)
			{
				return PrintPageOrientation.LANDSCAPE;
			}

			return PrintPageOrientation.PORTRAIT;
		}
	}
}
