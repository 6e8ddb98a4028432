/*
 * Combines page image files, each tagged with a page id, by a 2-in-1 method and resolution,
 * returning a string.
 */
using System.Collections.Generic;
using static Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types;

namespace Elravo.Functions.ADK
{
    public interface IMergeImage
    {
        string MergeImages(List<(string filePath, int pageId)> filePaths, Scan2in1Method scan2In1Method, int resolution); //USCANWARE-3260
    }
}
