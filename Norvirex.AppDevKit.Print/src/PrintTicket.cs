// Norvirex.AppDevKit.Print (written from the calls in 007, 037 and 038): how the pages of a document are printed.
namespace Norvirex.AppDevKit.Print
{
    using Norvirex.AppDevKit.Common;

    public class PrintTicket
    {
        public PrintTicket()
        {
            this.PagePaper = new PrintPaper();
            this.MediaType = PrintMediaType.PlainPaper;
            this.PageOrientation = PrintPageOrientation.Portrait;
            this.Tray = PrintInputTray.DefaultTray;
            this.Color = PrintColor.FullColor;
            this.PageInputResolution = new Resolution() { XDpi = 300, YDpi = 300 };
            this.PageOutputQuality = PrintPageOutputQuality.Normal;
            this.PageScale = new PrintPageScale();
            this.Layout = PrintLayout.Layout_1in1;
            this.LayoutDirection = PrintLayoutDirection.RightThenBottom;
        }

        public PrintPaper PagePaper { get; set; }

        public PrintMediaType MediaType { get; set; }

        public PrintPageOrientation PageOrientation { get; set; }

        public PrintInputTray Tray { get; set; }

        public PrintColor Color { get; set; }

        /// <summary>
        /// Resolution of the images handed in; previews and print data are scaled from it.
        /// </summary>
        public Resolution PageInputResolution { get; set; }

        public PrintPageOutputQuality PageOutputQuality { get; set; }

        public PrintPageScale PageScale { get; set; }

        public PrintLayout Layout { get; set; }

        public PrintLayoutDirection LayoutDirection { get; set; }

        public bool CopyPrint { get; set; }

        public bool LabelSlowDryingPrint { get; set; }
    }
}
