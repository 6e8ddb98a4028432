/*
 * Converts an Elravo PrintProviderParam into an ADK PrintJob. GetPrintJob reads PrintParam and
 * builds the job around its cache directory. It converts the default ticket and each document
 * through the private helpers, maps duplex, output bin and encoding, and copies the copy, collate,
 * eco, secure and user fields. Each document becomes a list of FileInfo paths plus an optional
 * ticket, converted the same way as the default one.
 */
using System.Collections.Generic;
using System.IO;

using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    public class PrintProviderParamToPrintJob
    {
        private PrintProviderParam printProviderParam;
        /// <summary>
        /// A null argument is reported with CoreNullReference, unlike the other converters here,
        /// which use CoreInvalidParameter.
        /// </summary>
        public PrintProviderParamToPrintJob(PrintProviderParam printProviderParam)
        {
            if (printProviderParam == null)
                throw new ElravoCoreException(
                    "PrintProviderParamToPrintJob is called with null", ElravoCoreErrorCode.CoreNullReference);
            this.printProviderParam = printProviderParam;
        }

        /// <summary>
        /// Documents keep their order, and each path string becomes a FileInfo. FileInfo does not
        /// check that the file exists, but it throws ArgumentException for an empty path.
        /// </summary>
        private List<Norvirex.AppDevKit.Print.PrintDocument> ElravoPrintDocumentToADKPrintDocument(IList<Common.Descriptor.Element.PrintDocument> PrintDocuments)
        {
            List<Norvirex.AppDevKit.Print.PrintDocument> conversionResult = new List<Norvirex.AppDevKit.Print.PrintDocument>();
            foreach (var elravoDocument in PrintDocuments)
            {
                var doc = new Norvirex.AppDevKit.Print.PrintDocument();
                var docList = new List<FileInfo>();
                foreach (var str in elravoDocument.DocumentList)
                {
                    FileInfo fileInfo = new FileInfo(str);
                    docList.Add(fileInfo);
                }

                doc.Document = docList;
                // A document without its own ticket gets a null Ticket rather than a copy of the
                // default ticket.
                doc.Ticket = elravoDocument.HasTicket ? ElravoPrintTicketToADKPrintTicket(elravoDocument.Ticket) : null;
                conversionResult.Add(doc);
            }

            return conversionResult;
        }
        /// <summary>
        /// Builds the paper, resolution and scale sub-objects first, then assigns them together
        /// with the enum conversions to a new PrintTicket.
        /// </summary>
        private Norvirex.AppDevKit.Print.PrintTicket ElravoPrintTicketToADKPrintTicket(Common.Descriptor.Element.PrintTicket elravoTicket)
        {
            Norvirex.AppDevKit.Print.PrintTicket conversionResult = new Norvirex.AppDevKit.Print.PrintTicket();
            //PagePaper
            Norvirex.AppDevKit.Print.PrintPaper paper = new Norvirex.AppDevKit.Print.PrintPaper();
            paper.SizeType = MediaSizeElementConverter.Convert(elravoTicket.MediaSize);
            // CustomMediaSize is read only for MediaSpec; any other size leaves CustomSize unset.
            if (paper.SizeType == Norvirex.AppDevKit.Common.MediaSize.MediaSpec)
            {
                paper.CustomSize = new Norvirex.AppDevKit.Common.RectSize();
                paper.CustomSize.Width = elravoTicket.CustomMediaSize.Width;
                paper.CustomSize.Height = elravoTicket.CustomMediaSize.Height;
                paper.CustomSize.Unit = UnitElementConverter.Convert(elravoTicket.CustomMediaSize.Unit);
            }
            // Borderless is copied whatever the size type.
            paper.Borderless = elravoTicket.BorderLess;
            //PageInputResolution
            Norvirex.AppDevKit.Common.Resolution resolution = new Norvirex.AppDevKit.Common.Resolution();
            // The input resolution is copied as given, without range checks.
            resolution.XDpi = elravoTicket.InputResolution.Xdpi;
            resolution.YDpi = elravoTicket.InputResolution.Ydpi;
            //PageScale
            Norvirex.AppDevKit.Print.PrintPageScale pageScale = new Norvirex.AppDevKit.Print.PrintPageScale();
            pageScale.ScalingType = ScalingElementConverter.Convert(elravoTicket.Scaling.Scaling);
            // Custom scaling factors and alignment are read only for the Custom scaling type;
            // otherwise CustomScaling stays unset.
            if (pageScale.ScalingType == Norvirex.AppDevKit.Print.PrintScalingType.Custom)
            {
                Norvirex.AppDevKit.Print.PrintCustomScaling customScaling = new Norvirex.AppDevKit.Print.PrintCustomScaling();
                customScaling.XScaling = elravoTicket.Scaling.HolizontalScalingForCustomScaling;
                customScaling.YScaling = elravoTicket.Scaling.VerticalScalingForCustomScaling;
                customScaling.HAlign = HorizontalAlignmentElementConverter.Convert(elravoTicket.Scaling.HorizontalAlignForCustomScaling);
                customScaling.VAlign = VerticalAlignmentElementConverter.Convert(elravoTicket.Scaling.VerticalAlignForCustomScaling);
                pageScale.CustomScaling = customScaling;
            }
            //classify
            conversionResult.PagePaper = paper;
            conversionResult.MediaType = MediaTypeElementConverter.Convert(elravoTicket.MediaType);
            conversionResult.PageOrientation = PrintPageOrientationElementConverter.Convert(elravoTicket.Orientation);
            conversionResult.Tray = PrintInputTrayElementConverter.Convert(elravoTicket.InputTray);
            conversionResult.Color = PrintColorElementConverter.Convert(elravoTicket.Color);
            conversionResult.PageInputResolution = resolution;
            conversionResult.PageOutputQuality = PrintQualityTypeElementConverter.Convert(elravoTicket.Quality);
            conversionResult.PageScale = pageScale;
            conversionResult.Layout = LayoutTypeElementConverter.Convert(elravoTicket.LayoutType);
            conversionResult.LayoutDirection = LayoutDirectionElementConverter.Convert(elravoTicket.LayoutDirection);
            // CopyPrint and LabelSlowDryingPrint are plain copies with no conversion.
            conversionResult.CopyPrint = elravoTicket.CopyPrint;
            conversionResult.LabelSlowDryingPrint = elravoTicket.LabelSlowDryingPrint;
            return conversionResult;
        }
        /// <summary>
        /// Each call builds a new PrintJob and re-converts every ticket and document from
        /// printProviderParam.
        /// </summary>
        public Norvirex.AppDevKit.Print.PrintJob GetPrintJob()
        {
            // DefaultTicket is converted unconditionally, unlike per-document tickets, which are
            // checked with HasTicket first. The cache directory is wrapped as a DirectoryInfo
            // without checking that it exists.
            return new Norvirex.AppDevKit.Print.PrintJob(new System.IO.DirectoryInfo(printProviderParam.PrintParam.CacheDir))
            {
                DefaultTicket = ElravoPrintTicketToADKPrintTicket(printProviderParam.PrintParam.DefaultTicket),
                UserName = printProviderParam.PrintParam.UserName,
                JobName = printProviderParam.PrintParam.JobName,
                Documents = ElravoPrintDocumentToADKPrintDocument(printProviderParam.PrintParam.PrintDocumentsList),
                PrintDuplex = DuplexElementConverter.Convert(printProviderParam.PrintParam.Duplex),
                OutputBin = PrintOutputBinElementConverter.Convert(printProviderParam.PrintParam.OutputBin),
                Copy = printProviderParam.PrintParam.CopyCount,
                Collate = printProviderParam.PrintParam.Collate,
                EconoMode = printProviderParam.PrintParam.EcoPrint,
                SecurePrint=printProviderParam.PrintParam.Secure,
                Encoding=PrintEncodingElementConverter.Convert(printProviderParam.PrintParam.PrintEncode),
                UseStandardOutputBinWhenFull=printProviderParam.PrintParam.UseStandardOutputBinWhenFull
            };
        }
    }
}
