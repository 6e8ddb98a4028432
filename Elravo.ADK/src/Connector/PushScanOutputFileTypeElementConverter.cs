/*
 * Maps push-scan output file types between the app's FileType and the kit's nested
 * PushScanInfo.OutputFileType, passing one table to GenericConverter for both Convert overloads.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class PushScanOutputFileTypeElementConverter
    {
        /// <summary>
        /// Nine rows, each pairing members of the same name, including the three Ltr variants. A
        /// file type added to either enum has no pairing until a row is added here, and its key
        /// must not repeat, or this initializer throws on first use of the class.
        /// </summary>
        private static readonly Dictionary<FileType, PushScanInfo.OutputFileType> convertTable = new Dictionary<FileType, PushScanInfo.OutputFileType>()
        {
            { FileType.Bmp, PushScanInfo.OutputFileType.Bmp},
            { FileType.Dcf, PushScanInfo.OutputFileType.Dcf},
            { FileType.Jpeg, PushScanInfo.OutputFileType.Jpeg},
            { FileType.OfficeOoxml, PushScanInfo.OutputFileType.OfficeOoxml},
            { FileType.Pdf, PushScanInfo.OutputFileType.Pdf},
            { FileType.Tiff, PushScanInfo.OutputFileType.Tiff},
            { FileType.LtrOffice, PushScanInfo.OutputFileType.LtrOffice},
            { FileType.LtrTiffColor, PushScanInfo.OutputFileType.LtrTiffColor},
            { FileType.LtrXps, PushScanInfo.OutputFileType.LtrXps},
        };

        public static PushScanInfo.OutputFileType Convert(FileType fileType)
        {
            return GenericConverter.Convert(convertTable, fileType);
        }

        public static FileType Convert(PushScanInfo.OutputFileType fileType)
        {
            return GenericConverter.Convert(convertTable, fileType);
        }
    }
}
