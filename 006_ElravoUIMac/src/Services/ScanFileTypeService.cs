using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Supplies the output file types offered for a scan, in display order. Every list returned
    /// passes through RemoveOCRRequriedFileType.
    /// </summary>
    public class ScanFileTypeService : IScanFileTypeService
    {
        /// <summary>
        /// Removes XPS and OOXML_DOCX in place and returns the same list instance. This happens
        /// only when an IDisableOCRFunction is registered and it reports OCR disabled for the
        /// current device's model.
        /// </summary>
        private List<FileType> RemoveOCRRequriedFileType(List<FileType> src)
        {
            if (Mvx.IoCProvider.CanResolve<IDisableOCRFunction>() && Mvx.IoCProvider.Resolve<IDisableOCRFunction>().IsOCRFunctionDisabled(ApplicationService.Instance.CurrentDevice.ModelName))
            {
                src.Remove(FileType.XPS);
                src.Remove(FileType.OOXML_DOCX);
                return src;
            }
            return src;
        }
        public List<FileType> GetScanFileTypeList()
        {
            return RemoveOCRRequriedFileType(new List<FileType>() { FileType.JPEG, FileType.TIFF, FileType.PNG, FileType.PDF, FileType.XPS, FileType.BMP, FileType.OOXML_DOCX });
        }


        public List<FileType> GetScanFileTypeList(ScanCapability scanCapability)
        {
            var ret = GetScanFileTypeList();
            // PNG stays only when the device lists SaveAsFileAppendTransparentPdf among its
            // advanced functions.
            if (ret.Contains(FileType.PNG) && !scanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.SaveAsFileAppendTransparentPdf)) ret.Remove(FileType.PNG);
            return RemoveOCRRequriedFileType(ret);
        }

        public List<FileType> GetScanFileTypeList(PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            List<FileType> ret;
            if(scanKeyType == ScanKeyType.PUSH_SCAN_TO_PC || scanKeyType == ScanKeyType.PUSH_SCAN_TO_EMAIL)
            {
                ret = new List<FileType>() { FileType.JPEG, FileType.TIFF, FileType.PNG, FileType.PDF, FileType.XPS, FileType.BMP, FileType.OOXML_DOCX };
            }
            else if(scanKeyType == ScanKeyType.PUSH_SCAN_TO_FILE)
            {
                ret = new List<FileType>() { FileType.JPEG, FileType.PDF, FileType.BMP, FileType.TIFF, FileType.PNG };
            }
            else
            {
                // Any other key type, such as PUSH_SCAN_TO_ANALYZE_IMAGE, gets TIFF, XPS and
                // OOXML_DOCX. With OCR disabled this shrinks to TIFF alone.
                ret = new List<FileType>() { FileType.TIFF, FileType.XPS, FileType.OOXML_DOCX };
            }
            return RemoveOCRRequriedFileType(ret);
        }
    }
}
