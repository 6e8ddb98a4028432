/*
 * Runs a device search for a connection type and discover condition that a subclass supplies, and
 * offers the results for selection. StartSearch creates a new DeviceSearcher whose callbacks feed
 * UpdateFoundDeviceInfoCollectionIfNeeded. Until SyncFoundDeviceInfoColection runs, found devices
 * collect in FoundDevicePool under lockObj. After that, the pool is copied to
 * FoundDeviceInfoCollection on the main thread, and later devices are added to that collection
 * directly. HasError and the error title and message show either an empty result at sync time or a
 * connection the searcher reports as unavailable. OkCommand hands the selection to the dialog
 * service's listener, CancelCommand records a failed setup, and StopSearch shuts the searcher down
 * on a background task.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using FoundDeviceInfoDisplayObject = Elravo.UI.Core.DisplayObjects.FoundDeviceInfoDisplayObject;
using MvvmCross.Platform;
using Elravo.Functions.Device;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.BaseFunc;
using Elravo.Common.Error;
using Elravo.Common.Base;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Device Search Result ViewModel Base
    /// </summary>
    public abstract class DeviceSearchResultViewModelBase : MvxViewModel
    {
        private readonly ISelectDeviceDialogService selectDeviceDialogService;
        /// <summary>
        /// Decides which discovered devices may be listed; a device it rejects is dropped before
        /// any display object is built for it.
        /// </summary>
        private readonly SearchDeviceFilteringService searchDeviceFilteringService = new SearchDeviceFilteringService();
        private readonly IErrorMessageService errorMessageService;
        private readonly IMainThreadService mainThreadService;
        /// <summary>
        /// The searcher from the latest StartSearch. StopSearch sets it to null, so a second
        /// StopSearch does nothing.
        /// </summary>
        private DeviceSearcher deviceSearcher;
        /// <summary>
        /// Guards foundDevicePoolIsSynced together with FoundDevicePool, so a search callback
        /// cannot add to the pool while a sync is taking it over.
        /// </summary>
        private readonly object lockObj = new object();
        /// <summary>
        /// False while results go only to FoundDevicePool. SyncFoundDeviceInfoColection sets it to
        /// true, after which results go straight to FoundDeviceInfoCollection; StartSearch resets
        /// it.
        /// </summary>
        private bool foundDevicePoolIsSynced;
        private FoundDeviceInfoDisplayObject selectedDeviceInfo;
        private ElravoMvxCommand okCommand;
        private ElravoMvxCommand cancelCommand;
        private ElravoMvxCommand gotFocusCommand;
        private bool hasError = false;
        private ErrorInfo errorInfo;

        /// <summary>
        /// Selected Device Index
        /// </summary>
        public int SelectedIndex { get; set; } = -1;

        /// <summary>
        /// Connection Type
        /// </summary>
        protected abstract ConnectionType ConnectionType { get; }

        /// <summary>
        /// Search Condition
        /// </summary>
        protected abstract DiscoverCondition DiscoverCondition { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSearchResultViewModelBase"/> class.
        /// </summary>
        /// <param name="selectDeviceDialogService">ISelectDeviceDialogService</param>
        public DeviceSearchResultViewModelBase(ISelectDeviceDialogService selectDeviceDialogService)
        {
            this.selectDeviceDialogService = selectDeviceDialogService;
            // FoundDeviceInfoCollection is the list shown to the user; FoundDevicePool holds
            // results gathered before the first sync.
            this.FoundDeviceInfoCollection = new ObservableCollection<FoundDeviceInfoDisplayObject>();
            this.FoundDevicePool = new ObservableCollection<FoundDeviceInfoDisplayObject>();
            this.errorMessageService = Mvx.Resolve<IErrorMessageService>();
            this.mainThreadService = Mvx.Resolve<IMainThreadService>();
        }

        /// <summary>
        /// Gets FoundDevicePool.
        /// </summary>
        public ObservableCollection<FoundDeviceInfoDisplayObject> FoundDevicePool { get; private set; }

        /// <summary>
        /// Gets FoundDeviceInfoCollection.
        /// </summary>
        public ObservableCollection<FoundDeviceInfoDisplayObject> FoundDeviceInfoCollection { get; private set; }

        /// <summary>
        /// Gets or sets DeviceInfo.
        /// </summary>
        public FoundDeviceInfoDisplayObject SelectedDeviceInfo
        {
            get
            {
                return this.selectedDeviceInfo;
            }

            set
            {
                // Notifies only on a real change, and re-queries OkCommand's can-execute state
                // because that state depends on the selected device.
                if (this.selectedDeviceInfo != value)
                {
                    this.selectedDeviceInfo = value;
                    this.RaisePropertyChanged(() => SelectedDeviceInfo);
                    this.OkCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Search StartButton Selected Command
        /// </summary>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                // The command is created on first access and reused afterwards, so bindings always
                // get the same instance.
                return this.okCommand ?? (this.okCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
                        // Guards an execution with no selection, even though the can-execute check
                        // already requires a selected device.
                        if (SelectedDeviceInfo == null)
                        {
                            return;
                        }

                        // Passes the selected device's info and image path to the listener, with
                        // the two flags given as false and true.
                        await this.selectDeviceDialogService.GetListener().DeviceSelected(
                            this.selectDeviceDialogService,
                            this.SelectedDeviceInfo.DeviceInfo,
                            this.SelectedDeviceInfo.DeviceImagePath,
                            false,
                            true);
                    },
                    () =>
                    {
                        // Enabled only for a selected device marked as supported. With no
                        // selection, the null-conditional yields null and the command is disabled.
                        return SelectedDeviceInfo?.IsSupportedDevice ?? false;
                    }));
            }
        }

        /// <summary>
        /// Search CancelButton Selected Command
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return this.cancelCommand ?? (this.cancelCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);

                        // Clear Log
                        SetupLogInformation.Instance.Clear();
                        // Records no interface and a failed connection before the log upload, so a
                        // cancelled search is logged as a failed setup.
                        SetupLogInformation.Instance.DeviceInterface = SetupMethod.None;
                        SetupLogInformation.Instance.Connection = ConnectionResult.Failed;
                        SetupLogInformation.Instance.UploadDeviceLogIfNeeded();
                        // The listener hears of the cancellation only after the log is finalised;
                        // this call is not awaited.
                        this.selectDeviceDialogService.GetListener().DeviceSelectCanceled(this.selectDeviceDialogService);
                    },
                    () =>
                    {
                        return true;
                    }));
            }
        }

        /// <summary>
        /// Gets GotFocusCommnad.
        /// </summary>
        public ElravoMvxCommand GotFocusCommand
        {
            get
            {
                return this.gotFocusCommand ?? (this.gotFocusCommand = new ElravoMvxCommand(
                  () =>
                  {
                      // When the list gets focus with nothing selected, the first entry is chosen.
                      // SelectedIndex raises no change notification itself, so one is raised here.
                      if (this.SelectedIndex == -1)
                      {
                          this.SelectedIndex = 0;
                          this.RaisePropertyChanged(() => SelectedIndex);
                      }
                  }));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Error.
        /// </summary>
        public bool HasError
        {
            get
            {
                return this.hasError;
            }

            private set
            {
                if (this.hasError != value)
                {
                    this.hasError = value;
                    RaisePropertyChanged(() => HasError);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating ErrorInfo.
        /// </summary>
        private ErrorInfo ErrorInfo
        {
            get
            {
                return this.errorInfo;
            }

            set
            {
                // ErrorTitle and ErrorMessage are both derived from ErrorInfo, so both are
                // notified whenever it is replaced.
                if (this.errorInfo != value)
                {
                    this.errorInfo = value;
                    RaisePropertyChanged(() => ErrorTitle);
                    RaisePropertyChanged(() => ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Gets ErrorTitle.
        /// </summary>
        public string ErrorTitle
        {
            get
            {
                // Without error info the title is empty rather than null; ErrorMessage follows the
                // same rule.
                if (this.errorInfo != null)
                {
                    return this.errorInfo.Title;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets ErrorMessage.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                if (this.errorInfo != null)
                {
                    return this.errorInfo.Message;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Start Search
        /// </summary>
        public void StartSearch()
        {
            // Held for the whole restart, so a result callback cannot slip into the pool between
            // clearing it and resetting the sync flag.
            lock (this.lockObj)
            {
                this.foundDevicePoolIsSynced = false;
                this.FoundDevicePool.Clear();
                // Each search uses a new searcher, which becomes the one StopSearch will stop.
                this.deviceSearcher = new DeviceSearcher();
                // For each discovered device: if a scan-only device table service is registered
                // and it lists the model, the device's functions are limited to Scanning.
                // Returning null applies no such limit.
                this.deviceSearcher.functionDisabler =
                    (list, device) =>
                    {
                        if (Mvx.CanResolve<IScanOnlyDeviceTableService>() &&
                        Mvx.Resolve<IScanOnlyDeviceTableService>().ScanOnlySupports(device.ModelName))
                        {
                            var functionList = new List<DeviceInfoCapability.Types.SupportFunction>();
                            functionList.Add(DeviceInfoCapability.Types.SupportFunction.Scanning);
                            return functionList;
                        }
                        return null;
                    };

                // Runs inside the lock, so the error info is reset and the searcher is started
                // before another StartSearch or a sync can proceed.
                EnumerateDevice();
            }
        }

        /// <summary>
        /// Get FoundDeviceInfoDisplayObject.
        /// </summary>
        /// <param name="device">DeviceInfoCapability</param>
        /// <param name="isSelectedDevice">isSelectedDevice</param>
        /// <param name="onSetImagePath">onSetImagePath</param>
        /// <param name="iconData">iconData</param>
        /// <returns>FoundDeviceInfoDisplayObject</returns>
        public static FoundDeviceInfoDisplayObject CreateFoundDeviceInfoDisplayObject(DeviceInfoCapability device, bool isSelectedDevice, Action<FoundDeviceInfoDisplayObject> onSetImagePath = null, byte[] iconData = null)
        {
            // Every service is resolved from the container on each call, which lets this static
            // method work without an instance.
            var settingStoreService = Mvx.Resolve<ISettingStoreService>();
            var deviceTableService = Mvx.Resolve<IDeviceTableService>();
            var deviceIconService = Mvx.Resolve<IDeviceIconService>();
            var iconDir = DataStoreServiceUtil.GetIconDirectory(Mvx.Resolve<IDataStoreService>());
            // By default, support is decided by whether the model is in the device table; for
            // example, a listed model gives true.
            var isSupportUnknown = deviceTableService.Supports(device.ModelName);
            if (device != null)
            {
                if (device.ConnectionInfo?.Interface == ConnectionType.USB)
                {
                    // For a USB connection the table result is replaced: the device counts as
                    // supported only when the IPP driver is not in use.
                    isSupportUnknown = !device.IsIPPDriverIsUsed;
                }
            }

            var foundDeviceInfo = new FoundDeviceInfoDisplayObject(
                                    device, isSelectedDevice, isSupportUnknown);
            // A supported device starts with an empty image path and receives its icon path later
            // through the icon service. onSetImagePath runs only after that path is set.
            if (isSupportUnknown)
            {
                foundDeviceInfo.DeviceImagePath = string.Empty;
                deviceIconService.GetDeviceIcon(device, iconDir, (iconPath) =>
                {
                    foundDeviceInfo.DeviceImagePath = iconPath;
                    onSetImagePath?.Invoke(foundDeviceInfo);
                }, iconData);
            }
            else
            {
                // An unsupported device gets no icon lookup, and the callback runs at once with
                // the object as built.
                onSetImagePath?.Invoke(foundDeviceInfo);
            }
            // The returned object may still have an empty image path, because the icon can arrive
            // later.
            return foundDeviceInfo;
        }

        /// <summary>
        /// Sync FoundDeviceInfoColection(with UI thread
        /// </summary>
        public void SyncFoundDeviceInfoColection()
        {
            // The flag is checked and set under the lock, so only the first call after StartSearch
            // copies the pool; later calls return at once.
            lock (this.lockObj)
            {
                if (this.foundDevicePoolIsSynced)
                {
                    return;
                }

                this.foundDevicePoolIsSynced = true;
            }

            // Once the flag is true, callbacks no longer add to the pool, so it is read here
            // outside the lock. The copy runs synchronously on the main thread because the
            // collection is bound to the UI.
            mainThreadService.InvokeOnMainThreadSynchronously(() =>
            {
                this.FoundDeviceInfoCollection.Clear();
                foreach (var foundDevice in this.FoundDevicePool)
                {
                    // Skips entries already present, so a display object appearing twice in the
                    // pool is listed once.
                    if (!this.FoundDeviceInfoCollection.Contains(foundDevice))
                    {
                        this.FoundDeviceInfoCollection.Add(foundDevice);
                    }
                }
                // An empty result at sync time shows the error state. For example, a pool of 0
                // devices sets HasError to true, and a pool of 3 sets it to false.
                this.HasError = this.FoundDevicePool.Count == 0;
            });
        }

        /// <summary>
        /// Stop Search
        /// </summary>
        public void StopSearch()
        {
            if (this.deviceSearcher != null)
            {
                // The field is cleared before stopping, so a repeated call or a new StartSearch
                // does not see the old searcher.
                var deviceSearcherWillBeStopped = this.deviceSearcher;
                this.deviceSearcher = null;

                // Stop and Dispose run on a background task, so the caller does not wait for the
                // searcher to shut down.
                Task.Run(
                    () =>
                    {
                        deviceSearcherWillBeStopped.Stop();
                        deviceSearcherWillBeStopped.Dispose();
                    });
            }
        }

        /// <summary>
        /// Update Found Device Information Collection
        /// </summary>
        /// <param name="device">DeviceInfoCapability</param>
        private void UpdateFoundDeviceInfoCollectionIfNeeded(DeviceInfoCapability device)
        {
            // Check constraints
            if (!this.searchDeviceFilteringService.IsAvailableDevice(device))
            {
                return;
            }

            // Check if this device exists
            if (this.FoundDevicePool.Any(aDevice => aDevice.DeviceInfo.UniqueId.Equals(device.UniqueId)))
            {
                // A device whose UniqueId is already in the pool is ignored. Because the pool
                // stops growing after the sync, this check only matters before it.
                return;
            }

            // A device whose UniqueId matches the application's current device is marked as the
            // selected one.
            var currentDevice = ApplicationService.Instance.CurrentDevice;
            bool isSelectedDevice = false;
            if (currentDevice != null && device.UniqueId.Equals(currentDevice.UniqueId))
            {
                isSelectedDevice = true;
            }

            var foundDeviceInfo = DeviceSearchResultViewModelBase.CreateFoundDeviceInfoDisplayObject(device, isSelectedDevice);

            // Before the sync, the object is added to the pool under the lock. After the sync, the
            // lock is released and the displayed collection is updated on the main thread.
            lock (this.lockObj)
            {
                //Not Synced yet. add to candidate collection
                if (!this.foundDevicePoolIsSynced)
                {
                    this.FoundDevicePool.Add(foundDeviceInfo);
                    return;
                }
            }

            //already Synced with UIThread. Update FoundDevice
            mainThreadService.InvokeOnMainThreadSynchronously(() =>
            {
                // Devices added after the sync are not in the pool, so duplicates are checked
                // against the displayed collection instead.
                if (this.FoundDeviceInfoCollection.Any(aDevice => aDevice.DeviceInfo.UniqueId.Equals(device.UniqueId)))
                {
                    return;
                }
                this.FoundDeviceInfoCollection.Add(foundDeviceInfo);
                // A device arriving after the sync clears the error that an empty pool had set.
                this.HasError = false;
            });
        }

        /// <summary>
        /// Execute Enumarate
        /// </summary>
        private void EnumerateDevice()
        {
            // Each search starts with this connection type's no-error info, which replaces the
            // text left by an earlier search.
            this.ErrorInfo = this.errorMessageService.GetErrorInfo(this.ConnectionType, DeviceSearchError.None);
            // The callbacks capture this searcher rather than the field. They therefore stop the
            // searcher that reported, even after StopSearch has cleared the field.
            var currentDeviceSearcher = this.deviceSearcher;
            // Execute Search
            currentDeviceSearcher.Start(
                this.DiscoverCondition,
                (statusCallbackResult) =>
                {
                    // A USB no-connection-available status sets the error state with the
                    // connection-unavailable message and stops the search.
                    if (statusCallbackResult.ErrorInfo.ElravoCoreErrorCode.GetMinorCode() == MinorCode.UsbDevice_ConnectNoConnectionAvailable)
                    {
                        this.HasError = true;
                        this.ErrorInfo = this.errorMessageService.GetErrorInfo(this.ConnectionType, DeviceSearchError.ConnectionUnavailable);
                        currentDeviceSearcher.Stop();
                    }
                },
                (searchCallbackResult) =>
                {
                    // A successful result goes through the filter and duplicate checks.
                    // UnAvailable and FoundIp6 end the search with the connection-unavailable
                    // error.
                    switch (searchCallbackResult.State)
                    {
                        case SearchCallbackResult.SearchState.Success:
                            this.UpdateFoundDeviceInfoCollectionIfNeeded(searchCallbackResult.DeviceInfoCapability);
                            break;
                        case SearchCallbackResult.SearchState.UnAvailable:
                        case SearchCallbackResult.SearchState.FoundIp6:
                            this.HasError = true;
                            this.ErrorInfo = this.errorMessageService.GetErrorInfo(this.ConnectionType, DeviceSearchError.ConnectionUnavailable);
                            currentDeviceSearcher.Stop();
                            break;
                        // Open and close errors are not acted on here and do not stop the
                        // searcher.
                        case SearchCallbackResult.SearchState.CloseError:
                        case SearchCallbackResult.SearchState.OpenError:
                            break;
                    }
                },
                true);
        }
    }
}
