/*
 * Keeps one shared service that owns a status provider for the selected device, polls it on a
 * background loop and forwards results. Setting DeviceInfo clears cached status and firmware and
 * replaces the provider, so it must be set before polling, cancelling or disposing. Each poll
 * takes a shared try-lock, fetches status, then stores it and notifies listeners unless the device
 * is offline or USB-stopped. It fetches firmware once and reports the subscription in-use flag.
 * The isRunning, isCanceled and isDisposed flags let a running fetch finish before the provider is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.Device;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public class DeviceStatusService : IDisposable
    {
        /// <summary>
        /// Supply type IDs matched by the switches below; paper trays are 201 to 204 plus 206 and
        /// 207, and any other ID is not treated as paper.
        /// </summary>
        private const string supplyTypeIDBlack = "1";
        private const string supplyTypeIDCyan = "2";
        private const string supplyTypeIDMagenta = "3";
        private const string supplyTypeIDYellow = "4";
        private const string supplyTypeIDPickupRoller = "101";
        private const string supplyTypeIDSeparationPad = "102";
        private const string supplyTypeIDPaperTray1 = "201";
        private const string supplyTypeIDPaperTray2 = "202";
        private const string supplyTypeIDPaperTray3 = "203";
        private const string supplyTypeIDPaperTray4 = "204";
        private const string supplyTypeIDPaperTray5 = "206";
        private const string supplyTypeIDPaperTray6 = "207";

        /// <summary>
        /// Created lazily by GetInstance; the constructor is private, so this is the only instance
        /// handed out.
        /// </summary>
        private static DeviceStatusService instance = null;

        /// <summary>
        /// Polling interval in seconds; both the provider setup and the polling loop multiply
        /// Interval by 1000 to get milliseconds.
        /// </summary>
        static int defaultPollingInterval = 6;

        public static class SingletonDeviceStatusServiceState
        {
            /// <summary>
            /// Static try-lock shared by every GetDeviceStatus call, so a fetch that arrives while
            /// another is running returns at once instead of waiting.
            /// </summary>
            public static TryLockSemaphore Semaphore = new TryLockSemaphore();
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same instance on every later
        /// call.
        /// </summary>
        public static DeviceStatusService GetInstance(int timeout = 0)
        {
            if (instance == null)
            {
                instance = new DeviceStatusService();
            }
            return instance;
        }

        public DeviceInfoCapability DeviceInfo
        {
            get
            {
                return deviceInfoCapability;
            }
            // Replacing the device drops cached DeviceStatus and FirmwareInfo and unhooks the old
            // provider before disposing it on a thread-pool task, so late pushes from it no longer
            // reach this service.
            set
            {
                deviceInfoCapability = value;
                DeviceStatus = null;
                FirmwareInfo = null;
                if (deviceStatusProvider != null)
                {
                    deviceStatusProvider.DeviceUpdated -= DeviceStatusProvider_DeviceUpdated;
                    var oldProvider = deviceStatusProvider;
                    Task.Run(() => oldProvider.Dispose());
                }

                // パーサー使用判定
                bool useBrYnSvc = Mvx.Resolve<ICheckUseBrYnSvcService>().CheckNeedUseBrYnSvc(deviceInfoCapability);

                // Blocks on Create through Result and keeps only Item2 as the provider; Interval
                // is converted once here, e.g. 6 becomes 6000 ms, so a later change to Interval
                // does not reach an existing provider, though the polling loop reads it fresh.
                deviceStatusProvider = DeviceStatusProvider2.Create(deviceInfoCapability, System.Globalization.CultureInfo.CurrentCulture, TimeSpan.FromMilliseconds(Interval * 1000), useBrYnSvc).Result.Item2;
                deviceStatusProvider.DeviceUpdated += DeviceStatusProvider_DeviceUpdated;
            }
        }

        /// <summary>
        /// Called with each updated device info pushed by the provider; when null, pushes only
        /// refresh the stored capability.
        /// </summary>
        public Action<DeviceInfoCapability> DeviceUpdatedAction { get; set; }
        public DeviceStatus DeviceStatus { get; private set; }
        public FirmwareInfo FirmwareInfo { get; private set; }
        public int Interval { get; set; } = defaultPollingInterval;

        /// <summary>
        /// Notified after each poll that is not offline or USB-stopped; Subscribe does not check
        /// membership, so adding a listener twice notifies it twice.
        /// </summary>
        List<IDeviceStatusUpdateListener> _listeners = new List<IDeviceStatusUpdateListener>();

        DeviceStatusService()
        {
        }

        /// <summary>
        /// Ignores null args or null device info; otherwise replaces the stored capability without
        /// rebuilding the provider, unlike the DeviceInfo setter.
        /// </summary>
        public void DeviceStatusProvider_DeviceUpdated(object sender, DeviceUpdatedEventArgs e)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, $"最新のデバイス情報が取得済、DeviceUpdatedAction　is NULL：{DeviceUpdatedAction == null}");
            if (e != null && e.UpdatedDeviceInfo != null)
            {
                deviceInfoCapability = e.UpdatedDeviceInfo;
                this.DeviceUpdatedAction?.Invoke(e.UpdatedDeviceInfo);
            }
        }

        public void Subscribe(IDeviceStatusUpdateListener listener)
        {
            _listeners.Add(listener);
        }

        public void Unsubscribe(IDeviceStatusUpdateListener listener)
        {
            _listeners.Remove(listener);
        }

        /// <summary>
        /// Runs one fetch under the shared try-lock and logs exceptions instead of throwing; the
        /// finally block resets isRunning and isCanceled and disposes the provider if Dispose ran
        /// during the fetch and skipped that step.
        /// </summary>
        async Task GetDeviceStatus(bool refreshFlag)
        {
            // A failed TryLock means another fetch holds the lock, so this call does nothing and
            // leaves isRunning to that fetch.
            if (!SingletonDeviceStatusServiceState.Semaphore.TryLock()) return;
            isRunning = true;

            try
            {
                try
                {
                    await this.GetDeviceStatusWithoutLock(refreshFlag);
                }
                catch (Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "GetDeviceStatus failed", e);
                }
            }
            finally
            {
                isRunning = false;
                isCanceled = false;
                if (isDisposed)
                {
                    deviceStatusProvider.Dispose();
                }

                SingletonDeviceStatusServiceState.Semaphore.Release();
            }

        }

        async Task GetDeviceStatusWithoutLock(bool refreshFlag)
        {
            // refreshFlag is passed straight to the provider here and again for the firmware
            // request.
            var resultDeviceStatus = await deviceStatusProvider.GetDeviceStatus(refreshFlag);

            // A cancel requested while the fetch was awaited discards the whole result, including
            // firmware and subscription handling.
            if (!isCanceled && resultDeviceStatus != null)
            {
                var state = GetDeviceStatusType(resultDeviceStatus.DeviceStatus);
                var resultCode = resultDeviceStatus.ErrorInfo.ElravoCoreErrorCode;

                // offline判定 
                if (state != DeviceStatusType.Offline && resultCode != ElravoCoreErrorCode.STATUS_USB_DEVICE_STOPPED_OR_INTERRUPTED)
                {
                    // Offline or USB-stopped results keep the previous DeviceStatus and notify
                    // nobody, but firmware and subscription handling below still run.
                    DeviceStatus = resultDeviceStatus.DeviceStatus;
                    this.Notify(resultCode);
                }

                // Firmware is fetched only while FirmwareInfo is null, which the DeviceInfo setter
                // and ClearFirmwareInfo restore.
                if (this.FirmwareInfo == null)
                {
                    await this.GetFirmwareInfo(refreshFlag);
                }

                // 契約コード読み取り処理
                var ols = Mvx.Resolve<IOperationLogInformationManagementService>();
                // The in-use flag is true only when InSubscriptionMode contains the substring On;
                // a null anywhere along the path gives false.
                ols.SetDeviceBOCStatus(
                    this.deviceInfoCapability,
                    // isSubscriptionMode: Subscription ModeはTerminal Operationから取る
                    null,
                    // isInSubscriptionMode: 使用中フラグはDeviceStatusから取る
                    resultDeviceStatus.DeviceStatus?.SubscInformation?.InSubscriptionMode?.Contains("On") == true);

            }
        }

        async Task GetFirmwareInfo(bool refreshFlag)
        {
            // A null result leaves FirmwareInfo null, so the next poll tries again.
            var firmwareInfoResult = await deviceStatusProvider.GetFirmwareInformation(refreshFlag);
            if (firmwareInfoResult != null)
            {
                this.FirmwareInfo = firmwareInfoResult.FirmwareInfo;
            }
        }

        public void ClearFirmwareInfo()
        {
            this.FirmwareInfo = null;
        }

        void Notify(ElravoCoreErrorCode resultCode)
        {
            // Iterates a copy so listeners can subscribe or unsubscribe during notification; a
            // throwing listener is logged and the rest are still called.
            foreach (var i in _listeners.ToList())
            {
                try
                {
                    i.NotifyDeviceStatusUpdated(resultCode);
                }
                catch (Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "NotifyDeviceStatusUpdated failed", e);
                }
            }
        }

        /// <summary>
        /// Returns without starting anything when the device cannot report status; each call starts
        /// its own loop, and overlapping fetches are skipped by the try-lock.
        /// </summary>
        public void PollingDeviceStatusIfNeeded()
        {
            if (!CanGetStatus(deviceInfoCapability))
            {
                return;
            }

            isPolling = true;
            Task.Run(async () =>
            {
                var stopWatch = new Stopwatch();
                stopWatch.Start();

                while (isPolling)
                {
                    var startTime = stopWatch.ElapsedMilliseconds;
                    await this.GetDeviceStatus(true);

                    var endTime = stopWatch.ElapsedMilliseconds;
                    // Sleeps only for what remains of the interval, e.g. Interval 6 and a 2500 ms
                    // fetch give 3500 ms; a fetch longer than the interval starts the next one at
                    // once.
                    var sleepTime = Interval * 1000 - (endTime - startTime);
                    if (sleepTime > 0)
                    {
                        await Task.Delay((int)sleepTime);
                    }

                    // Restart zeroes elapsed time, so each pass measures its fetch from near zero.
                    stopWatch.Restart();
                }

                stopWatch.Stop();
            });
        }

        static bool CanGetStatus(DeviceInfoCapability deviceInfoCapability)
        {
            // Scan-only models are rejected when that service is registered; otherwise the device
            // must list DeviceStatus among its supported functions.
            if (Mvx.CanResolve<IScanOnlyDeviceTableService>() &&
                Mvx.Resolve<IScanOnlyDeviceTableService>().ScanOnlySupports(deviceInfoCapability.ModelName))
            {
                return false;
            }

            Mvx.Resolve<IDeviceTableService>();

            return deviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.DeviceStatus);
        }

        /// <summary>
        /// Returns the provider's Cancel result, or true when no fetch is running.
        /// </summary>
        public bool CancelGetDeviceStatus()
        {
            return CancelDeviceStatusProvider();
        }

        public void CancelPollingDeviceStatus()
        {
            CancelDeviceStatusProvider();
            // The loop checks isPolling only between fetches, so it stops after its current fetch
            // and wait.
            isPolling = false;
        }

        bool CancelDeviceStatusProvider()
        {
            if (isRunning)
            {
                // Set before Cancel so the in-flight result is discarded even if the provider
                // still returns one; GetDeviceStatus clears it when the fetch ends.
                isCanceled = true;
                return deviceStatusProvider.Cancel();
            }
            return true;
        }

        /// <summary>
        /// Maps status type IDs 0 to 3 to Offline, Ready, Warning and Error; a null status, null
        /// type or any other ID gives Unknown.
        /// </summary>
        public static DeviceStatusType GetDeviceStatusType(DeviceStatus deviceStatus)
        {
            if (deviceStatus == null || deviceStatus.StatusType == null)
            {
                return DeviceStatusType.Unknown;
            }

            switch (deviceStatus.StatusType.ID)
            {
                case "0":
                    return DeviceStatusType.Offline;
                case "1":
                    return DeviceStatusType.Ready;
                case "2":
                    return DeviceStatusType.Warning;
                case "3":
                    return DeviceStatusType.Error;
            }

            return DeviceStatusType.Unknown;
        }

        public static bool IsInkTonnerSupply(DeviceStatus.SupplyTypeClass supplyType)
        {
            if (supplyType == null) return false;

            switch (supplyType.ID)
            {
                case supplyTypeIDBlack:
                case supplyTypeIDCyan:
                case supplyTypeIDMagenta:
                case supplyTypeIDYellow:
                    return true;
            }
            return false;
        }

        private static bool IsPaperSupply(DeviceStatus.SupplyTypeClass supplyType)
        {
            // A null supply type yields a null ID, which matches no case and gives false.
            switch (supplyType?.ID)
            {
                case supplyTypeIDPaperTray1:
                case supplyTypeIDPaperTray2:
                case supplyTypeIDPaperTray3:
                case supplyTypeIDPaperTray4:
                case supplyTypeIDPaperTray5:
                case supplyTypeIDPaperTray6:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns BK, C, M or Y for the four ink or toner IDs, and null for any other ID or a null
        /// supply type.
        /// </summary>
        public static string GetInkTonnerSupplyShortName(DeviceStatus.SupplyTypeClass supplyType)
        {
            if (supplyType != null)
            {
                switch (supplyType.ID)
                {
                    case supplyTypeIDBlack:
                        return "BK";
                    case supplyTypeIDCyan:
                        return "C";
                    case supplyTypeIDMagenta:
                        return "M";
                    case supplyTypeIDYellow:
                        return "Y";
                }
            }
            return null;
        }

        public static string GetColorIconImage(string shortName)
        {
            // Looks up the icon through the registered IDisplayIconService on each call.
            return Mvx.Resolve<IDisplayIconService>().GetColorIcon(shortName);
        }

        /// <summary>
        /// A null list gives an empty list; otherwise the filter is lazy, skips null entries and
        /// re-runs on each enumeration.
        /// </summary>
        public static IEnumerable<DeviceStatus.SupplyStatus> FilteringInkTonnerStatusList(List<DeviceStatus.SupplyStatus> supplyStatusList)
        {
            if (supplyStatusList == null)
            {
                return new List<DeviceStatus.SupplyStatus>();
            }
            return supplyStatusList.Where(e => e != null && IsInkTonnerSupply(e.SupplyType));
        }

        public static IEnumerable<DeviceStatus.SupplyStatus> FilteringPaperStatusList(List<DeviceStatus.SupplyStatus> supplyStatusList)
        {
            if (supplyStatusList == null)
            {
                return new List<DeviceStatus.SupplyStatus>();
            }
            return supplyStatusList.Where(e => e != null && IsPaperSupply(e.SupplyType));
        }

        /// <summary>
        /// Groups supply status IDs: 2 and 5 become NearEmptyOrWarning, 3 and 6 EmptyOrError; null
        /// or unlisted IDs give None.
        /// </summary>
        public static SupplyStatusType GetSupplyStatusType(string supplyStatusTypeId)
        {
            switch (supplyStatusTypeId)
            {
                case "1":
                    return SupplyStatusType.NoError;
                case "2":
                case "5":
                    return SupplyStatusType.NearEmptyOrWarning;
                case "3":
                case "6":
                    return SupplyStatusType.EmptyOrError;
                case "4":
                    return SupplyStatusType.NoCartridge;
                case "7":
                    return SupplyStatusType.CartridgeError;
                default:
                    return SupplyStatusType.None;
            }
        }

        public static bool ShouldGetStatus(DeviceInfoCapability deviceInfo)
        {
            // Null device info or an IPv4 network connection returns false before the capability
            // check; ConnectionInfo is dereferenced, so it must be non-null.
            if (deviceInfo == null || deviceInfo.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.IPV4_NETWORK)
            {
                return false;
            }

            return CanGetStatus(deviceInfo);
        }

        /// <summary>
        /// supplyStatus must be non-null; the result is true only when both genuine color and
        /// genuine type are present.
        /// </summary>
        public static bool HasGenuineStatus(DeviceStatus.SupplyStatus supplyStatus)
        {
            var genuineColor = supplyStatus.GenuineColor;
            var genuineType = supplyStatus.GenuineType;
            if (genuineColor != null && genuineType != null)
            {
                return true;
            }
            return false;
        }

        public static bool IsNonGenuineStatus(DeviceStatus.SupplyStatus supplyStatus)
        {
            if (HasGenuineStatus(supplyStatus))
            {
                // Type 2 or 4 counts as non-genuine; it is checked only after HasGenuineStatus
                // confirms both fields exist, so a missing color or type gives false.
                if (supplyStatus.GenuineType.Equals("2") || supplyStatus.GenuineType.Equals("4"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cancels, unhooks and disposes the provider without setting isDisposed or stopping
        /// polling, and needs DeviceInfo to have been set.
        /// </summary>
        public void Terminate()
        {
            deviceStatusProvider.Cancel();
            deviceStatusProvider.DeviceUpdated -= DeviceStatusProvider_DeviceUpdated;
            deviceStatusProvider.Dispose();
        }

        /// <summary>
        /// Flags shared by the polling task, the cancel methods and Dispose; they are plain fields
        /// with no locking.
        /// </summary>
        bool isDisposed = false;
        bool isCanceled = false;
        bool isRunning = false;
        bool isPolling = false;
        DeviceStatusProvider2 deviceStatusProvider = null;
        DeviceInfoCapability deviceInfoCapability = null;

        public void Dispose()
        {
            // Runs once; if a fetch is running, disposing the provider is left to the finally
            // block in GetDeviceStatus, which sees isDisposed.
            if (!isDisposed)
            {
                isPolling = false;

                isDisposed = true;
                CancelDeviceStatusProvider();
                if (!isRunning)
                {
                    deviceStatusProvider.DeviceUpdated -= DeviceStatusProvider_DeviceUpdated;
                    deviceStatusProvider.Dispose();
                }
            }
        }

        /// <summary>
        /// Passed to Subscribe; errorCode is the provider's result code for the poll and may be an
        /// error code even when the status was stored.
        /// </summary>
        public interface IDeviceStatusUpdateListener
        {
            void NotifyDeviceStatusUpdated(ElravoCoreErrorCode errorCode);
        }
    }
}
