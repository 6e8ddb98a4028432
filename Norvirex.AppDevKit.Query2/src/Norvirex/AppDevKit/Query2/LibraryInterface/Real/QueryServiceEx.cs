/*
 * Builds query services over devices reached by network, USB print queue, USB scanner,
 * HTTP-over-USB bridge or BrYNSvc, and wraps the answers in QueryServiceExResult. The static
 * factories pick a device creator from the connection details, turn creation failures into
 * QueryState values and wrap the resulting IDevice in an instance. Each instance answers
 * QueryDeviceInformationXmlAsync by dispatching on QueryParam and mapping exceptions to states.
 * GetQueryCapabilities records the device type name and settings, and RestoreService rebuilds a
 * device from them. The instance owns its device and disposes it.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Device;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;
using Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.ReplaceCountInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.Network;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.Device.USB;
using Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    public class QueryServiceEx : IQueryServiceEx
    {
        /// <summary>
        /// Constructs BrYNSvcDevice on a thread-pool thread through Task.Run, so the constructor's
        /// work does not run on the caller's thread. Any exception from it becomes an ErrorOthers
        /// result instead of being thrown.
        /// </summary>
        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceViaBrYNSvcAsync(DeviceInfo deviceInfo)
        {
            try
            {
                var dev = await Task.Run(() => new Device.BrYNSvcDevice(deviceInfo)).ConfigureAwait(false);
                return new QueryServiceExResult<IQueryServiceEx>(
                    new QueryServiceEx(dev));
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.ErrorOthers, e);
            }
        }

        /// <summary>
        /// Chooses the creation path in a fixed order: useBrYNSvc wins regardless of interface,
        /// then network, then the HTTP-over-USB bridge, then device category. For example, a USB
        /// printer that supports HttpOverUSBBridge takes the bridge path and never resolves a
        /// printer name. Unlike the helpers, this method itself throws NotSupportedException when
        /// no path matches.
        /// </summary>
        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceAsync(DeviceInfo deviceInfo, CultureInfo culture = null, 
            CancellationToken? token = default, TimeSpan? connectionTimeout = null,
            bool useBrYNSvc = false)
        {
            // Computed for every path, but only the network and bridge creators receive it, as
            // their isViaPhoenix argument.
            var isEstablished = deviceInfo.SupportedFunctions.Contains(SupportFunction.EstablishFromBrYNSvc);
            if (useBrYNSvc)
            {
                return await CreateServiceViaBrYNSvcAsync(deviceInfo);
            }

            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                return
                    await CreateServiceAsync(deviceInfo.ConnectionInfo.IPAddress, culture, token, connectionTimeout, isEstablished).ConfigureAwait(false);
            }

            if (deviceInfo.SupportedFunctions.Contains(SupportFunction.HttpOverUSBBridge))
            {
                return await CreateServiceForUsbDeviceViaHttpOverUSBBridgeAsync(deviceInfo, culture, token, connectionTimeout, isEstablished).ConfigureAwait(false); 
            }
            
            // ResolvePrinterName runs here in the caller, before the helper's try block. Its
            // NotSupportedException therefore propagates out of this method instead of becoming an
            // ErrorOthers result.
            if (deviceInfo.Category == DeviceCategory.Printer)
            {
                return
                    await CreateServiceForUsbDeviceAsync(deviceInfo.ResolvePrinterName(), culture, token, connectionTimeout).ConfigureAwait(false);
            }
            if (deviceInfo.Category == DeviceCategory.VirtualPrinter)
            {
                // Virtual printers take the same path as printers but pass true for bSyncTime.
                return
                    await CreateServiceForUsbDeviceAsync(deviceInfo.ResolvePrinterName(), culture, token, connectionTimeout, true).ConfigureAwait(false);
            }
            if (deviceInfo.Category == DeviceCategory.Scanner)
            {
                // Scanners are opened by vendor and product ID rather than by a print queue name.
                return
                    await CreateServiceForUsbScannerDeviceAsync(deviceInfo.ConnectionInfo.VendorID,
                        deviceInfo.ConnectionInfo.ProductID, culture, token, connectionTimeout).ConfigureAwait(false);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Rebuilds a service from data written by GetQueryCapabilities, matching DeviceClassName
        /// against the simple type names NetworkDevice and USBDevice. A network device gets a new
        /// client factory that uses the stored CommunicationTimeout. Any other class name ends in a
        /// plain Exception, and a null capabilities argument fails on the first member access.
        /// </summary>
        public static QueryServiceEx RestoreService(QueryCapabilities capabilities)
        {
            var data = capabilities.SerializedData;
            if (data.DeviceClassName == typeof(NetworkDevice).Name)
            {
                var deviceInfo = SerializableObject.DeserializeFrom<NetworkDeviceDeviceSerializableObject>(data);
                var inst = NetworkDeviceCreater.Create(new BrNetworkClientFactory(new TimeSpan?(deviceInfo.CommunicationTimeout)), deviceInfo);
                return new QueryServiceEx(inst);
            }
            else if (data.DeviceClassName == typeof(USBDevice).Name)
            {
                var deviceInfo = SerializableObject.DeserializeFrom<USBDeviceDeviceSerializableObject>(data);
                var inst = USBDeviceCreater.Create(deviceInfo);
                return new QueryServiceEx(inst);
            }
            throw new Exception();
        }

        /// <summary>
        /// Opens the scanner through the fixed FitModelWinUSBGuid interface GUID. A
        /// PJLCommandException whose Result says another communication holds the device becomes
        /// OtherAppliConnection, without the exception attached. The filter on that catch lets
        /// every other exception, other PJL ones included, fall through to ErrorOthers.
        /// </summary>
        private static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceForUsbScannerDeviceAsync(int vid, int pid,
            CultureInfo culture = null, CancellationToken? token = default, TimeSpan? connectionTimeout = null)
        {
            try
            {
                var inst = await USBDeviceCreater.CreateDocumentScannerDeviceAsync(
                    vid, pid, ScannerWinUSBGuids.FitModelWinUSBGuid, culture, connectionTimeout, token).ConfigureAwait(false);
                return new QueryServiceExResult<IQueryServiceEx>(
                    new QueryServiceEx(inst));
            }
            catch (Communication.Command.PJLCommand.Common.PJLCommandException e) when (e.Result == Communication.USB.Connection.IF.BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.OtherAppliConnection);
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.ErrorOthers, e);
            }
        }

        /// <summary>
        /// Public entry for bridge-connected USB devices. The whole DeviceInfo goes to the creator,
        /// and errors map to states the same way as in the scanner helper.
        /// </summary>
        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceForUsbDeviceViaHttpOverUSBBridgeAsync(DeviceInfo deviceInfo,
            CultureInfo culture = null, CancellationToken? token = default, TimeSpan? connectionTimeout = null, bool isViaPhoenix = false)
        {
            try
            {
                var inst = await USBDeviceCreater.CreateHttpOverUSBDeviceAsync(
                    deviceInfo, culture, connectionTimeout, token, isViaPhoenix).ConfigureAwait(false);
                return new QueryServiceExResult<IQueryServiceEx>(
                    new QueryServiceEx(inst));
            }
            catch (Communication.Command.PJLCommand.Common.PJLCommandException e) when (e.Result == Communication.USB.Connection.IF.BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.OtherAppliConnection);
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.ErrorOthers, e);
            }
        }

        /// <summary>
        /// Produces status XML for an offline device without contacting any device. The offline
        /// status code is turned into a printer message in the given culture, and lock and
        /// subscription data are passed as null.
        /// </summary>
        public static string GetOfflineStatusXml(CultureInfo culture = null)
        {
            var dummy = StatusInformation.CreateOfflineStatus(
                    new StatusMessageResourceLib.StatusMessage.LocalStatusMessage(DeviceType.Printer, culture)
                            .GetMessage(StatusInformation.OFFLINE_StatusCode)
                        );
            return StatusInformationXmlHelper.ToXMLString(dummy, null, null);
        }

        /// <summary>
        /// bSyncTime is forwarded to the printer creator, and in CreateServiceAsync only the
        /// virtual-printer path sets it. Errors map the same way as in the scanner helper.
        /// </summary>
        private static async Task<QueryServiceExResult<IQueryServiceEx>>
                CreateServiceForUsbDeviceAsync(string printerName, CultureInfo culture = null,
                    CancellationToken? token = default, TimeSpan? connectionTimeout = null, bool bSyncTime = false)
        {
            try
            {
                var inst = await USBDeviceCreater.CreatePrinterDeviceAsync(printerName, culture, connectionTimeout, token, bSyncTime).ConfigureAwait(false);
                return new QueryServiceExResult<IQueryServiceEx>(
                    new QueryServiceEx(inst));
            }
            catch (Communication.Command.PJLCommand.Common.PJLCommandException e) when (e.Result == Communication.USB.Connection.IF.BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.OtherAppliConnection);
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.ErrorOthers, e);
            }
        }

        /// <summary>
        /// BrIPAddress.Create runs inside the try, so a failure while parsing destination becomes
        /// an ErrorOthers result. This path has no OtherAppliConnection mapping.
        /// </summary>
        private static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceAsync(string destination,
            CultureInfo culture = null, CancellationToken? token = default, TimeSpan? connectionTimeout = null, bool isViaPhoenix = false)
        {
            try
            {
                var factory = new BrNetworkClientFactory(connectionTimeout);
                var addr = BrIPAddress.Create(destination);
                var inst = await NetworkDeviceCreater.CreateDeviceAsync(factory, addr, culture, token, isViaPhoenix).ConfigureAwait(false);
                return new QueryServiceExResult<IQueryServiceEx>(
                    new QueryServiceEx(inst));
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(
                    QueryState.ErrorOthers, e);
            }
        }

        /// <summary>
        /// _SubscInformation starts null so that the first GetStatus query fetches subscription
        /// data from the device.
        /// </summary>
        public QueryServiceEx(IDevice device)
        {
            this._Device = device;
            this._SubscInformation = null;
        }

        /// <summary>
        /// Dispatches target to the matching device query and returns XML, a raw string, or a
        /// number rendered with ToString. Targets that cast pParameter to uint need a boxed uint:
        /// null or any other type makes the unboxing throw, and the last catch reports that as
        /// ErrorOthers. Targets not listed return ErrorInvalidParam.
        /// </summary>
        public async Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = default, object pParameter = null)
        {
            try
            {
                switch (target)
                {
                    case QueryParam.GetFirmwareInfo:
                        var fwInfo = await this._Device.QueryFirmwareInformation(token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(
                            FirmwareInformationXmlHelper.ToXMLString(fwInfo));
                    case QueryParam.GetFirmwareUpdateSetup:
                        var fufInfo = await this._Device.QueryFirmwareUpdateSetup(token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(
                            FirmwareUpdateSetupXmlHelper.ToXMLString(fufInfo));
                    case QueryParam.GetStatus:
                        var status = await this._Device.QueryStatus(token).ConfigureAwait(false);
                        // Lock data is fetched only when the device lists
                        // GetSecureFunctionLockInfo among its capabilities; otherwise null goes to
                        // the XML writer.
                        var lockInfo = _Device.QueryCapabilities.Contains(QueryParam.GetSecureFunctionLockInfo) 
                                        ? await this._Device.QuerySecureFunctionLockInformation(token)
                                        : null;
                        // Subscription data is fetched once and cached for later status queries,
                        // using a null token, so the caller's token cannot cancel it. If the
                        // device returns null, null is stored and the next call queries again.
                        var subscInfo = _SubscInformation ?? await this._Device.QuerySubscInfo(null).ConfigureAwait(false);
                        _SubscInformation = subscInfo;
                        StatusInformation convertStatus;
                        // In subscription mode the status type is forced to Ready unless
                        // ShouldDisplayInkLow is set. For example, a device reporting an ink-low
                        // type is shown as Ready when ShouldDisplayInkLow is false. Code, message,
                        // method type and supplies are carried over.
                        if (subscInfo?.IsInSubscriptionMode == true)
                        {
                            convertStatus = new StatusInformation(status.StatusCode, status.StatusMessage,
                                                    subscInfo.ShouldDisplayInkLow ? status.StatusType : StatusType.Ready,
                                                    status.MethodType, status.Supplies,  string.Empty,  false);
                            // When life-page status must be hidden, every ink or toner supply has
                            // both life-page entries marked unsupported and its own status set to
                            // Ready. These edits apply to the supply objects in status.Supplies,
                            // the collection passed to convertStatus above.
                            if (!subscInfo.ShouldDisplayLifePageStatus)
                            {
                                foreach (var item in status.Supplies)
                                {
                                    if (item is InkTonnerSupplyStatus inkStatus)
                                    {
                                        inkStatus.IsoLifePageStatus.IsSupported = false;
                                        inkStatus.CoverageLifePageStatus.IsSupported = false;
                                        inkStatus.StatusType = SuppliesStatusType.Ready;
                                    }
                                }
                            }
                            return new QueryServiceExResult<string>(
                            StatusInformationXmlHelper.ToXMLString(convertStatus, lockInfo, subscInfo));
                        } else {
                            // Outside subscription mode the unmodified status is written with a
                            // fixed default SubscInformation, not the cached one.
                            return new QueryServiceExResult<string>(
                            StatusInformationXmlHelper.ToXMLString(status, lockInfo, new SubscInformation(false,true,true,true,false,false)));
                        }
                    case QueryParam.GetScanCount:
                        var scanCounter = await this._Device.QueryScanCount(token).ConfigureAwait(false);
                        // A null or empty scan counter yields an empty string instead of XML.
                        return new QueryServiceExResult<string>(
                            scanCounter == null || scanCounter.Count == 0 ? string.Empty : ScanCountInformationXmlHelper.ToXMLString(scanCounter));
                    case QueryParam.GetFaxMemoryInfo:
                        var faxMemory = await this._Device.QueryFaxMemoryInformation(token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(
                            FaxMemoryInformationXmlHelper.ToXmlString(faxMemory));
                    case QueryParam.GetSecureFunctionLockInfo:
                        var sfl = await this._Device.QuerySecureFunctionLockInformation(token);
                        return new QueryServiceExResult<string>(
                            StatusInformationXmlHelper.ToXMLString(sfl));
                    case QueryParam.GetErrorHistory:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryErrorHistory(token).ConfigureAwait(false));
                    case QueryParam.GetErrorHistoryDescription:
                        var ehdNumber = (uint)pParameter;
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryErrorHistoryDescription(ehdNumber, token).ConfigureAwait(false));
                    case QueryParam.GetErrorHistoryPageCount:
                        var ehpcNumber = (uint)pParameter;
                        var ehpc = await this._Device.QueryErrorHistoryPageCount(ehpcNumber, token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(ehpc.ToString());
                    case QueryParam.GetMachineInfo:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryMachineInfo(token).ConfigureAwait(false));
                    case QueryParam.GetPageCountInfo:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryPageCountInfo(token).ConfigureAwait(false));
                    case QueryParam.GetReplaceCountInfo:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryReplaceCountInfo(token).ConfigureAwait(false));
                    case QueryParam.GetReplaceCountInfoByte:
                        var rpbtInfo = await this._Device.QueryReplaceCountInfoByte(token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(
                            StatusInformationXmlHelper.ToXMLString(rpbtInfo));
                    case QueryParam.GetJamsCountInfo:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryJamsCountInfo(token).ConfigureAwait(false));
                    case QueryParam.GetCoverageInfo:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryCoverageInfo(token).ConfigureAwait(false));
                    case QueryParam.GetNextCareInfo:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryNextCareInfo(token).ConfigureAwait(false));
                    case QueryParam.GetMaintenceInfo:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryMaintenceInfo(token).ConfigureAwait(false));
                    case QueryParam.GetPaperType:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryPaperType(token).ConfigureAwait(false));
                    case QueryParam.GetPaperTypeCount:
                        var ptcNumber = (uint)pParameter;
                        var ptc = await this._Device.QueryPaperTypeCount(ptcNumber, token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(ptc.ToString());
                    case QueryParam.GetMediaType:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryMediaType(token).ConfigureAwait(false));
                    case QueryParam.GetMediaTypeCount:
                        var mtcNumber = (uint)pParameter;
                        var mtc = await this._Device.QueryMediaTypeCount(mtcNumber, token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(mtc.ToString());
                    case QueryParam.GetPageFuncType:
                        var pftNumber = (uint)pParameter;
                        var pft = await this._Device.QueryPageFuncType(pftNumber, token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(pft.ToString());
                    case QueryParam.GetPageFuncCount:
                        var pfcNumber = (uint)pParameter;
                        var pfc = await this._Device.QueryPageFuncCount(pfcNumber, token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(pfc.ToString());
                    case QueryParam.GetSpecifiedScanCount:
                        var ssNumber = (uint)pParameter;
                        var ss = await this._Device.QuerySpecifiedScanCount(ssNumber, token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(ss.ToString());
                    case QueryParam.GetTotalPageCount:
                        var tpc = await this._Device.QueryTotalPageCount(token).ConfigureAwait(false);
                        return new QueryServiceExResult<string>(tpc.ToString());
                    case QueryParam.CacheParams:
                        var queryParams = pParameter as QueryParam[];
                        var cacheResult = await this._Device.QueryCacheParams(queryParams, token).ConfigureAwait(false);
                        // A false cache result is returned as null; true becomes the string
                        // "True".
                        return new QueryServiceExResult<string>(cacheResult ? cacheResult.ToString(): null);
                    case QueryParam.GetLocalizationCountry:
                        return new QueryServiceExResult<string>(
                               await this._Device.QueryLocalizationCountry(token).ConfigureAwait(false));
                    default:
                        return new QueryServiceExResult<string>(QueryState.ErrorInvalidParam);
                }
            }
            catch (NotSupportedException e)
            {
                // These specific catches must stay ahead of the general one. Unsupported
                // functions, another application's exclusive connection and bridge failures each
                // get their own QueryState, and all of these results carry the exception.
                return new QueryServiceExResult<string>(
                    QueryState.ErrorUnavaliableFunction, e);
            }
            catch (Communication.Command.PJLCommand.Common.PJLCommandException e) when (e.Result == Communication.USB.Connection.IF.BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                return new QueryServiceExResult<string>(
                    QueryState.OtherAppliConnection, e);
            }
            catch (HttpOverUSBBridgeException e)
            {
                return new QueryServiceExResult<string>(
                    QueryState.ErrorBridgeHasProblem, e);
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<string>(
                    QueryState.ErrorOthers, e);
            }
        }

        /// <summary>
        /// Builds a new list from the device capabilities on every access, so callers can change it
        /// without touching the device.
        /// </summary>
        public List<QueryParam> SupportParams => this._Device.QueryCapabilities.ToList();


        /// <summary>
        /// Records the device for RestoreService. The exact runtime type is compared, so a subclass
        /// of NetworkDevice or USBDevice gets null settings, and RestoreService accepts only the
        /// two exact names.
        /// </summary>
        public QueryCapabilities GetQueryCapabilities()
        {
            SerializableObject param;
            if (this._Device.GetType() == typeof(NetworkDevice))
            {
                param = NetworkDeviceCreater.CreateSerializableObject((NetworkDevice)this._Device);
            }
            else if (this._Device.GetType() == typeof(USBDevice))
            {
                param = USBDeviceCreater.CreateSerializableObject((USBDevice)this._Device);
            }
            else
            {
                param = null;
            }
            var data = new QuerySerializableObject(this._Device.GetType().Name, param);
            return new QueryCapabilities(this.SupportParams)
            {
                SerializedData = data
            };
        }

        /// <summary>
        /// The wrapped device, owned by this instance and disposed with it.
        /// </summary>
        private IDevice _Device { get; }
        /// <summary>
        /// Subscription data cached by the GetStatus branch.
        /// </summary>
        private SubscInformation _SubscInformation { get; set; }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// disposedValue ensures the device is disposed at most once, whether the call comes from
        /// Dispose or from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                this._Device?.Dispose();
                disposedValue = true;
            }
        }

        ~QueryServiceEx()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer because the device has already been released.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
