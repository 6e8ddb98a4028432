// Query2 (written from its callers): a USB device reached through the local HTTP-over-USB bridge service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.ReplaceCountInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Rendatix.AppDevKit.Query2.Communication.USB.HttpOverUSB;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
    /// <summary>
    /// Creating it asks the bridge for the device's URL; a bridge that is not there, or that does
    /// not know the device, throws HttpOverUSBBridgeException. The bridge carries the device's web
    /// pages, none of the queries of this interface, so it lists no query in QueryCapabilities.
    /// </summary>
    public class HttpOverUSBDevice : IDevice
    {
        public HttpOverUSBDevice(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, CultureInfo culture, CancellationToken? token)
        {
            // The bridge lookup runs synchronously in the constructor, keyed by the vendor and
            // product IDs from the connection info. It returns the URL together with an additional
            // result.
            var result = HttpOverUsbUtils.GetDeviceUrlViaHttpOverUsbBridge(deviceInfo.ConnectionInfo.VendorID, deviceInfo.ConnectionInfo.ProductID);
            // A null or empty URL means the bridge gave no URL for the device. The additional
            // result goes into the exception message.
            if (string.IsNullOrEmpty(result.deviceUrl))
            {
                throw new HttpOverUSBBridgeException($"the bridge has no URL for the device [{result.additionalResult}]");
            }
            DeviceUrl = result.deviceUrl;
            // Only the device type is filled in, taken from deviceInfo, and the device itself is
            // not queried.
            DeviceInformation = DeviceInfo.DeviceInformation.CreateDeviceTypeOnlyDeviceInformation(deviceInfo);
        }

        /// <summary>
        /// Set once from the bridge and fixed for the life of the object.
        /// </summary>
        public string DeviceUrl { get; }

        public DeviceInfo.DeviceInformation DeviceInformation { get; }

        /// <summary>
        /// Returns a new empty list on every read, so a caller that checks capabilities first never
        /// calls the query members below.
        /// </summary>
        public IEnumerable<QueryParam> QueryCapabilities => new List<QueryParam>();

        /// <summary>
        /// Every query member throws NotSupportedException as soon as it is called, regardless of
        /// its arguments.
        /// </summary>
        public Task<StatusInformation> QueryStatus(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<FirmwareUpdateSetup> QueryFirmwareUpdateSetup(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<FaxMemoryInformation> QueryFaxMemoryInformation(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<SecureFucntionLockInformation> QuerySecureFunctionLockInformation(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<SubscInformation> QuerySubscInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryMachineInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryErrorHistory(CancellationToken? token = null) => throw new NotSupportedException();
        /// <summary>
        /// The overloads that take pIndex throw before the index is used, so no index is checked or
        /// rejected separately.
        /// </summary>
        public Task<string> QueryErrorHistoryDescription(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
        public Task<uint> QueryErrorHistoryPageCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryPageCountInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryReplaceCountInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<ReplaceCountInformation> QueryReplaceCountInfoByte(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryJamsCountInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryCoverageInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryNextCareInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryMaintenceInfo(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryPaperType(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<uint> QueryPaperTypeCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
        public Task<string> QueryMediaType(CancellationToken? token = null) => throw new NotSupportedException();
        public Task<uint> QueryMediaTypeCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
        public Task<uint> QueryPageFuncType(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
        public Task<uint> QueryPageFuncCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
        public Task<uint> QuerySpecifiedScanCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
        public Task<uint> QueryTotalPageCount(CancellationToken? token = null) => throw new NotSupportedException();
        /// <summary>
        /// QueryCacheParams also throws, so no parameters can be prefetched or cached for this
        /// device.
        /// </summary>
        public Task<bool> QueryCacheParams(QueryParam[] pQueryParam, CancellationToken? pToken = null) => throw new NotSupportedException();
        public Task<string> QueryLocalizationCountry(CancellationToken? token = null) => throw new NotSupportedException();

        /// <summary>
        /// Nothing to release, because the object holds only the URL and the device information.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
