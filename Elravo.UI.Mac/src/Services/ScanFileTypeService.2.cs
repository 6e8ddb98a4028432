/*
 * Returns the file formats a scan can be saved as, either a fixed full list or a list chosen by
 * the push-scan key type. Each call builds a new list, so callers may change it without affecting
 * later calls, and the order written here is the order returned.
 */
using Elravo.UI.Core.Services;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Service for scan function.
    /// </summary>
    public class ScanFileTypeService : IScanFileTypeService
    {
        /// <summary>
        /// Gets all the supported Push Scan types.
        /// </summary>
        /// <returns>List of scan file types.</returns>
        public List<FileType> GetScanFileTypeList()
        {
            //Microsoft Office is out of support

            List<FileType> fileTypeList = new List<FileType>();
            // JPEG, PNG, BMP, TIFF, PDF and PDFA: the same six formats, in the same order, that
            // the FTP destinations get below.
            fileTypeList.Add(FileType.JPEG);
            fileTypeList.Add(FileType.PNG);
            fileTypeList.Add(FileType.BMP);
            fileTypeList.Add(FileType.TIFF);
            fileTypeList.Add(FileType.PDF);
            fileTypeList.Add(FileType.PDFA);
            return fileTypeList;
        }

        /// <summary>
        /// Gets all the supported Push Scan types.
        /// </summary>
        /// <returns>List of scan file types.</returns>
        public List<FileType> GetScanFileTypeList(PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            //Microsoft Office is out of support
            switch (scanKeyType)
            {
                // Both FTP destinations share the full six-format list.
                case PushScanSettingInfo.Types.ScanKeyType.FtpDestination1:
                case PushScanSettingInfo.Types.ScanKeyType.FtpDestination2:
                    List<FileType> fileTypeList = new List<FileType>();
                    fileTypeList.Add(FileType.JPEG);
                    fileTypeList.Add(FileType.PNG);
                    fileTypeList.Add(FileType.BMP);
                    fileTypeList.Add(FileType.TIFF);
                    fileTypeList.Add(FileType.PDF);
                    fileTypeList.Add(FileType.PDFA);
                    return fileTypeList;

                // Email gets four formats, without TIFF and PDFA, and in a different order with
                // PNG last.
                case PushScanSettingInfo.Types.ScanKeyType.Email:
                    List<FileType> fileType = new List<FileType>();
                    fileType.Add(FileType.JPEG);
                    fileType.Add(FileType.BMP);
                    fileType.Add(FileType.PDF);
                    fileType.Add(FileType.PNG);
                    return fileType;
                // Folder and every key type not listed above fall through to PNG, TIFF and PDFA
                // only.
                case PushScanSettingInfo.Types.ScanKeyType.Folder:
                default:
                    List<FileType> fileTypeListFolder = new List<FileType>();
                    fileTypeListFolder.Add(FileType.PNG);
                    fileTypeListFolder.Add(FileType.TIFF);
                    fileTypeListFolder.Add(FileType.PDFA);
                    return fileTypeListFolder;
            }
        }
    }
}
