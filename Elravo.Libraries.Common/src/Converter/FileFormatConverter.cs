using System;
using System.Threading.Tasks;

using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;

namespace Elravo.Libraries.Common.Converter
{
    /// <summary>
    /// General File Format Convert Utility
    /// </summary>
    public class FileFormatConverter
    {
        IFileFormatConverter converter;

        /// <summary>
        /// The backend is resolved once, when the object is constructed. An IFileFormatConverter
        /// must already be registered with RDI before this runs.
        /// </summary>
        public FileFormatConverter()
        {
            converter = RDI.Resolve<IFileFormatConverter>();
        }

        /// <summary>
        /// General File Format Convert
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="quality"> quality of output file, 0~100, default 100</param>
        /// <returns>the dst file path including filename</returns>
        public async Task<string> FileFormatConvert(string src, string dst, long quality = 100)
        {
            // Forwards the call unchanged. Quality is not range-checked here, so the 0~100 rule is
            // up to the backend.
            return await converter.ConvertFormat(src, dst, quality);
        }
    }
}
