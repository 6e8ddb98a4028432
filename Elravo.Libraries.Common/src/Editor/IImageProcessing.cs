/*
 * Composites a file with a list of source files into a destination directory, naming the output by
 * a FileNameRule. Placement is given either as x and y or as a CompositingPosition.
 */
using Elravo.Common.Descriptor.Editor;
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Editor
{
    public interface IImageProcessing
    {
        List<ImageFileType> SupportedFileType { get; }
        Task<CompositeResult> Composite(List<string> srcFileList, string compositeFile, string destDir, FileNameRule destFileRule, int x, int y);
        Task<CompositeResult> Composite(List<string> srcFileList, string compositeFile, string destDir, FileNameRule destFileRule, CompositingPosition position);
    }
}
