// Written from its callers (032's providers and device services resolve these through RDI) and from 037's ADK classes that implement them: the contracts between Elravo.Functions and the ADK.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;

namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Scan contract: SetDeviceInfo takes the device and an optional capability already known, and
    /// returns a bool. StartScan reports status, progress, per-page progress and wait times through
    /// callbacks while its task runs.
    /// </summary>
    public interface IADKScan
    {
        bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ScanCapability capability = null);
        Task<ScanCapability> GetScanCapabilities();
        /// <summary>
        /// The five arguments after param are separate callbacks, and waitTimeCallback receives a
        /// ushort.
        /// </summary>
        Task<ADKScanResult> StartScan(ScanProviderParam param, Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback,
            Action<ADKScanPageProgress> pageProgressCallback, Action<ushort> waitTimeCallback);
        void Abort(bool force = false);
        /// <summary>
        /// Reports an ADF state for the given paper source, apart from any scan.
        /// </summary>
        Task<ADKScanAdfState> CheckDocumentExistence(ScanPaperSource source);
    }

    /// <summary>
    /// Print contract: capabilities and the print area come back synchronously through out
    /// parameters alongside a result code, while preview and print are tasks with status and
    /// progress callbacks.
    /// </summary>
    public interface IADKPrint
    {
        bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, PrintCapability capability = null);
        ElravoPrintServiceResult GetPrintCapabilities(out PrintCapability pbParam);
        ElravoPrintServiceResult GetPrintArea(PrintTicket ticket, out PrintArea printArea);
        Task<ADKPrintPreviewResult> StartCreatePrintPreview(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback);
        Task<ADKPrintResult> StartPrint(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback);
        /// <summary>
        /// Takes a force flag that defaults to false, unlike the parameterless Abort of the ES
        /// print, fax and data control contracts.
        /// </summary>
        void Abort(bool force = false);
    }

    /// <summary>
    /// Same shape as IADKPrint with its own types, except that GetPrintArea takes the provider
    /// parameter instead of a ticket.
    /// </summary>
    public interface IADKESPrint
    {
        bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ESPrintCapability capability = null);
        ElravoESPrintServiceResult GetPrintCapabilities(out ESPrintCapability pbParam);
        ElravoESPrintServiceResult GetPrintArea(ESPrintProviderParam ticket, out PrintArea printArea);
        Task<ADKESPrintPreviewResult> StartCreatePrintPreview(ESPrintProviderParam param, Action<ADKESPrintStatus> statusCallback, Action<ADKESPrintPreviewProgress> progressCallback);
        Task<ADKESPrintResult> StartPrint(ESPrintProviderParam param, Action<ADKESPrintStatus> statusCallback, Action<ADKESPrintProgress> progressCallback);
        void Abort();
    }

    /// <summary>
    /// GetPrintArea takes a FaxTxParam, while preview and send take a FaxTxProviderParam.
    /// </summary>
    public interface IADKFaxTx
    {
        bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap, FaxTxCapability capabilities = null);
        ElravoFaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapability pbParam);
        ElravoFaxTxServiceResult GetPrintArea(FaxTxParam ticket, out PrintArea printArea);
        Task<ADKFaxTxPreviewResult> StartCreateFaxTxPreview(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxPreviewProgress> progressCallback);
        Task<ADKFaxTxResult> StartSendFax(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxProgress> progressCallback);
        void Abort();
    }

    /// <summary>
    /// Data control contract: list, image and read-state calls each return a result task and
    /// deliver their data through callbacks, with sessions opened and closed by separate tasks.
    /// </summary>
    public interface IADKDataControl
    {
        bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap);
        ElravoDataControlServiceResult GetDataControlCapabilites(out DataControlCapability elravoDataControlCapability);
        Task<ADKDataControlResult> BeginSession();
        Task<ADKDataControlResult> EndSession();
        Task<ADKDataControlGetReceivedFaxListResult> StartGetReceivedFaxList(Action<ADKDataControlStatus> statusCallback, Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback);
        /// <summary>
        /// The image is written under outputFolder as the given FileType, with a progress callback
        /// next to the status callback.
        /// </summary>
        Task<ADKDataControlGetFaxImageResult> StartGetFaxImage(ElravoFaxRxInfo target, string outputFolder, FileType fileType, Action<ADKDataControlStatus> statusCallback,
            Action<ADKDataControlFaxImageProgress> faxImageProgressCallback);
        /// <summary>
        /// The updated entries come back through their own callback, separate from the result task.
        /// </summary>
        Task<ADKDataControlSetFaxReadStateResult> StartSetFaxReadState(List<ElravoFaxRxInfo> targets, Action<ADKDataControlStatus> statusCallback,
            Action<List<ElravoFaxRxInfo>> updatedFaxRxInfoListCallback);
        Task<ADKDataControlGetPersonalDialListResult> StartGetPersonalDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback,
            Action<List<DataControlDial>> personalDialListCallback);
        Task<ADKDataControlGetGroupDialListResult> StartGetGroupDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback,
            Action<List<DataControlGroupDial>> groupDialListCallback);
        /// <summary>
        /// These three getters are synchronous, unlike the task-based calls above.
        /// </summary>
        string GetPbxSymbol();
        string GetPauseSymbol();
        int GetFaxMaxReceiveCount();
        void Abort();
    }

    /// <summary>
    /// Discovery is started by a void call that reports only through its callbacks and is ended by
    /// Stop; lightMode defaults to false.
    /// </summary>
    public interface IADKDiscovery : IDisposable
    {
        void DiscoverStart(DiscoverCondition param, Action<ADKDiscoverStatus> statusCallback, Action<ADKDiscoverResult> discoverCallback, bool lightMode = false);
        void Stop();
        /// <summary>
        /// Takes one DeviceInfoCapability and returns a task yielding another.
        /// </summary>
        Task<DeviceInfoCapability> UpdateDeviceCapabilityAsync(DeviceInfoCapability deviceInfoCapability);
    }

    /// <summary>
    /// Query2 contract: most queries take an optional nullable CancellationToken, and several take
    /// a refresh flag. SetDeviceInfo returns an error code and takes an optional culture,
    /// connection timeout and useBrYNSvc flag. Device updates arrive through the DeviceUpdated
    /// event.
    /// </summary>
    public interface IADKQuery2 : IDisposable
    {
        event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated;
        Task<ElravoCoreErrorCode> SetDeviceInfo(DeviceInfoCapability deviceInfoCapability, CultureInfo culture = null, CancellationToken? token = null,
            TimeSpan? connectionTimeout = null, bool useBrYNSvc = false);
        Task<Query2Result> GetDeviceStatus(bool refresh, CancellationToken? token = null);
        Task<Query2Result> GetFirmwareInformation(bool refresh, CancellationToken? token = null);
        Task<Query2Result> GetFirmwareUpdateSetup(CancellationToken? token = null);
        Task<Query2Result> GetFaxMemoryInformation(bool refresh, CancellationToken? token = null);
        Task<Query2Result> GetSecureFunctionLockInformation(bool refresh, CancellationToken? token = null);
        Task<Query2Result> GetTotalPageInformation(CancellationToken? token = null);
        Task<Query2Result> GetLocalizationCountry(CancellationToken? token = null);
        Task<Query2Result> GetReplaceCountAsync(CancellationToken? token = null);
        /// <summary>
        /// The only query here that returns its result synchronously.
        /// </summary>
        Query2CapabilitiesResult GetQueryCapabilities();
    }

    /// <summary>The older, event-signalled query contract that DeviceStatusProvider uses.</summary>
    public interface IADKQuery : IDisposable
    {
        /// <summary>
        /// Returns nothing, so this contract reports no error at setup, unlike IADKQuery2.
        /// </summary>
        void SetDeviceInfo(DeviceInfoCapability deviceInfoCapability, LangCodeID langCodeID, int timeout);
        bool IsQueryRunning();
        Task<QueryResult> GetDeviceStatus(ManualResetEventSlim waitFinishEvent, bool refresh);
        Task<QueryResult> GetFirmwareInformation(ManualResetEventSlim waitFinishEvent, bool refresh);
        Task<QueryCapabilitiesResult> GetQueryCapabilities(ManualResetEventSlim waitFinishEvent);
    }

    /// <summary>Language of the texts a device query returns; passed through to IADKQuery.SetDeviceInfo.</summary>
    public enum LangCodeID
    {
    }

    /// <summary>
    /// BOC contract: every call takes the device itself, since there is no SetDeviceInfo, and the
    /// PIN is a byte array. Only the log status setter is asynchronous, and the log status is read
    /// back as (BocMibType, bool) pairs.
    /// </summary>
    public interface IADKBoc
    {
        BocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin);
        BocSupportResult GetBocSupport(DeviceInfoCapability devInfo);
        BocStatusResult GetBocStatus(DeviceInfoCapability devInfo);
        Task<bool> SetBocLogStatusAsync(DeviceInfoCapability deviceInfoCapability, bool logStatus);
        List<(BocMibType, bool)> GetBocLogStatus(DeviceInfoCapability deviceInfoCapability);
    }
}
