/*
 * Builds an ADK PrintTicket from an Elravo print ticket descriptor. Each setting is converted
 * through its element converter, and the paper, input resolution and page scale objects are
 * assembled before they are attached to the ticket. The custom paper size and the custom scaling
 * values are copied only when the converted type is CUSTOM.
 */
using System;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    public class ElravoPrintTicketToADKPrintTicket
    {
        private Elravo.Common.Descriptor.Element.PrintTicket _elravoTicket;

        public ElravoPrintTicketToADKPrintTicket(Elravo.Common.Descriptor.Element.PrintTicket ticket)
        {
            this._elravoTicket = ticket;
        }

        /// <summary>
        /// Creates a new ticket on each call. The descriptor and its InputResolution and Scaling
        /// parts are dereferenced without null checks, as is CustomMediaSize when the size is
        /// custom, so all of them must be present.
        /// </summary>
        public PrintTicket GetPrintTicket()
        {
            PrintTicket printTicket = new PrintTicket();

            PrintPaper printPaper = new PrintPaper();
            printPaper.SizeType = MediaSizeElementConverter.Convert(this._elravoTicket.MediaSize);
            
            // The test uses the converted ADK value, so it follows whatever the converter maps to
            // CUSTOM. For any other size, CustomSize is not assigned and CustomMediaSize is not
            // read.
            if (printPaper.SizeType == MediaSize.CUSTOM)
            {
                printPaper.CustomSize = new RectSize();
                printPaper.CustomSize.Width = this._elravoTicket.CustomMediaSize.Width;
                printPaper.CustomSize.Height = this._elravoTicket.CustomMediaSize.Height;
                printPaper.CustomSize.Unit = UnitElementConverter.Convert(this._elravoTicket.CustomMediaSize.Unit);
            }

            printPaper.Borderless = this._elravoTicket.BorderLess;

            Resolution inputResolution = new Resolution();
            inputResolution.XDpi = this._elravoTicket.InputResolution.Xdpi;
            inputResolution.YDpi = this._elravoTicket.InputResolution.Ydpi;

            PrintPageScale pageScale = new PrintPageScale();
            pageScale.ScalingType = ScalingElementConverter.Convert(this._elravoTicket.Scaling.Scaling);

            // Same rule for scaling: the descriptor's custom factors and alignments are read only
            // when the converted type is CUSTOM; otherwise CustomScaling is left unassigned.
            if (pageScale.ScalingType == PrintScalingType.CUSTOM)
            {
                PrintCustomScaling printCustomScaling = new PrintCustomScaling();
                printCustomScaling.XScaling = this._elravoTicket.Scaling.HolizontalScalingForCustomScaling;
                printCustomScaling.YScaling = this._elravoTicket.Scaling.VerticalScalingForCustomScaling;
                printCustomScaling.HAlign = HorizontalAlignmentElementConverter.Convert(this._elravoTicket.Scaling.HorizontalAlignForCustomScaling);
                printCustomScaling.VAlign = VerticalAlignmentElementConverter.Convert(this._elravoTicket.Scaling.VerticalAlignForCustomScaling);
                pageScale.CustomScaling = printCustomScaling;
            }

            // The prebuilt paper, resolution and scale objects are attached along with the
            // settings that are converted directly.
            printTicket.PagePaper = printPaper;
            printTicket.MediaType = MediaTypeElementConverter.Convert(this._elravoTicket.MediaType);
            printTicket.PageOrientation = PrintPageOrientationElementConverter.Convert(this._elravoTicket.Orientation);
            printTicket.Tray = PrintInputTrayElementConverter.Convert(this._elravoTicket.InputTray);
            printTicket.Color = PrintColorElementConverter.Convert(this._elravoTicket.Color);
            printTicket.PageInputResolution = inputResolution;
            printTicket.PageOutputQuality = PrintQualityTypeElementConverter.Convert(this._elravoTicket.Quality);
            printTicket.PageScale = pageScale;
            printTicket.Layout = LayoutTypeElementConverter.Convert(this._elravoTicket.LayoutType);
            printTicket.LayoutDirection = LayoutDirectionElementConverter.Convert(this._elravoTicket.LayoutDirection);
            printTicket.CopyPrint = this._elravoTicket.CopyPrint;
            printTicket.LabelSlowDryingPrint = this._elravoTicket.LabelSlowDryingPrint;
            return printTicket;
        }
    }
}
