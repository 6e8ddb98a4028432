/*
 * Builds the list of scan output file types offered to the user, optionally narrowed by the
 * device's scan capability or by the scan key type. Each public overload builds a fresh list and
 * passes it through RemoveOCRRequriedFileType. That method drops Xps and Msword when an
 * IDisableOCRFunction service is registered and reports OCR as disabled for the current device's
 * model name.
 */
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
    public class ScanFileTypeService : IScanFileTypeService
    {
        /// <summary>
        /// Removes from and returns the same list instance it was given. With no
        /// IDisableOCRFunction registered, the list comes back unchanged.
        /// </summary>
        private List<FileType> RemoveOCRRequriedFileType(List<FileType> src)
        {
            if (Mvx.IoCProvider.CanResolve<IDisableOCRFunction>() && Mvx.IoCProvider.Resolve<IDisableOCRFunction>().IsOCRFunctionDisabled(ApplicationService.Instance.CurrentDevice.ModelName))
            {
                src.Remove(FileType.Xps);
                src.Remove(FileType.Msword);
                return src;
            }
            return src;
        }
        public List<FileType> GetScanFileTypeList()
        {
            return RemoveOCRRequriedFileType(new List<FileType>() { FileType.Jpeg, FileType.Tiff, FileType.Png, FileType.Pdf, FileType.Xps, FileType.Bmp, FileType.Msword });
        }


        public List<FileType> GetScanFileTypeList(ScanCapability scanCapability)
        {
            var ret = GetScanFileTypeList();
            // Png stays only when the device lists SaveAsFileAppendTransparentPdf among its
            // advanced functions. For example, a device without it gets Jpeg, Tiff, Pdf, Xps, Bmp
            // and Msword.
            if (ret.Contains(FileType.Png) && !scanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.SaveAsFileAppendTransparentPdf)) ret.Remove(FileType.Png);
            return RemoveOCRRequriedFileType(ret);
        }

        public List<FileType> GetScanFileTypeList(PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            List<FileType> ret;
            // IMAGE and EMAIL get the full list. FILE gets five types without Xps or Msword, so
            // OCR filtering never changes it. Every other key type gets Tiff, Xps and Msword,
            // which shrinks to Tiff alone when OCR is disabled.
            if(scanKeyType == ScanKeyType.IMAGE || scanKeyType == ScanKeyType.EMAIL)
            {
                ret = new List<FileType>() { FileType.Jpeg, FileType.Tiff, FileType.Png, FileType.Pdf, FileType.Xps, FileType.Bmp, FileType.Msword };
            }
            else if(scanKeyType == ScanKeyType.FILE)
            {
                ret = new List<FileType>() { FileType.Jpeg, FileType.Pdf, FileType.Bmp, FileType.Tiff, FileType.Png };
            }
            else
            {
                ret = new List<FileType>() { FileType.Tiff, FileType.Xps, FileType.Msword };
            }
            return RemoveOCRRequriedFileType(ret);
        }
    }
}
