/*
 * Builds the bindable state for the device status view: the selected device within a cached,
 * name-sorted device list, the status icon, messages and solution link, and the ink/toner, paper,
 * tank and non-genuine supply collections. Assigning CurrentDevice records its index and then runs
 * the external OnCurrentDeviceChanged hook in the background. If that hook reports failure or
 * throws, UpdateDeviceInfo restores the previous device. Update reads the latest status from the
 * application's status service and passes it to UpdateStatus, which sets the status fields and
 * then refreshes the supply collections and the non-genuine collections in that order. Many
 * setters also raise notifications for the flags derived from them, so IsOffline, for example,
 * refreshes the BOC-log and non-genuine visibility.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.BaseFunc;
using ElravoDevice = Elravo.Common.Descriptor.Device.DeviceInfoCapability;
using DeviceStatus = Elravo.Functions.Device.DeviceStatus;
using Elravo.Common;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using static Elravo.UI.Core.DisplayObjects.DeviceInfoDisplayObject;
using static Elravo.UI.Core.ValueObjects.DeviceStatusType;
using Elravo.Functions;
using static Elravo.Common.Log.LogOutput;
using StringResource = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Core.DisplayObjects
{
    public class DeviceStatusDisplayObject : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Services resolved from the MvvmCross container in the constructor. settingStoreService
        /// and solutionURLService are built directly from other resolved services rather than
        /// resolved themselves.
        /// </summary>
        protected ISettingStoreService settingStoreService;
        protected IDeviceIconService deviceIconService;
        protected IDisplayStringService displayStringService;
        protected IDisplayIconService displayIconService;
        protected SolutionURLService solutionURLService;
        protected IEnvironmentService environmentService;
        protected ILocalizeService localizeService;
        protected IWebBrowserService webBrowserService;
        protected IDisplayNameService displayNameService;

        /// <summary>
        /// External hook that receives the device info and the device image path when the current device has changed.
        ///  Returns true if device is changed, false if change is failed.
        /// </summary>
        public Func<ElravoDevice, string, Task<bool>> OnCurrentDeviceChanged;

        /// <summary>
        /// Placeholder that CurrentDevice returns when the stored index does not point into
        /// DeviceList. It is created on first need and then reused, so the getter does not allocate
        /// on every failed lookup.
        /// </summary>
        private DeviceInfoDisplayObject blankDevice;

        /// <summary>
        /// The getter indexes the cached DeviceList with currentDeviceIdx and falls back to
        /// blankDevice on any exception. The setter selects a device by UniqueId and then hands the
        /// change to the asynchronous hook, which may roll it back.
        /// </summary>
        public virtual DeviceInfoDisplayObject CurrentDevice
        {
            get
            {
                try
                {
                    // An index of -1, or one past the end of a rebuilt list, makes the indexer
                    // throw. For example, with no selection yet (-1) the catch returns the blank
                    // placeholder.
                    return DeviceList[currentDeviceIdx];
                }
                catch
                {
                    // DeviceList doesn't contains the current device if the deviceStatusService finds new device.
                    if (blankDevice == null)
                    {
                        blankDevice = new DeviceInfoDisplayObject(displayNameService);
                    }
                    return blankDevice;
                }
            }
            set
            {
                // Captured before the index moves so that a failed change can restore it. When
                // nothing valid was selected, this is the blank placeholder's info.
                var old_deviceInfo = this.CurrentDevice.DeviceInfo;
                // A null value, or one without DeviceInfo, is ignored and raises no notification.
                if (value != null && value.DeviceInfo != null)
                {
                    // While an earlier hook call is still awaiting, new selections are refused.
                    // Raising CurrentDevice tells bound views to show the device that is still
                    // current.
                    if (isCurrentDeviceChanging)
                    {
                        this.RaisePropertyChanged(() => this.CurrentDevice);
                        return;
                    }

                    // Matching is by UniqueId, not by reference. A new display object for an
                    // already-listed device therefore selects the existing list entry, and the
                    // passed object is not stored.
                    int index = DeviceList.FindIndex(d => d.DeviceInfo.UniqueId == value.DeviceInfo.UniqueId);
                    if (index == -1)
                    {
                        // An unlisted device is appended after the sorted entries, e.g. with three
                        // listed devices it gets index 3. It stays at the end until the cache is
                        // rebuilt.
                        index = deviceList.Count;
                        // Uses the field directly; the DeviceList call two lines up has already
                        // built the cache.
                        deviceList.Add(value);
                    }
                    currentDeviceIdx = index;
                    string deviceImagePath = TopViewModel.GetDeviceImage(value.DeviceInfo);
                    // This is fire-and-forget: the setter returns before the hook finishes, and
                    // later sets are rejected until the flag is cleared.
                    RollbackCurrentDeviceIfChangeFailed(value.DeviceInfo, deviceImagePath, old_deviceInfo);
                }
            }
        }

        private bool isCurrentDeviceChanging = false;
        /// <summary>
        /// Being async void, its exceptions cannot reach the setter. The outer catch logs failures
        /// from the rollback itself, and the finally clears the guard flag, so a throwing hook or
        /// rollback does not block later selections.
        /// </summary>
        private async void RollbackCurrentDeviceIfChangeFailed(ElravoDevice newDeviceInfo, string deviceImagePath, ElravoDevice old_deviceInfo)
        {
            try
            {
                // Set before invoking the hook so that assignments made while it is awaited hit
                // the early return in the setter.
                isCurrentDeviceChanging = true;
                bool success = true;
                try
                {
                    // With no hook attached, or a hook that returns a null task, success stays
                    // true and the new selection is kept.
                    var changeTask = OnCurrentDeviceChanged?.Invoke(newDeviceInfo, deviceImagePath);
                    if (changeTask != null)
                    {
                        success = await changeTask;
                    }
                }
                catch (Exception ex)
                {
                    LogWriteAsync(Event.Failed, $"Exception in OnCurrentDeviceChanged: {ex}");
                    success = false;
                }
                // On failure, UpdateDeviceInfo rebuilds the list and looks up the old device by
                // UniqueId. If that device is no longer listed, the index becomes -1 and
                // CurrentDevice returns the placeholder.
                if (!success)
                {
                    UpdateDeviceInfo(old_deviceInfo);
                }
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.Failed, $"Failed to rollback current device: {ex}", 8);
            }
            finally
            {
                isCurrentDeviceChanging = false;
            }
        }

        /// <summary>
        /// Position in the current deviceList cache, with -1 meaning no selection. UpdateDeviceInfo
        /// recomputes it after dropping the cache, because a rebuilt list is freshly sorted and the
        /// old position may name another device.
        /// </summary>
        protected int currentDeviceIdx = -1;

        /// <summary>
        /// Lazily built from the device manager's history plus its current device, then sorted by
        /// ShortDeviceName. Setting the field to null makes the next read rebuild it.
        /// </summary>
        public virtual List<DeviceInfoDisplayObject> DeviceList
        {
            get
            {
                if (deviceList == null)
                {
                    // ToList makes a separate list, so adding the current device below does not
                    // touch the manager's history.
                    List<DeviceContext> allDevies = ApplicationService.Instance.DeviceManager.DeviceHistoryList.ToList();
                    var currentDevice = ApplicationService.Instance.DeviceManager.CurrentDevice;
                    // The current device is added only when its UniqueId is absent from the
                    // history, so it never appears twice.
                    if (currentDevice != null && !allDevies.Any(d => d.DeviceInfoCapability.UniqueId == currentDevice.DeviceInfoCapability.UniqueId))
                    {
                        allDevies.Add(currentDevice);
                    }
                    // Each entry wraps the DeviceContext and copies its DeviceInfoCapability into
                    // DeviceInfo, which the UniqueId lookups elsewhere depend on. OrderBy is
                    // stable, so entries with equal short names keep their history order.
                    deviceList = allDevies.Select(d => new DeviceInfoDisplayObject(d, null) { DeviceInfo = d.DeviceInfoCapability }).OrderBy(d => d.ShortDeviceName).ToList();
                }
                return deviceList;
            }
        }

        private List<DeviceInfoDisplayObject> deviceList;

        /// <summary>
        /// With a device selected, returns the stored icon path, or an empty string when none is
        /// stored. With no device, returns the icon service's no-selection image.
        /// </summary>
        public string DeviceIconPath
        {
            get
            {
                if (CurrentDevice.HasDevice)
                {
                    string path = settingStoreService.LoadCurrentDeviceIcon();
                    if (path != null)
                    {
                        return path;
                    }
                    return string.Empty;
                }
                return deviceIconService.GetNoSelectedDeviceIcon();
            }
        }

        /// <summary>
        /// Notifies on every assignment, even when the value is unchanged, unlike the
        /// equality-checked setters below.
        /// </summary>
        public string StatusIcon
        {
            get
            {
                return statusIcon;
            }
            set
            {
                this.statusIcon = value;
                this.RaisePropertyChanged(() => this.StatusIcon);
            }
        }
        private string statusIcon;

        public string StatusLargeIcon
        {
            get { return statusLargeIcon; }
            set
            {
                if (statusLargeIcon != value)
                {
                    this.statusLargeIcon = value;
                    this.RaisePropertyChanged(() => this.StatusLargeIcon);
                }
            }
        }
        private string statusLargeIcon;

        /// <summary>
        /// Holds the status type's StrData text as set by UpdateStatus.
        /// </summary>
        public string StatusDescryption
        {
            get
            {
                return statusDescryption;
            }
            set
            {
                this.statusDescryption = value;
                this.RaisePropertyChanged(() => this.StatusDescryption);
            }
        }
        private string statusDescryption;

        public string StatusMessage
        {
            get
            {
                return statusMessage;
            }
            set
            {
                this.statusMessage = value;
                this.RaisePropertyChanged(() => this.StatusMessage);
            }
        }
        private string statusMessage;


        /// <summary>
        /// HasAdditionalMessage is derived from this value, so both notifications are raised.
        /// </summary>
        public string AdditionalMessage
        {
            get
            {
                return additionalMessage;
            }
            set
            {
                this.additionalMessage = value;
                this.RaisePropertyChanged(() => this.AdditionalMessage);
                this.RaisePropertyChanged(() => this.HasAdditionalMessage);
            }
        }
        private string additionalMessage;

        public bool HasAdditionalMessage
        {
            get { return !string.IsNullOrEmpty(additionalMessage); }
        }

        /// <summary>
        /// Notifications, including the one for the derived ExistsSolutionUrl, are raised only when
        /// the value actually changes.
        /// </summary>
        public string SolutionUrl
        {
            get
            {
                return solutionUrl;
            }
            set
            {
                if (solutionUrl != value)
                {
                    this.solutionUrl = value;
                    this.RaisePropertyChanged(() => this.SolutionUrl);
                    this.RaisePropertyChanged(() => this.ExistsSolutionUrl);
                }
            }
        }
        private string solutionUrl;

        public bool ExistsSolutionUrl
        {
            get { return !string.IsNullOrEmpty(this.solutionUrl); }
        }

        /// <summary>
        /// Created once on first read. Each execution writes a trace log entry and then opens the
        /// solution link.
        /// </summary>
        public ElravoMvxCommand BrowseSolutionUrlCommand
        {
            get
            {
                var ret = browseSolutionUrlCommand ??
                    (browseSolutionUrlCommand = new ElravoMvxCommand(async () => {
                        await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(
                            Elravo.Common.Log.LogOutput.Event.Trace, "TraceCommand");
                        BrowseSolutionUrl();
                    }));
                return ret;
            }
        }
        private ElravoMvxCommand browseSolutionUrlCommand;

        /// <summary>
        /// A null or empty URL opens nothing.
        /// </summary>
        private void BrowseSolutionUrl()
        {
            if (this.SolutionUrl != null && !this.SolutionUrl.Equals(String.Empty))
            {
                this.webBrowserService.Open(this.SolutionUrl);
            }
        }

        public bool ShowSupplyInfo
        {
            get
            {
                return showSupplyInfo;
            }
            set
            {
                if (showSupplyInfo != value)
                {
                    this.showSupplyInfo = value;
                    this.RaisePropertyChanged(() => this.ShowSupplyInfo);
                }
            }
        }
        /// <summary>
        /// Starts true, so the assignment in the constructor changes nothing and raises no
        /// notification.
        /// </summary>
        private bool showSupplyInfo = true;
        /// <summary>
        /// False when there is no device info or the device category is Fax. The setter raises only
        /// ShowSupplyInfo, so the flags derived from it refresh when UpdateStatus or
        /// UpdateDeviceInfo raise them.
        /// </summary>
        public void UpdateShowSupplyInfo()
        {
            this.ShowSupplyInfo = (CurrentDevice?.DeviceInfo != null) && (CurrentDevice.DeviceInfo.Category != ElravoDevice.Types.DeviceCategory.Fax);
        }

        /// <summary>
        /// The generic ink/toner block appears only when the device is neither a simple cartridge
        /// nor a tank. Unlike ShowSimpleCartridgeSupplyInfo, it does not check IsOffline.
        /// </summary>
        public bool ShowInkTonerSupplyInfo
        {
            get { return !IsSimpleCartridge && !IsTank && ShowSupplyInfo; }
        }

        public bool ShowStatusMessageAndIcon
        {
            get
            {
                return showStatusMessageAndIcon;
            }
            set
            {
                if (showStatusMessageAndIcon != value)
                {
                    this.showStatusMessageAndIcon = value;
                    this.RaisePropertyChanged(() => this.ShowStatusMessageAndIcon);
                }
            }
        }
        private bool showStatusMessageAndIcon;

        public string SupplyVolumeLabel
        {
            get
            {
                return supplyVolumeLabel;
            }
            set
            {
                if (supplyVolumeLabel != value)
                {
                    this.supplyVolumeLabel = value;
                    this.RaisePropertyChanged(() => this.SupplyVolumeLabel);
                }
            }
        }
        private string supplyVolumeLabel;

        /// <summary>
        /// Changing the type derives IsOffline first, so handlers for StatusType already see the
        /// matching offline flag. ShowOpenEWSbutton is raised here because it reads IsOffline.
        /// </summary>
        public DeviceStatusType StatusType
        {
            get
            {
                return statusType;
            }
            set
            {
                if (statusType != value)
                {
                    statusType = value;
                    IsOffline = statusType == DeviceStatusType.Offline;
                    this.RaisePropertyChanged(() => this.StatusType);
                    this.RaisePropertyChanged(() => this.ShowOpenEWSbutton);
                }
            }
        }
        private DeviceStatusType statusType;

        public bool ShowOpenEWSbutton
        {
            get
            {
                // The `== true` turns a null from the null-conditional chain, meaning no device
                // info, into false.
                return (CurrentDevice?.DeviceInfo?.SupportedFunctionsList.Contains(Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.EWB) == true) && !IsOffline;
            }
        }

        public bool IsOffline
        {
            get
            {
                return isOffline;
            }
            set
            {
                // ShowBOCLogSetting and ShowNonGenuineMessage both read IsOffline, so they are
                // re-raised together with it.
                if (isOffline != value)
                {
                    this.isOffline = value;
                    this.RaisePropertyChanged(() => this.IsOffline);
                    this.RaisePropertyChanged(() => this.ShowBOCLogSetting);
                    this.RaisePropertyChanged(() => this.ShowNonGenuineMessage);
                }
            }
        }
        private bool isOffline;

        public bool HasSupplyModelNumber
        {
            // Enumerates the ink/toner collection on every read. UpdateSupplyStatus raises this
            // after rebuilding that collection.
            get { return InkTonerSupplyStatusDisplayObjectCollection.Any(e => !string.IsNullOrEmpty(e.SupplyStatus.SupplyModelNumber)); }
        }

        /// <summary>
        /// Filled by UpdateStatus from the status's supply method ID. Until the first status
        /// arrives it holds the enum's default value.
        /// </summary>
        private SuppliesMethodType SuppliesMethodType { get; set; }

        public bool IsSimpleCartridge
        {
            get { return SuppliesMethodType == SuppliesMethodType.SimpleCartridge; }
        }

        /// <summary>
        /// The device's print capability takes precedence. The status-reported method type is used
        /// only when no capability is available.
        /// </summary>
        public bool IsTank
        {
            get
            {
                PrintCapability printCapability = CurrentDevice?.DeviceContext?.PrintCapability;
                if (printCapability != null)
                {
                    return printCapability.SupplyType == PrintSupplyType.TANK;
                }
                return SuppliesMethodType == SuppliesMethodType.Tank;
            }
        }
        public bool ShowTankInfo
        {
            get { return IsTank; }
        }

        public bool ShowInkCartridgeModelNumbers
        {
            // Uses non-short-circuit `|`, so all three flags are evaluated on every read.
            get { return this.ShowInkTonerSupplyInfo | this.ShowSimpleCartridgeSupplyInfo | this.ShowTankInfo; }
        }

        public bool ShowSimpleCartridgeSupplyInfo
        {
            get { return !IsOffline && IsSimpleCartridge && ShowSupplyInfo; }
        }

        public bool ShowBOCLogSetting
        {
            // Shown only when the device lists the WFNETA2 function and is online. A missing
            // device info yields false.
            get { return CurrentDevice?.DeviceInfo?.SupportedFunctionsList.Contains(ElravoDevice.Types.SupportFunction.WFNETA2) == true && !IsOffline; }
        }

        public ObservableCollection<InkTonerSupplyStatusDisplayObject> InkTonerSupplyStatusDisplayObjectCollection { get; private set; }

        public ObservableCollection<InkTonerSupplyGenuineStatusDisplayObject> InkTonerSupplyNonGenuineDisplayObjectCollection { get; private set; }

        public bool ShowNonGenuineMessage
        {
            // Uses LINQ Count over the collection. It is re-raised by IsOffline and by
            // UpdateGenuineStatus.
            get { return !IsOffline && InkTonerSupplyNonGenuineDisplayObjectCollection.Count() > 0; }
        }

        public ObservableCollection<PaperSupplyStatusDisplayObject> PaperSupplyStatusDisplayObjectCollection { get; private set; }

        public TankSupplyStatusDisplayObject TankDisplayObject { get; private set; }

        public bool ShowPaperSupplyInfo
        {
            get { return PaperSupplyStatusDisplayObjectCollection.Count() > 0; }
        }

        /// <summary>
        /// Resolves services from the MvvmCross container, so it must run after those services are
        /// registered. The collections are created once here and afterwards only cleared or edited
        /// in place, so views bound to them keep the same instances.
        /// </summary>
        public DeviceStatusDisplayObject()
        {
            var dataStoreService = Mvx.Resolve<IDataStoreService>();
            var fileService = Mvx.Resolve<IFileService>();

            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.settingStoreService = new SettingStoreService(dataStoreService, fileService);
            this.deviceIconService = Mvx.Resolve<IDeviceIconService>();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.displayIconService = Mvx.Resolve<IDisplayIconService>();
            this.environmentService = Mvx.Resolve<IEnvironmentService>();
            this.localizeService = Mvx.Resolve<ILocalizeService>();
            this.webBrowserService = Mvx.Resolve<IWebBrowserService>();
            this.solutionURLService = new SolutionURLService(localizeService, environmentService);
            ShowSupplyInfo = true;
            this.InkTonerSupplyStatusDisplayObjectCollection = new ObservableCollection<InkTonerSupplyStatusDisplayObject>();
            this.InkTonerSupplyNonGenuineDisplayObjectCollection = new ObservableCollection<InkTonerSupplyGenuineStatusDisplayObject>();
            this.PaperSupplyStatusDisplayObjectCollection = new ObservableCollection<PaperSupplyStatusDisplayObject>();
            this.TankDisplayObject = new TankSupplyStatusDisplayObject();
        }

        /// <summary>
        /// Goes through the CurrentDevice setter, so the device is located or appended and the
        /// change hook runs. A null current device leaves DeviceInfo null, and the setter then
        /// ignores it.
        /// </summary>
        public void InitCurrentDevice()
        {
            IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.CurrentDevice = new DeviceInfoDisplayObject(displayNameService) { DeviceInfo = this.LoadCurrentDevice() };
        }

        private ElravoDevice LoadCurrentDevice()
        {
            return ApplicationService.Instance.CurrentDevice;
        }

        /// <summary>
        /// Drops the cache, rebuilds the list and re-finds the device by UniqueId, giving -1 when
        /// it is absent. It then raises every device-dependent property but does not invoke
        /// OnCurrentDeviceChanged.
        /// </summary>
        public void UpdateDeviceInfo(ElravoDevice deviceInfo)
        {
            deviceList = null; // clear this.DeviceList cache.
            currentDeviceIdx = DeviceList.FindIndex(d => d.DeviceInfo.UniqueId == deviceInfo?.UniqueId);

            this.RaisePropertyChanged(() => CurrentDevice);
            this.RaisePropertyChanged(() => DeviceList);
            this.RaisePropertyChanged(() => DeviceIconPath);
            this.RaisePropertyChanged(() => ShowInkTonerSupplyInfo);
            this.RaisePropertyChanged(() => ShowSimpleCartridgeSupplyInfo);
            this.RaisePropertyChanged(() => ShowTankInfo);
        }

        /// <summary>
        /// Clears all three collections and the status texts. statusLargeIcon is written to the
        /// field directly, so no notification is raised for it. AdditionalMessage and StatusType
        /// keep their values, and the tank display is reset with an empty status.
        /// </summary>
        public void InitDeviceStatus()
        {
            this.InkTonerSupplyStatusDisplayObjectCollection.Clear();
            this.InkTonerSupplyNonGenuineDisplayObjectCollection.Clear();
            this.PaperSupplyStatusDisplayObjectCollection.Clear();
            this.StatusIcon = null;
            this.statusLargeIcon = null;
            this.StatusDescryption = null;
            this.StatusMessage = null;
            this.SupplyVolumeLabel = null;
            this.SolutionUrl = null;
            this.TankDisplayObject.SetUstatus(string.Empty);
        }

        /// <summary>
        /// Does nothing when the status service has no status yet. Otherwise it passes the
        /// application's current device info, which the solution URL lookup needs.
        /// </summary>
        public void Update()
        {
            if (ApplicationService.Instance.DeviceStatusService.DeviceStatus != null)
            {
                DeviceStatus deviceStatus = ApplicationService.Instance.DeviceStatusService.DeviceStatus;
                UpdateStatus(deviceStatus, ApplicationService.Instance.CurrentDevice);
            }
        }

        /// <summary>
        /// The status fields change only when a status type is present. The supply and genuine
        /// updates run regardless and handle a null status themselves.
        /// </summary>
        protected void UpdateStatus(DeviceStatus deviceStatus, ElravoDevice deviceInfo)
        {
            if (deviceStatus?.StatusType != null)
            {
                DeviceStatusType deviceStatusType = DeviceStatusService.GetDeviceStatusType(deviceStatus);
                this.StatusType = deviceStatusType;
                this.StatusIcon = this.displayIconService.Get(deviceStatusType);
                this.StatusLargeIcon = this.displayIconService.GetStatusLargeIcon(deviceStatusType);
                this.StatusDescryption = deviceStatus.StatusType.StrData;
                // When offline, the device's own message is replaced with the localized offline
                // text and the additional message is cleared.
                if (deviceStatusType == DeviceStatusType.Offline)
                {
                    this.StatusMessage = this.displayStringService.GetString(nameof(StringResource.DEV_STATUS_OFFLINE_MESSAGE));
                    this.AdditionalMessage = string.Empty;
                }
                else
                {
                    this.StatusMessage = deviceStatus.StatusMessage;
                    this.AdditionalMessage = deviceStatus.AdditionalMessage;
                }

                // Ready and Offline clear the link. For other states the link is recomputed only
                // when a status code exists; otherwise the previous link is kept.
                if (deviceStatusType == DeviceStatusType.Ready || deviceStatusType == DeviceStatusType.Offline)
                {
                    this.SolutionUrl = string.Empty;
                }
                else if (deviceStatus.StatusCode != null)
                {
                    UpdateSolutionURL(deviceStatus.StatusCode, deviceInfo);
                }
                try
                {
                    // A null ID maps to Unknown. An ID outside the named members still converts to
                    // that numeric value, and any exception from the conversion falls back to
                    // Unknown.
                    int? id = deviceStatus.SupplyMethodType?.ID;
                    this.SuppliesMethodType = id == null ? SuppliesMethodType.Unknown : (SuppliesMethodType)Enum.ToObject(typeof(SuppliesMethodType), id);
                }
                catch (Exception)
                {
                    this.SuppliesMethodType = SuppliesMethodType.Unknown;
                }

                // These flags depend on SuppliesMethodType, which has no notification of its own.
                // IsTank is not raised directly, but ShowTankInfo, which returns it, is.
                this.RaisePropertyChanged(() => IsSimpleCartridge);
                this.RaisePropertyChanged(() => this.ShowInkTonerSupplyInfo);
                this.RaisePropertyChanged(() => this.ShowSimpleCartridgeSupplyInfo);
                this.RaisePropertyChanged(() => this.ShowTankInfo);
            }

            // The order matters: UpdateGenuineStatus reads the ink/toner collection that
            // UpdateSupplyStatus has just refreshed.
            UpdateSupplyStatus(deviceStatus);
            UpdateGenuineStatus(deviceStatus);
            if (deviceStatus != null)
            {
                // The tank display receives the raw status code only when a status object exists.
                this.TankDisplayObject.SetUstatus(deviceStatus.StatusCode);
            }
        }

        private void UpdateSolutionURL(string statusCode, ElravoDevice deviceInfo)
        {
            // The model name is passed through CompanyUtil.RemoveCompanyNameIfNeeded before the
            // diagnosis URL lookup. deviceInfo is dereferenced here, so it must not be null.
            SolutionUrl = this.solutionURLService.GetDiagnosisURL(CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfo.ModelName), statusCode, deviceInfo);
        }

        /// <summary>
        /// When the new count equals the existing one, items are replaced by index; otherwise the
        /// collection is cleared and refilled. For example, 4 existing and 4 new gives four
        /// replacements, while 4 existing and 5 new gives a clear and five adds. With no supplies,
        /// both collections are left as they are but the volume label becomes null.
        /// </summary>
        private void UpdateSupplyStatus(DeviceStatus deviceStatus)
        {
            string supplyVolumeLabel = null;
            if (deviceStatus?.Supplies != null)
            {
                List<DeviceStatus.SupplyStatus> inkTonnerSupplyStatusList = DeviceStatusService.FilteringInkTonnerStatusList(deviceStatus.Supplies.SupplyStatus).ToList();
                if (this.InkTonerSupplyStatusDisplayObjectCollection.Count != inkTonnerSupplyStatusList.Count())
                {
                    this.InkTonerSupplyStatusDisplayObjectCollection.Clear();
                    foreach (DeviceStatus.SupplyStatus supplyStatus in inkTonnerSupplyStatusList)
                    {
                        this.InkTonerSupplyStatusDisplayObjectCollection.Add(new InkTonerSupplyStatusDisplayObject(supplyStatus));
                    }
                }
                else
                {
                    for (int i = 0; i < inkTonnerSupplyStatusList.Count(); i++)
                    {
                        this.InkTonerSupplyStatusDisplayObjectCollection[i] = new InkTonerSupplyStatusDisplayObject(inkTonnerSupplyStatusList[i]);
                    }
                }

                // The volume label is set only for Ink or Toner category devices that have at
                // least one ink/toner supply and a status other than Offline or Unknown. In every
                // other case it stays null.
                if (inkTonnerSupplyStatusList.Any())
                {
                    DeviceStatusType statusType = DeviceStatusService.GetDeviceStatusType(deviceStatus);
                    if (statusType != DeviceStatusType.Offline && statusType != DeviceStatusType.Unknown)
                    {
                        var category = this.CurrentDevice?.DeviceInfo?.Category;
                        if (category == ElravoDevice.Types.DeviceCategory.Ink)
                        {
                            supplyVolumeLabel = this.displayStringService.GetString(nameof(StringResource.DEV_INK_VOLUME));
                        }
                        else if (category == ElravoDevice.Types.DeviceCategory.Toner)
                        {
                            supplyVolumeLabel = this.displayStringService.GetString(nameof(StringResource.DEV_TONER_VOLUME));
                        }
                    }
                }

                // Same replace-or-rebuild rule as the ink/toner collection, applied to paper
                // supplies.
                List<DeviceStatus.SupplyStatus> paperSupplyStatusList = DeviceStatusService.FilteringPaperStatusList(deviceStatus.Supplies.SupplyStatus).ToList();
                if (this.PaperSupplyStatusDisplayObjectCollection.Count != paperSupplyStatusList.Count())
                {
                    this.PaperSupplyStatusDisplayObjectCollection.Clear();
                    foreach (DeviceStatus.SupplyStatus supplyStatus in paperSupplyStatusList)
                    {
                        this.PaperSupplyStatusDisplayObjectCollection.Add(new PaperSupplyStatusDisplayObject(supplyStatus));
                    }
                }
                else
                {
                    for (int i = 0; i < paperSupplyStatusList.Count(); i++)
                    {
                        this.PaperSupplyStatusDisplayObjectCollection[i] = new PaperSupplyStatusDisplayObject(paperSupplyStatusList[i]);
                    }
                }
                this.RaisePropertyChanged(() => ShowPaperSupplyInfo);
            }
            // Raised even when there are no supplies, since the ink/toner collection may have
            // changed in an earlier call.
            this.RaisePropertyChanged(() => HasSupplyModelNumber);

            this.SupplyVolumeLabel = supplyVolumeLabel;
        }

        /// <summary>
        /// Builds one colour icon for each ink/toner display object that counts as non-genuine.
        /// When any supply reports a genuine status, non-genuine supplies are matched to display
        /// objects by GenuineColor against the object's SupplyType ID. Otherwise, objects whose
        /// SupplyStatusType ID is "7" are used. A null or empty supply list leaves the collection
        /// untouched.
        /// </summary>
        private void UpdateGenuineStatus(DeviceStatus deviceStatus)
        {
            if (deviceStatus?.Supplies != null)
            {
                if (deviceStatus.Supplies.SupplyStatus.Count > 0)
                {
                    List<InkTonerSupplyGenuineStatusDisplayObject> nonGenuineCollection =
                        new List<InkTonerSupplyGenuineStatusDisplayObject>();
                    if (deviceStatus.Supplies.SupplyStatus.Any(e => e != null && DeviceStatusService.HasGenuineStatus(e)))
                    {
                        var nonGenuineList =
                            deviceStatus.Supplies.SupplyStatus.Where(e => e != null && DeviceStatusService.IsNonGenuineStatus(e));
                        if (nonGenuineList.Any())
                        {
                            foreach (InkTonerSupplyStatusDisplayObject inkTonnerSupplyStatus in this.InkTonerSupplyStatusDisplayObjectCollection)
                            {
                                // Display objects without a status type ID or a short name are
                                // skipped, because the icon is looked up by ShortName.
                                if (inkTonnerSupplyStatus.SupplyStatus?.SupplyStatusType?.ID != null
                                    && !string.IsNullOrEmpty(inkTonnerSupplyStatus.ShortName))
                                {
                                    // FirstOrDefault yields at most one icon per display object,
                                    // even when several non-genuine supplies share its colour.
                                    InkTonerSupplyGenuineStatusDisplayObject nonGenuine = nonGenuineList
                                        .Where(e => e.GenuineColor.Equals(inkTonnerSupplyStatus.SupplyStatus.SupplyType.ID))
                                        .Select(e => new InkTonerSupplyGenuineStatusDisplayObject(DeviceStatusService.GetColorIconImage(inkTonnerSupplyStatus.ShortName)))
                                        .FirstOrDefault();
                                    if (nonGenuine != null)
                                    {
                                        nonGenuineCollection.Add(nonGenuine);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Used when no supply carries a genuine status. Display objects without a
                        // supply type, status type or short name are skipped.
                        foreach (InkTonerSupplyStatusDisplayObject inkTonnerSupplyStatus in this.InkTonerSupplyStatusDisplayObjectCollection)
                        {
                            if (inkTonnerSupplyStatus.SupplyStatus?.SupplyType != null
                                && inkTonnerSupplyStatus.SupplyStatus?.SupplyStatusType != null
                                && inkTonnerSupplyStatus.SupplyStatus.SupplyStatusType.ID == "7"
                                && !string.IsNullOrEmpty(inkTonnerSupplyStatus.ShortName))
                            {
                                nonGenuineCollection.Add(
                                    new InkTonerSupplyGenuineStatusDisplayObject(DeviceStatusService.GetColorIconImage(inkTonnerSupplyStatus.ShortName)));
                            }
                        }
                    }
                    // The same replace-in-place or clear-and-refill rule as for the supply
                    // collections, decided by comparing counts.
                    if (this.InkTonerSupplyNonGenuineDisplayObjectCollection.Count == nonGenuineCollection.Count)
                    {
                        for (int i = 0; i < nonGenuineCollection.Count; i++)
                        {
                            this.InkTonerSupplyNonGenuineDisplayObjectCollection[i] = nonGenuineCollection[i];
                        }
                    }
                    else
                    {
                        this.InkTonerSupplyNonGenuineDisplayObjectCollection.Clear();
                        foreach (var item in nonGenuineCollection)
                        {
                            this.InkTonerSupplyNonGenuineDisplayObjectCollection.Add(item);
                        }
                    }
                }
            }

            this.RaisePropertyChanged(() => ShowNonGenuineMessage);
        }

        /// <summary>
        /// Drops the list cache and notifies bindings. The index is re-located only when the
        /// application has a current device; otherwise currentDeviceIdx is left unchanged.
        /// </summary>
        internal void RefreshDeviceList()
        {
            deviceList = null; // clear this.DeviceList cache.
            this.RaisePropertyChanged(() => this.DeviceList);
            var deviceInfo = ApplicationService.Instance.CurrentDevice;
            if (deviceInfo != null)
            {
                this.UpdateDeviceInfo(deviceInfo);
            }
        }
    }
}
