using System.Collections.Generic;
using System.Drawing.Printing;

namespace Elravo.Libraries.Windows.Printer
{
    /// <summary>
    /// Providing detailed information on the printer.
    /// </summary>
    public partial class PrinterDetail
    {
        /// <summary>
        /// Get the printer name.
        /// </summary>
        /// <returns></returns>
        public string GetPrinterName()
        {
            // Each getter returns the stored field directly, with no copy.
            return this._printerName;
        }

        /// <summary>
        /// Get a List of printer options supported by the printer.
        /// </summary>
        /// <returns></returns>
        public List<string> GetPrinterOptions()
        {
            // Callers receive the internal list itself, so changes they make to it show up in this
            // object.
            return this._printerOptionsList;
        }

        /// <summary>
        /// Get the paper size set on the printer
        /// </summary>
        /// <returns></returns>
        public PaperSize GetPaperSize()
        {
            // May be null if no paper size has been selected.
            return this._selectPaperSize;
        }

        /// <summary>
        /// Get list of paper sizes supported by the printer.
        /// </summary>
        /// <returns></returns>
        public List<PaperSize> GetPaperSizes()
        {
            // The internal list is returned as-is, not a snapshot.
            return this._paperSizesList;
        }

        /// <summary>
        /// Gets the print orientation set on the printer
        /// </summary>
        /// <returns>true:縦 false:横</returns>
        public bool GetLandscape()
        {
            // As documented, true means portrait and false means landscape, the opposite of what
            // the method name suggests.
            return this._isLandscape;
        }

        /// <summary>
        /// Gets the maximum number of copies the printer can handle
        /// </summary>
        /// <returns></returns>
        public int GetMaximumcopies()
        {
            // The maximum copy count is read as stored, with no check against the minimum.
            return this._maximumcopies;
        }

        /// <summary>
        /// Gets the minimum number of copies the printer can handle
        /// </summary>
        /// <returns></returns>
        public int GetMinimumcopies()
        {
            // The minimum copy count is read as stored.
            return this._minimumcopies;
        }

        /// <summary>
        /// Get the PaperSources list that are supported by printer.
        /// </summary>
        /// <returns></returns>
        public List<PaperSource> GetPaperSources()
        {
            // The internal list of paper sources is returned, not a copy.
            return this._sourcesList;
        }
    }
}
