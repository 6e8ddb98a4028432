/*
 * Converts a descriptor PrintProviderParam into the kit's PrintJob, and the constructor rejects
 * null with a PrintNullArgument error. GetPrintJob copies the job fields, converts enums through
 * the element converters and builds the default ticket. It also turns every print document into a
 * kit PrintDocument with a file list and an optional ticket. The default and per-document tickets
 * are built by the same routine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.Common.Error;
using ElravoPrintingPrintJob = Elravo.ADK.Connector.PrintProviderParamToPrintJob;
using ElravoPrintParam = Elravo.Common.Descriptor.BaseFunc.PrintProviderParam;
using ElravoLibraryCommonPrintDocument = Elravo.Common.Descriptor.Element.PrintDocument;

namespace Elravo.ADK.Connector
{
	public class PrintProviderParamToPrintJob
	{
		private ElravoPrintParam printProviderParam;

		public PrintProviderParamToPrintJob(ElravoPrintParam printProviderParam)
		{
			if (printProviderParam == null)
			{
				throw new ElravoCoreException("PrintProviderParamToPrintJob is called with null", ElravoCoreErrorCode.PrintNullArgument);
			}
			this.printProviderParam = printProviderParam;
		}

		/// <summary>
		/// Keeps document order and, within each document, file order. An empty input list yields
		/// an empty result.
		/// </summary>
		private List<PrintDocument> ElravoPrintDocumentToADKPrintDocument(IList<ElravoLibraryCommonPrintDocument> PrintDocuments)
		{
			List<PrintDocument> list = new List<PrintDocument>();
			foreach (ElravoLibraryCommonPrintDocument printDocuments in PrintDocuments)
			{
				PrintDocument printDocument = new PrintDocument();
				List<FileInfo> files = new List<FileInfo>();
				foreach (string document in printDocuments.DocumentList)
				{
					FileInfo file = new FileInfo(document);
					files.Add(file);
				}
				printDocument.Document = files;
				// A document without its own ticket gets null here, while the job-level
				// DefaultTicket is always converted.
				printDocument.Ticket = (printDocuments.HasTicket ? ElravoPrintTicketToADKPrintTicket(printDocuments.Ticket) : null);
				list.Add(printDocument);
			}
			return list;
		}

		/// <summary>
		/// Builds a full kit ticket from a descriptor ticket. Paper, input resolution and page
		/// scale are assembled first as separate objects and attached afterwards. Custom dimensions
		/// and custom scaling factors are read only when the converted enum says custom, so for
		/// other sizes or scaling types CustomSize and CustomScaling are not set.
		/// </summary>
		private PrintTicket ElravoPrintTicketToADKPrintTicket(Elravo.Common.Descriptor.Element.PrintTicket elravoTicket)
		{
			PrintTicket printTicket = new PrintTicket();
			PrintPaper printPaper = new PrintPaper();
			printPaper.SizeType = MediaSizeElementConverter.Convert(elravoTicket.MediaSize);
			// Tests the converted kit value, so only a descriptor size that maps to
			// MediaSizeCustom pulls Width, Height and Unit from CustomMediaSize.
			if (printPaper.SizeType == MediaSize.MediaSizeCustom)
			{
				printPaper.CustomSize = new RectSize();
				printPaper.CustomSize.Width = elravoTicket.CustomMediaSize.Width;
				printPaper.CustomSize.Height = elravoTicket.CustomMediaSize.Height;
				printPaper.CustomSize.Unit = UnitElementConverter.Convert(elravoTicket.CustomMediaSize.Unit);
			}
			// Borderless and the input resolution's X and Y dpi are plain copies, not converted.
			printPaper.Borderless = elravoTicket.BorderLess;
			Resolution pageInputResolution = new Resolution();
			pageInputResolution.XDpi = elravoTicket.InputResolution.Xdpi;
			pageInputResolution.YDpi = elravoTicket.InputResolution.Ydpi;
			PrintPageScale printPageScale = new PrintPageScale();
			printPageScale.ScalingType = ScalingElementConverter.Convert(elravoTicket.Scaling.Scaling);
			// The factors and alignments come from the descriptor's Scaling group and are used
			// only for custom scaling.
			if (printPageScale.ScalingType == PrintScalingType.PrintScalingTypeCustom)
			{
				PrintCustomScaling printCustomScaling = new PrintCustomScaling();
				printCustomScaling.XScaling = elravoTicket.Scaling.HolizontalScalingForCustomScaling;
				printCustomScaling.YScaling = elravoTicket.Scaling.VerticalScalingForCustomScaling;
				printCustomScaling.HAlign = HorizontalAlignmentElementConverter.Convert(elravoTicket.Scaling.HorizontalAlignForCustomScaling);
				printCustomScaling.VAlign = VerticalAlignmentElementConverter.Convert(elravoTicket.Scaling.VerticalAlignForCustomScaling);
				printPageScale.CustomScaling = printCustomScaling;
			}
			printTicket.PagePaper = printPaper;
			printTicket.MediaType = MediaTypeElementConverter.Convert(elravoTicket.MediaType);
			printTicket.PageOrientation = PrintPageOrientationElementConverter.Convert(elravoTicket.Orientation);
			printTicket.Tray = PrintInputTrayElementConverter.Convert(elravoTicket.InputTray);
			printTicket.Color = PrintColorElementConverter.Convert(elravoTicket.Color);
			printTicket.PageInputResolution = pageInputResolution;
			printTicket.PageOutputQuality = PrintQualityTypeElementConverter.Convert(elravoTicket.Quality);
			printTicket.PageScale = printPageScale;
			printTicket.Layout = LayoutTypeElementConverter.Convert(elravoTicket.LayoutType);
			printTicket.LayoutDirection = LayoutDirectionElementConverter.Convert(elravoTicket.LayoutDirection);
			printTicket.CopyPrint = elravoTicket.CopyPrint;
			return printTicket;
		}

		/// <summary>
		/// Builds a new PrintJob on every call, with the cache directory taken from
		/// PrintParam.CacheDir. CopyCount, Collate, EcoPrint, Secure and
		/// UseStandardOutputBinWhenFull are copied without conversion, with EcoPrint going into
		/// EconoMode and Secure into SecurePrint.
		/// </summary>
		public PrintJob GetPrintJob()
		{

			PrintJob printJob = new PrintJob(new DirectoryInfo(printProviderParam.PrintParam.CacheDir));
			printJob.DefaultTicket = ElravoPrintTicketToADKPrintTicket(printProviderParam.PrintParam.DefaultTicket);
			printJob.UserName = printProviderParam.PrintParam.UserName;
			printJob.JobName = printProviderParam.PrintParam.JobName;
			printJob.Documents = ElravoPrintDocumentToADKPrintDocument(printProviderParam.PrintParam.PrintDocumentsList);
			printJob.PrintDuplex = DuplexElementConverter.Convert(printProviderParam.PrintParam.Duplex);
			printJob.OutputBin = PrintOutputBinElementConverter.Convert(printProviderParam.PrintParam.OutputBin);
			printJob.Copy = printProviderParam.PrintParam.CopyCount;
			printJob.Collate = printProviderParam.PrintParam.Collate;
			printJob.EconoMode = printProviderParam.PrintParam.EcoPrint;
			printJob.SecurePrint = printProviderParam.PrintParam.Secure;
			printJob.Encoding = PrintEncodingElementConverter.Convert(printProviderParam.PrintParam.PrintEncode);
			printJob.UseStandardOutputBinWhenFull = printProviderParam.PrintParam.UseStandardOutputBinWhenFull;
			return printJob;
		}
	}
}
