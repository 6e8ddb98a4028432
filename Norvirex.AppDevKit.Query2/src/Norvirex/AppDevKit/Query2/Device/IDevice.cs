/*
 * Declares the full query surface of a disposable device. Each query asks the device
 * asynchronously for one kind of information and returns it as a typed object, a string or a uint.
 * Topics include status, firmware, counters, error history, paper and media. Every query takes an
 * optional nullable CancellationToken, and several also take a uint pIndex. QueryCapabilities
 * exposes QueryParam values, the same enum whose members name most of these queries.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.Device
{
    public interface IDevice : IDisposable
    {
        /// <summary>
        /// Synchronous property, unlike the queries below, which all return Tasks.
        /// </summary>
        DeviceInformation DeviceInformation { get; }

        Task<StatusInformation> QueryStatus(System.Threading.CancellationToken? token = null);

        Task<Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo.FirmwareInformation> QueryFirmwareInformation(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Written fully qualified because the Rendatix type shares its name with its own
        /// namespace.
        /// </summary>
        Task<Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup.FirmwareUpdateSetup> QueryFirmwareUpdateSetup(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Returns a list of ScanCountInformation rather than a single record.
        /// </summary>
        Task<List<ScanCountInformation>> QueryScanCount(System.Threading.CancellationToken? token = null);

        Task<FaxMemoryInformation> QueryFaxMemoryInformation(System.Threading.CancellationToken? token = null);

        Task<SecureFucntionLockInformation> QuerySecureFunctionLockInformation(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// DeviceInfo here resolves to the child namespace of Norvirex.AppDevKit.Query2.Device,
        /// which encloses this interface.
        /// </summary>
        Task<DeviceInfo.SubscInfo.SubscInformation> QuerySubscInfo(System.Threading.CancellationToken? token = null);

        Task<string> QueryMachineInfo(System.Threading.CancellationToken? token = null);

        Task<string> QueryErrorHistory(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// The whole history comes back as one string, while this query and the next take a pIndex
        /// and return data for a single index.
        /// </summary>
        Task<string> QueryErrorHistoryDescription(uint pIndex, System.Threading.CancellationToken? token = null);

        Task<uint> QueryErrorHistoryPageCount(uint pIndex, System.Threading.CancellationToken? token = null);

        Task<string> QueryPageCountInfo(System.Threading.CancellationToken? token = null);

        Task<string> QueryReplaceCountInfo(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Counterpart of QueryReplaceCountInfo that returns a ReplaceCountInformation object
        /// instead of a string.
        /// </summary>
        Task<DeviceInfo.ReplaceCountInfo.ReplaceCountInformation> QueryReplaceCountInfoByte(System.Threading.CancellationToken? token = null);

        Task<string> QueryJamsCountInfo(System.Threading.CancellationToken? token = null);

        Task<string> QueryCoverageInfo(System.Threading.CancellationToken? token = null);

        Task<string> QueryNextCareInfo(System.Threading.CancellationToken? token = null);

        Task<string> QueryMaintenceInfo(System.Threading.CancellationToken? token = null);

        Task<string> QueryPaperType(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Paper and media each pair a string query with a uint count query that takes a pIndex.
        /// </summary>
        Task<uint> QueryPaperTypeCount(uint pIndex, System.Threading.CancellationToken? token = null);

        Task<string> QueryMediaType(System.Threading.CancellationToken? token = null);

        Task<uint> QueryMediaTypeCount(uint pIndex, System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Page function type and count both take a pIndex and return a uint.
        /// </summary>
        Task<uint> QueryPageFuncType(uint pIndex, System.Threading.CancellationToken? token = null);
        Task<uint> QueryPageFuncCount(uint pIndex, System.Threading.CancellationToken? token = null);

        Task<uint> QuerySpecifiedScanCount(uint pIndex, System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Takes no index, unlike the other uint queries.
        /// </summary>
        Task<uint> QueryTotalPageCount(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// The only query that takes an array of QueryParam values; its token parameter is named
        /// pToken rather than token.
        /// </summary>
        Task<bool> QueryCacheParams(QueryParam[] pQueryParam, System.Threading.CancellationToken? pToken = null);

        Task<string> QueryLocalizationCountry(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Most QueryParam members mirror a query on this interface, for example GetTotalPageCount
        /// and QueryTotalPageCount.
        /// </summary>
        IEnumerable<QueryParam> QueryCapabilities { get; }
    }
}
