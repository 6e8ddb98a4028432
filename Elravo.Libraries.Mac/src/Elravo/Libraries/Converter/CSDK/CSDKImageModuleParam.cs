/*
 * Holds the inputs for copying the pages of image files into one output image file.
 * CSDKClient.Convert appends to that file page by page in the given format.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.element;

namespace Elravo.Libraries.Converter.CSDK
{
    public class CSDKImageModuleParam
    {
        public IEnumerable<InputFileInfo> InputFiles { get; private set; }
        public IMFFormat Format { get; private set; }
        public ImageIndex ImageIndex { get; private set; }
        public int CompressionLevel { get; private set; }
        public string OutputFile { get; private set; }

        /// <summary>
        /// Compression takes effect only for FF_PDF and FF_PDF_MRC; the default 75 yields JPEG
        /// quality 25 or MRC level 2.
        /// </summary>
        public CSDKImageModuleParam(
            IEnumerable<InputFileInfo> inputFiles
            , IMFFormat format
            , string outputFile
            , int compressionLevel = 75
            , ImageIndex imageIndex = ImageIndex.II_CURRENT
        )
        {
            InputFiles = inputFiles;
            Format = format;
            OutputFile = outputFile;
            CompressionLevel = compressionLevel;
            ImageIndex = imageIndex;
        }
    }
}
