/*
 * Declares a single operation that takes file paths, each paired with an integer, and writes to
 * one output path.
 */
using System.Collections.Generic;

namespace Elravo.ADK
{
    public interface IADKScanCoreDataSaveAs
    {
        /// <summary>
        /// Callers may omit both byte-array profiles, which then arrive as null, and resizing,
        /// which defaults to false.
        /// </summary>
        void SaveAs(List<(string, int)> filePaths, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile = null, byte[] monoColorProfile = null, bool resizeToLetterOrLegal = false);
    }
}
