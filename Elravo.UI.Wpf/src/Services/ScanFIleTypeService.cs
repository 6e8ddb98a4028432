/*
 * Chooses which output file formats a scan may be saved as. It starts from a fixed full list and
 * trims it by device capability or by push-scan key type. Every call builds a new list, so callers
 * can change the result freely.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using PushScanKeyType = Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType;

namespace Elravo.UI.Wpf.Services
{
    public class ScanFileTypeService : IScanFileTypeService
    {
        public List<FileType> GetScanFileTypeList()
        {
            return GetFullList();
        }

        public List<FileType> GetScanFileTypeList(ScanCapability scanCapability)
        {
            List<FileType> list = GetScanFileTypeList();
            // Excel is dropped when the device lacks ExcelConversion, so the eight-entry full list
            // becomes seven; no other format is filtered here.
            if (list.Contains(FileType.Excel) && !scanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.ExcelConversion))
            {
                list.Remove(FileType.Excel);
            }

            return list;
        }

        public List<FileType> GetScanFileTypeList(PushScanKeyType scanKeyType)
        {
            switch (scanKeyType)
            {
                case PushScanKeyType.FILE:
                case PushScanKeyType.EMAIL:
                    return GetFullList();
                case PushScanKeyType.IMAGE:
                    return GetImageList();
                // OCR and any unknown key type both get the text-only formats.
                case PushScanKeyType.OCR:
                default:
                    return new List<FileType>() { FileType.Msword, FileType.Rtf, FileType.Text };
            }
        }

        /// <summary>
        /// The order of this list is the order every full-list caller receives.
        /// </summary>
        List<FileType> GetFullList()
        {
            return new List<FileType>() { FileType.Pdf, FileType.Msword, FileType.Excel, FileType.Jpeg, FileType.Png, FileType.Rtf, FileType.Tiff, FileType.Text };
        }

        List<FileType> GetImageList()
        {
            // The image list keeps six formats and omits Rtf and Text from the full list, while
            // the OCR list keeps only three.
            return new List<FileType>() { FileType.Pdf, FileType.Jpeg, FileType.Png, FileType.Tiff, FileType.Msword, FileType.Excel };
        }
    }
}
