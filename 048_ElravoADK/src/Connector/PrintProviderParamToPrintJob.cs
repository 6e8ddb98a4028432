/*
 * Builds an ADK PrintJob from an Elravo PrintProviderParam. The constructor keeps a non-null
 * param, and GetPrintJob reads its PrintParam to create the job around the cache directory. It
 * then converts the default ticket and each document, and maps the remaining job options through
 * the element converters. Two private helpers do the document and ticket work: each Elravo
 * document becomes a list of FileInfo objects plus an optional ticket, and each ticket is rebuilt
 * field by field into ADK paper, resolution, scaling and option objects.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;

using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.ADK.Connector
{
    public class PrintProviderParamToPrintJob
    {
        private PrintProviderParam printProviderParam;

        public PrintProviderParamToPrintJob(PrintProviderParam printProviderParam)
        {
            if (printProviderParam != null)
            {
                this.printProviderParam = printProviderParam;
            }
            else
            {
                // Null is rejected with the print-specific RODEMCORE_PRINT_INVALIDARG code, unlike
                // the generic invalid-argument code the other converters use.
                throw new Elravo.Common.Error.ElravoCoreException("PrintProviderParamToPrintJob is called with null", Elravo.Common.Error.ElravoCoreErrorCode.RODEMCORE_PRINT_INVALIDARG);
            }
        }

        /// <summary>
        /// Keeps the order of the source documents and of the file names within each one. An empty
        /// source list yields an empty list.
        /// </summary>
        private List<PrintDocument> ElravoPrintDocumentToADKPrintDocument(IList<Elravo.Common.Descriptor.Element.PrintDocument> PrintDocuments)
        {
            List<PrintDocument> printDocumentList = new List<PrintDocument>();
            foreach (Elravo.Common.Descriptor.Element.PrintDocument document in PrintDocuments)
            {
                PrintDocument printDocument = new PrintDocument();
                List<FileInfo> fileInfoList = new List<FileInfo>();

                foreach (var fileName in document.DocumentList)
                {
                    // FileInfo only wraps the path, so the file does not have to exist yet. An
                    // empty or malformed path, however, makes the constructor throw.
                    var fileInfo = new FileInfo(fileName);
                    fileInfoList.Add(fileInfo);
                }

                printDocument.Document = fileInfoList;
                // A document without its own ticket gets null, unlike the job's default ticket,
                // which GetPrintJob always converts.
                printDocument.Ticket = document.HasTicket ? ElravoPrintTicketToADKPrintTicket(document.Ticket) : null;
                printDocumentList.Add(printDocument);
            }

            return printDocumentList;
        }

        private PrintTicket ElravoPrintTicketToADKPrintTicket(Elravo.Common.Descriptor.Element.PrintTicket elravoTicket)
        {
            PrintTicket ticket = new PrintTicket();
            PrintPaper pagePaper = new PrintPaper();
            pagePaper.SizeType = MediaSizeElementConverter.Convert(elravoTicket.MediaSize);
            // Custom width, height and unit are read only when the converted size is custom. For
            // any standard size, CustomSize is left unset.
            if (pagePaper.SizeType == MediaSize.custom)
            {
                pagePaper.CustomSize = new RectSize();
                pagePaper.CustomSize.Width = elravoTicket.CustomMediaSize.Width;
                pagePaper.CustomSize.Height = elravoTicket.CustomMediaSize.Height;
                pagePaper.CustomSize.Unit = UnitElementConverter.Convert(elravoTicket.CustomMediaSize.Unit);
            }
            pagePaper.Borderless = elravoTicket.BorderLess;

            // Input resolution is copied for every ticket, with X and Y dpi kept separate, for
            // example 600 by 300.
            Resolution inputResolution = new Resolution();
            inputResolution.XDpi = elravoTicket.InputResolution.Xdpi;
            inputResolution.YDpi = elravoTicket.InputResolution.Ydpi;

            PrintPageScale pageScale = new PrintPageScale();
            pageScale.ScalingType = ScalingElementConverter.Convert(elravoTicket.Scaling.Scaling);
            // Custom scaling factors and alignments are copied only for the custom scaling type.
            // Any other type leaves CustomScaling unset.
            if( pageScale.ScalingType == PrintScalingType.custom)
            {
                PrintCustomScaling newPrintCustomScaling = new PrintCustomScaling();
                newPrintCustomScaling.XScaling = elravoTicket.Scaling.HolizontalScalingForCustomScaling;
                newPrintCustomScaling.YScaling = elravoTicket.Scaling.VerticalScalingForCustomScaling;
                newPrintCustomScaling.HAlign = HorizontalAlignmentElementConverter.Convert(elravoTicket.Scaling.HorizontalAlignForCustomScaling);
                newPrintCustomScaling.VAlign = VerticalAlignmentElementConverter.Convert(elravoTicket.Scaling.VerticalAlignForCustomScaling);
                pageScale.CustomScaling = newPrintCustomScaling;
            }

            ticket.PagePaper = pagePaper;
            ticket.MediaType = MediaTypeElementConverter.Convert(elravoTicket.MediaType);
            ticket.PageOrientation = PrintPageOrientationElementConverter.Convert(elravoTicket.Orientation);
            ticket.Tray = PrintInputTrayElementConverter.Convert(elravoTicket.InputTray);
            ticket.Color = PrintColorElementConverter.Convert(elravoTicket.Color);
            ticket.PageInputResolution = inputResolution;
            ticket.PageOutputQuality = PrintQualityTypeElementConverter.Convert(elravoTicket.Quality);
            ticket.PageScale = pageScale;
            ticket.Layout = LayoutTypeElementConverter.Convert(elravoTicket.LayoutType);
            ticket.LayoutDirection = LayoutDirectionElementConverter.Convert(elravoTicket.LayoutDirection);
            ticket.CopyPrint = elravoTicket.CopyPrint;
            ticket.LabelSlowDryingPrint = elravoTicket.LabelSlowDryingPrint;
            
            return ticket;
        }

        /// <summary>
        /// This can be called more than once. Each call builds a new PrintJob, new tickets and new
        /// document lists from the same param.
        /// </summary>
        public PrintJob GetPrintJob()
        {
            // The job is constructed around the cache directory from PrintParam.CacheDir, and
            // creating a DirectoryInfo does not require that directory to exist.
            DirectoryInfo cachedDir = new DirectoryInfo(printProviderParam.PrintParam.CacheDir);
            PrintJob printJob = new PrintJob(cachedDir);
            // DefaultTicket is converted without a HasTicket check, so its fields are read
            // whatever the source holds.
            printJob.DefaultTicket = ElravoPrintTicketToADKPrintTicket(printProviderParam.PrintParam.DefaultTicket);
            printJob.UserName = printProviderParam.PrintParam.UserName;
            printJob.JobName = printProviderParam.PrintParam.JobName;
            printJob.Documents = ElravoPrintDocumentToADKPrintDocument(printProviderParam.PrintParam.PrintDocumentsList);
            printJob.PrintDuplex = DuplexElementConverter.Convert(printProviderParam.PrintParam.Duplex);
            printJob.OutputBin = PrintOutputBinElementConverter.Convert(printProviderParam.PrintParam.OutputBin);
            // The copy count and the collate, eco mode and secure flags are copied unchanged, and
            // no range check is done on the count here.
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
