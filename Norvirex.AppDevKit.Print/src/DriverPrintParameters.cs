using System;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// Contains parameters that are designed for printer driver 
    /// configuration. 
    /// </summary>
    class DriverMediaSize
    {
        /* XPS Driver should understand unit in Fixed Display 96 dpi
         * Based on TransformByLocation()/TransformByName to tranform them into
         * driver paper size and its offest 
         */
        public double XPSUnitWidth; // inch * 96
        /// <summary>
        /// Units are 1/96 inch; e.g. 816 units is 8.5 inches.
        /// </summary>
        public double XPSUnitHeight; // inch * 96
        public double XPSUnitOffsetX; // inch * 96
        public double XPSUnitOffsetY; // inch * 96

        /// <summary>
        /// Size is given in inches: 816 by 1056 units becomes 8.5 by 11 inches.
        /// </summary>
        public System.Windows.Size PaperSize
        {
            get
            {
                double width = this.XPSUnitWidth / XPSCommon.XPS_UNIT;
                double height = this.XPSUnitHeight / XPSCommon.XPS_UNIT;
                return new System.Windows.Size(width, height);
            }
        }

        /// <summary>
        /// Offset is in inches: 14.4 units becomes 0.15 inch.
        /// </summary>
        public System.Windows.Point Offset
        {
            get
            {
                double offsetX = this.XPSUnitOffsetX / XPSCommon.XPS_UNIT;
                double offsetY = this.XPSUnitOffsetY / XPSCommon.XPS_UNIT;
                return new System.Windows.Point(offsetX, offsetY);
            }
        }

        internal DriverMediaSize(double printerFullSizeDotX, double printerFullSizeDotY,
            double printerMarginPositionLeft, double printerMarginPositionTop)
        {
            this.XPSUnitWidth = printerFullSizeDotX;
            this.XPSUnitHeight = printerFullSizeDotY;
            this.XPSUnitOffsetX = printerMarginPositionLeft;
            this.XPSUnitOffsetY = printerMarginPositionTop;
        }

        // if no matched CustomXPSMediaSize struct found
        internal DriverMediaSize()
        {
            // Initialize for A4 size
            this.XPSUnitWidth = 816; // displayUnit from XPSDriver.xml
            this.XPSUnitHeight = 1056; // displayUnit from XPSDriver.xml
            // 14.4 units is a 0.15 inch margin on each axis.
            this.XPSUnitOffsetX = 14.4;
            this.XPSUnitOffsetY = 14.4;
        }
    }

    class DriverPrintJobParameters
    {
        /// <summary>
        /// Duplex is set only from the job; the other settings may be changed after construction.
        /// </summary>
        public Duplex PrintDuplex { get; private set; }
        public int CopyCount { get; set; }
        public Boolean Collate { get; set; }
        public PrintOutputBin OutputBin { get; set; }
        public string SecurePrintPassword { get; set; }
        public Boolean EconoMode { get; set; }

        /// <summary>
        /// Copies the job's values once; later changes to the job are not seen here.
        /// </summary>
        internal DriverPrintJobParameters(PrintJob job)
        {
            this.PrintDuplex = job.PrintDuplex;
            this.CopyCount = job.Copy;
            this.Collate = job.Collate;
            this.OutputBin = job.OutputBin;
            this.SecurePrintPassword = job.SecurePrint;
            this.EconoMode = job.EconoMode;
        }
    }
}
