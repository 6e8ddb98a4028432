/*
 * Holds the inputs for recognising every page and writing them into one text-bearing output
 * document. CSDKClient.Convert reads the files, turns the language names into engine languages,
 * and passes format, compression and image index to its Save step.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.element;

namespace Elravo.Libraries.Converter.CSDK
{
    public class CSDKDirectTextModuleParam
    {
        public IEnumerable<InputFileInfo> InputFiles { get; private set; }
        public DTXTOutputFormat Format { get; private set; }
        public ImageIndex ImageIndex { get; private set; }
        public IEnumerable<string> Languages { get; private set; }
        public int CompressionLevel { get; private set; }
        public string OutputFile { get; private set; }

        /// <summary>
        /// The default compression level 75 becomes JPEG quality 25 for DTXT_IOTPDF and MRC level 2
        /// for DTXT_IOTPDF_MRC. Other formats ignore it.
        /// </summary>
        public CSDKDirectTextModuleParam(
            IEnumerable<InputFileInfo> inputFiles
            , DTXTOutputFormat format
            , IEnumerable<string> languages
            , string outputFile
            , int compressionLevel = 75
            , ImageIndex imageIndex = ImageIndex.II_CURRENT
        )
        {
            InputFiles = inputFiles;
            Format = format;
            OutputFile = outputFile;
            Languages = languages;
            CompressionLevel = compressionLevel;
            ImageIndex = imageIndex;
        }
    }
}
