/*
 * Wraps one printer known to the local BrYNSvc Windows service behind IDevice, using that
 * service's COM object. The constructor first requires the service to be in the Running state. It
 * then creates the COM object and walks the devices the service reports. It keeps the id and basic
 * info of the first device whose serial number and connection type match the caller's, and throws
 * if none does. Each implemented query passes that stored id to one COM call inside a thread-pool
 * task and returns the output converted by a wrapper type or as a raw string or number. Dispose
 * nulls the shared COM reference, so queries started after it fail.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.PrintingMode;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.ReplaceCountInfo;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.Common.Util;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;
using BrYNSvcLib;
namespace Norvirex.AppDevKit.Query2.Device
{
    /// <summary>
    /// An instance exists only after the constructor found a match, so the readonly id and
    /// basic-info fields are always set on any object callers hold.
    /// </summary>
    internal class BrYNSvcDevice : IDevice, IDisposable
    {

        /// <summary>
        /// COM object created in the constructor, shared by every query and set to null by Dispose.
        /// </summary>
        private BrDeviceInfo _brDeviceInfo;
        /// <summary>
        /// Id the service assigned to the matched device, passed as the first argument of each
        /// per-device COM call.
        /// </summary>
        private readonly uint ulDeviceId;
        /// <summary>
        /// Basic info of the matched device, kept so QueryStatus can build its status from it
        /// without another lookup.
        /// </summary>
        private readonly Rendatix.AppDevKit.Query2.Communication.BrYNSvc.DeviceBasicInfo deviceBasicInfo;
        /// <summary>
        /// Service name checked on the local machine before any COM object is created.
        /// </summary>
        private readonly string _serviceName = "BrYNSvc";

        /// <summary>
        /// Throws a plain Exception in two cases, and in both no object is returned: the service is
        /// not running, or no enumerated device passes every check.
        /// </summary>
        public BrYNSvcDevice(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo)
        {
            ADKLogger.TraceVerbose("In ByYNDevice - " + deviceInfo.ModelName);
            {
                //Check if service is running
                using (System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(_serviceName, "."))
                {
                    // Only the exact Running state passes, so a service that is still starting or
                    // is paused is rejected as well as a stopped one.
                    if (sc.Status != System.ServiceProcess.ServiceControllerStatus.Running)
                    {
                        ADKLogger.TraceError($"{_serviceName} is {sc.Status} for {deviceInfo.ModelName}", new System.ServiceProcess.ServiceController[]{sc});
                        throw new Exception( "No " + _serviceName + " is running for " + deviceInfo.ModelName);
                    }
                }
            }

            // Creates the COM class registered under this CLSID and casts it to the library
            // interface; the cast throws if the object does not support that interface.
            _brDeviceInfo = (BrDeviceInfo)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("F2189AE3-E432-427F-93B6-38D1C6F5E8D4")));
            ADKLogger.TraceVerbose("In ByYNDevice - BrYnSvc is there " + deviceInfo.ModelName, new object[]{deviceInfo});

            // Built from the caller's info alone, before the device lookup, so DeviceType is
            // already set when QueryStatus needs it.
            DeviceInformation = DeviceInfo.DeviceInformation.CreateDeviceTypeOnlyDeviceInformation(deviceInfo);

            // Loop through all device IDs until we find a match

            uint ulNoOfDevice;
            // A count of zero skips the loop and falls through to the final throw.
            _brDeviceInfo.GetDeviceCount(out ulNoOfDevice);
            // Loop indexes run from 0 to count-1 and are mapped to service device ids, which need
            // not equal the index. Example: with count 3, a Network request, and the device at
            // index 1 having the right serial but port type 2, index 1 is skipped and index 2 is
            // tried. The first index that passes every check wins, and later ones are never read.
            for (uint ulItem = 0; ulItem < ulNoOfDevice; ulItem++)
            {
                uint devid;
                _brDeviceInfo.GetDeviceId(ulItem, out devid);
                object objDeviceInfoExtendedInternal;
                _brDeviceInfo.GetDeviceBasicInfo(devid, out objDeviceInfoExtendedInternal);
                // Wraps the raw COM output so SerialNO, PrinterPortType and ModelName can be
                // compared with the caller's values.
                Rendatix.AppDevKit.Query2.Communication.BrYNSvc.DeviceBasicInfo devInfo = new Rendatix.AppDevKit.Query2.Communication.BrYNSvc.DeviceBasicInfo(objDeviceInfoExtendedInternal);
                ADKLogger.TraceInfo($"In BrYNDevice - Get Device Info [{ulItem}] - Device ID : {devid} ", new object[] { deviceInfo, devInfo, ulItem, devid, objDeviceInfoExtendedInternal });
                // The serial number is checked first for every interface, using exact,
                // case-sensitive string equality.
                if (devInfo.SerialNO != deviceInfo.SerialNumber)
                {
                    ADKLogger.TraceInfo("In BrYNDevice - Serial No is not matched " + devInfo.SerialNO + " != " + deviceInfo.SerialNumber + " for " + deviceInfo.ModelName, new object[]{deviceInfo, devInfo});
                    continue;
                }

                // A continue inside this switch moves on to the next loop index, while a break
                // falls out of the switch and accepts the device.
                switch (deviceInfo.ConnectionInfo.Interface)
                {
                    case ConnectionType.Network:
                        // NET
                        if (devInfo.PrinterPortType != 3)
                        {
                            ADKLogger.TraceInfo($"In BrYNDevice - - Serial No is not matched for Net {devInfo.PrinterPortType} != 3 for {deviceInfo.ModelName}", new object[]{deviceInfo, devInfo});
                            continue;
                        }
                        break;

                    case ConnectionType.Usb:
                        // USB
                        if (devInfo.PrinterPortType != 2) // USB
                        {
                            ADKLogger.TraceInfo($"In BrYNDevice - Port Info is not matched for USB {devInfo.PrinterPortType} != 2 for {deviceInfo.ModelName}", new object[]{deviceInfo, devInfo});
                            continue;
                        }

                        // Only USB also requires the model name to match; a network device is
                        // accepted on serial number and port type alone.
                        if (devInfo.ModelName != deviceInfo.ModelName)
                        {
                            ADKLogger.TraceInfo("In BrYNDevice - ModelName is not matched " + devInfo.ModelName + " != " + deviceInfo.ModelName + " for " + deviceInfo.ModelName, new object[]{deviceInfo, devInfo});
                            continue;
                        }
                        break;

                    // Any other connection type never matches, so such a request always ends in
                    // the exception below.
                    default:
                        continue;
                }
                ADKLogger.TraceInfo("In BrYNDevice - Device is found " + devInfo.ModelName + " == " + deviceInfo.ModelName, new object[]{deviceInfo, devInfo, devid});
                 // These readonly fields can be assigned here only because this is the
                 // constructor; returning stops the search at the first match.
                 deviceBasicInfo = devInfo;
                 ulDeviceId = devid;
                return;
            }
            // Reached only when every enumerated device failed at least one check.
            ADKLogger.TraceError("In BrYNDevice - " + deviceInfo.ModelName);
            throw new Exception("No devInfo from BrYNSvc for " + deviceInfo.ModelName);
        }

        /// <summary>
        /// Builds a new three-item list on each read, so a caller that changes it does not affect
        /// later reads.
        /// </summary>
        public IEnumerable<QueryParam> QueryCapabilities
        {
            get
            {
                return new List<QueryParam>
                {
                    QueryParam.GetStatus,
                    QueryParam.GetFirmwareInfo,
                    QueryParam.GetTotalPageCount
                };
            }
        }

        public DeviceInfo.DeviceInformation DeviceInformation { get; }

        /// <summary>
        /// Drops the COM reference, then forces a collection and waits for finalizers, so the
        /// runtime wrapper around the COM object can be finalized before Dispose returns. Calling
        /// it again only repeats the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            _brDeviceInfo = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public Task<FaxMemoryInformation> QueryFaxMemoryInformation(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }

        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            // There is no catch here, so a COM failure faults the returned task instead of
            // producing a default value.
            return Task.Run<FirmwareInformation>(() =>
            {
                // Device information
                object firmwareInfoInternal;
                // The stored device id selects the printer; the untyped output is interpreted only
                // by the FirmInfo wrapper.
                _brDeviceInfo.GetFirmInfo(ulDeviceId, out firmwareInfoInternal);
                return new Rendatix.AppDevKit.Query2.Communication.BrYNSvc.FirmInfo(firmwareInfoInternal).CreateFirmwareInformation();
            });
        }

        public Task<FirmwareUpdateSetup> QueryFirmwareUpdateSetup(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }

        public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }

        public Task<SecureFucntionLockInformation> QuerySecureFunctionLockInformation(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }

        public Task<StatusInformation> QueryStatus(CancellationToken? token = null)
        {
            // COM errors propagate through the task, as in QueryFirmwareInformation.
            return Task.Run<StatusInformation>(() =>
            {

                // Device information
                object statusInfoExInternal;
                _brDeviceInfo.GetAllStatusEx( ulDeviceId, out statusInfoExInternal);
                // Combines the live status data with the basic info cached at construction, then
                // adjusts the message for the device type set in the constructor.
                return new Rendatix.AppDevKit.Query2.Communication.BrYNSvc.AllStatusExData(statusInfoExInternal).CreateStatusInformation(deviceBasicInfo)
                    .UpdateStatusInformationMessageByDeviceType(DeviceInformation.DeviceType);
            });
        }

        public Task<SubscInformation> QuerySubscInfo(CancellationToken? token = null)
        {
            // As with firmware and status, errors from the COM call fault the task.
            return Task.Run<SubscInformation>(() =>
            {
                // Device information
                object objFunctionInfoExtendedInternal;
                _brDeviceInfo.GetFunction( ulDeviceId, out objFunctionInfoExtendedInternal);
                return new Norvirex.AppDevKit.Query2.Communication.BrYNSvc.FunctionInfo(objFunctionInfoExtendedInternal).CreateSubscInformation();
            });
        }

        /// <summary>
        /// Any exception from the COM call is written to the trace and not rethrown, so the task
        /// completes normally even when the call fails.
        /// </summary>
        public Task<string> QueryErrorHistory(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetErrorHistory( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        /// <summary>
        /// pIndex is passed to the service unchanged; there is no range check here, so an
        /// out-of-range index is handled by the service, and any error is only traced.
        /// </summary>
        public Task<string> QueryErrorHistoryDescription(uint pIndex, CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetErrorHistoryDescription( ulDeviceId, pIndex, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        /// <summary>
        /// Same trace-and-continue handling, so the task still completes with a count when the call
        /// fails.
        /// </summary>
        public Task<uint> QueryErrorHistoryPageCount(uint pIndex, CancellationToken? token = null)
        {
            return Task.Run<uint>(() =>
            {

                // Device information
                uint pVal = 0;
                try
                {
                    _brDeviceInfo.GetErrorHistoryPageCount( ulDeviceId, pIndex, out pVal);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return pVal;
            });
        }

        public Task<string> QueryMachineInfo(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetMachineInfo( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        /// <summary>
        /// This and the following string queries share one pattern: one COM call keyed by the
        /// stored id, with failures traced and the string returned.
        /// </summary>
        public Task<string> QueryPageCountInfo(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    // The returned string is handed back as-is, without any parsing of its format.
                    _brDeviceInfo.GetPageCountInfo( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        public Task<string> QueryReplaceCountInfo(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetReplaceCountInfo( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        public Task<ReplaceCountInformation> QueryReplaceCountInfoByte(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }

        public Task<string> QueryJamsCountInfo(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetJamsCountInfo( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        public Task<string> QueryCoverageInfo(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetCoverageInfo( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        public Task<string> QueryNextCareInfo(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetNextCareInfo( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });

        }

        public Task<string> QueryMaintenceInfo(CancellationToken? token = null)
        {
            return Task.Run<string>(() =>
            {

                // Device information
                string strValue = string.Empty;
                try
                {
                    _brDeviceInfo.GetMaintenceInfo( ulDeviceId, out strValue);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return strValue;
            });
        }

        public Task<string> QueryPaperType(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// pIndex is forwarded unchanged, and a failing call leaves the task completed rather than
        /// faulted.
        /// </summary>
        public Task<uint> QueryPaperTypeCount(uint pIndex, CancellationToken? token = null)
        {
            return Task.Run<uint>(() =>
            {

                // Device information
                uint pType = 0;
                try
                {
                    _brDeviceInfo.GetPaperTypeCount( ulDeviceId, pIndex, out pType);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return pType;
            });
        }

        public Task<string> QueryMediaType(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same pattern as QueryPaperTypeCount, using the media-type call of the service.
        /// </summary>
        public Task<uint> QueryMediaTypeCount(uint pIndex, CancellationToken? token = null)
        {
            return Task.Run<uint>(() =>
            {

                // Device information
                uint pType = 0;
                try
                {
                    _brDeviceInfo.GetMediaTypeCount( ulDeviceId, pIndex, out pType);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return pType;
            });
        }

        /// <summary>
        /// Returns a type value for the given index; QueryPageFuncCount below takes the same index
        /// for its count.
        /// </summary>
        public Task<uint> QueryPageFuncType(uint pIndex, CancellationToken? token = null)
        {
            return Task.Run<uint>(() =>
            {

                // Device information
                uint pPageType = 0;
                try
                {
                    _brDeviceInfo.GetPageFuncType( ulDeviceId, pIndex, out pPageType);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return pPageType;
            });
        }

        public Task<uint> QueryPageFuncCount(uint pIndex, CancellationToken? token = null)
        {
            return Task.Run<uint>(() =>
            {

                // Device information
                uint pPageCount = 0;
                try
                {
                    _brDeviceInfo.GetPageFuncCount( ulDeviceId, pIndex, out pPageCount);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return pPageCount;
            });
        }

        /// <summary>
        /// Reads one scan counter selected by pIndex; failures are traced as in the other count
        /// queries.
        /// </summary>
        public Task<uint> QuerySpecifiedScanCount(uint pIndex, CancellationToken? token = null)
        {
            return Task.Run<uint>(() =>
            {

                // Device information
                uint pScanCount = 0;
                try
                {
                    _brDeviceInfo.GetScanCount( ulDeviceId, pIndex, out pScanCount);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return pScanCount;
            });

        }

        /// <summary>
        /// Only COMException is caught and mapped to a fallback mode; any other exception faults
        /// the task.
        /// </summary>
        public Task<PrintingMode> QueryPrintingMode(CancellationToken? token = null)
        {
            return Task.Run<PrintingMode>(() =>
            {
                try
                {
                    // Device information
                    uint lPMode;
                    _brDeviceInfo.GetPrintMode( ulDeviceId, out lPMode);
                    return new Norvirex.AppDevKit.Query2.Communication.BrYNSvc.PrintMode(lPMode).CreatePrintingMode();
                }
                catch (COMException ce)
                {
                    // ErrorCode holds the HRESULT as a signed int, so the unchecked cast is needed
                    // because 0xE0000006 exceeds int.MaxValue. That code maps to mode 1, and every
                    // other COM error maps to mode 0.
                    switch (ce.ErrorCode)
                    {
                        case unchecked((int)0xE0000006):
                            return new PrintingMode(1);
                        default:
                            return new PrintingMode(0);
                    }
                }
            });
        }

        /// <summary>
        /// This is one of the three entries in QueryCapabilities; like the other counts, it traces
        /// failures and completes normally.
        /// </summary>
        public Task<uint> QueryTotalPageCount(CancellationToken? token = null)
        {
            return Task.Run<uint>(() =>
            {

                // Device information
                uint pVal = 0;
                try
                {
                    _brDeviceInfo.GetTotalPage( ulDeviceId, out pVal);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
                return pVal;
            });

        }

        public Task<bool> QueryCacheParams(QueryParam[] pQueryParam, CancellationToken? pToken = null)
        {
            throw new NotImplementedException();
        }

        public Task<string> QueryLocalizationCountry(CancellationToken? token = null)
        {
            throw new NotImplementedException();
        }
    }
}
