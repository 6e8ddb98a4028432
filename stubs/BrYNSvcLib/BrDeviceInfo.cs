// Stand-in for the COM interop of the device-information Windows service (BrYnSvc): the interface its COM class implements. The service is not part of this build; creating the COM class fails here.
using System.Runtime.InteropServices;

namespace BrYNSvcLib
{
    [ComImport]
    [Guid("0B6A6B9E-6F1E-4E4C-9E51-3C3C2E0F8A10")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface BrDeviceInfo
    {
        void GetDeviceCount(out uint count);
        void GetDeviceId(uint index, out uint deviceId);
        void GetDeviceBasicInfo(uint deviceId, out object basicInfo);
        void GetFirmInfo(uint deviceId, out object firmInfo);
        void GetAllStatusEx(uint deviceId, out object statusInfo);
        void GetFunction(uint deviceId, out object functionInfo);
        void GetErrorHistory(uint deviceId, out string value);
        void GetErrorHistoryDescription(uint deviceId, uint index, out string value);
        void GetErrorHistoryPageCount(uint deviceId, uint index, out uint value);
        void GetMachineInfo(uint deviceId, out string value);
        void GetPageCountInfo(uint deviceId, out string value);
        void GetReplaceCountInfo(uint deviceId, out string value);
        void GetJamsCountInfo(uint deviceId, out string value);
        void GetCoverageInfo(uint deviceId, out string value);
        void GetNextCareInfo(uint deviceId, out string value);
        void GetMaintenceInfo(uint deviceId, out string value);
        void GetPaperTypeCount(uint deviceId, uint index, out uint value);
        void GetMediaTypeCount(uint deviceId, uint index, out uint value);
        void GetPageFuncType(uint deviceId, uint index, out uint value);
        void GetPageFuncCount(uint deviceId, uint index, out uint value);
        void GetScanCount(uint deviceId, uint index, out uint value);
        void GetPrintMode(uint deviceId, out uint mode);
        void GetTotalPage(uint deviceId, out uint value);
    }
}
