using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Log;
using static Elravo.UI.Core.Services.ApplicationService;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Settings view model for the notification screen. Every setter writes to the shared
    /// NotificationSetting and then calls OnSettingChanged, which saves and refreshes all bindings.
    /// This class also acts as the dialog listener, so button actions run through
    /// MessageDialogButtonSelected.
    /// </summary>
    public class NotificationSettingsViewModel : MvxViewModel, Services.IMessageDialogListener
    {
        /// <summary>
        /// viewmodel of showing infomation screen
        /// </summary>
        private InformationViewModel informationViewModel;

        /// <summary>
        /// used for the offer data
        /// </summary>
        private IOfferingCapability offeringCapability;

        /// <summary>
        /// Monitor management interface
        /// </summary>
        private IStatusMonitorImportService statusMonitorImportService;

        /// <summary>
        /// Operation log information management service
        /// </summary>
        private IOperationLogInformationManagementService operationLogInformationManagementService;

        /// <summary>
        /// Gets configuration access service
        /// </summary>
        private ApplicationSettingService SettingService => settingService = settingService ??
                new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>())
            ;

        /// <summary>
        /// Application setting service instance
        /// </summary>
        private ApplicationSettingService settingService;

        /// <summary>
        /// Notification Setting instance
        /// </summary>
        private NotificationSetting NotificationSetting => SettingService.AppSetting.NotificationSetting;

        /// <summary>
        /// Display string service
        /// </summary>
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        /// <summary>
        /// Device table manager
        /// </summary>
        private IDeviceTableService deviceTableService = Mvx.Resolve<IDeviceTableService>();

        /// <summary>
        /// Service Logo Visible Checker
        /// </summary>
        private IServiceVisibilityChecker serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();

        /// <summary>
        /// Localize service
        /// </summary>
        private ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();

        /// <summary>
        /// Navigation Service
        /// </summary>
        private INavigationService navigationService = Mvx.Resolve<INavigationService>();

        /// <summary>
        /// List of devices being tracked
        /// </summary>
        private List<DeviceInfoCapability> deviceList;
        /// <summary>
        /// Built lazily and cached until OnFocused clears it. It holds the watched history devices
        /// plus the current device, so the current device can appear twice. The checks here only
        /// use Any, so a duplicate does not change their results.
        /// </summary>
        private List<DeviceInfoCapability> DeviceList
        {
            get
            {
                if (deviceList == null)
                {
                    // Only watched history entries are taken; unwatched history devices never
                    // count toward the availability flags below.
                    deviceList = Services.ApplicationService.Instance.DeviceManager
                        .DeviceHistoryList.Where(d => d.IsWatching)
                        .Select(d => d.DeviceInfoCapability)
                        .ToList();

                    // The current device is added even when it is not watched, so a freshly
                    // connected device can enable options before it is tracked.
                    var currentDevice = Services.ApplicationService.Instance.CurrentDevice;
                    if (currentDevice != null)
                    {
                        deviceList.Add(currentDevice);
                    }
                }

                return deviceList;
            }
        }

        /// <summary>
        /// Is it possible to set whether to remain
        /// </summary>
        public bool IsAvailableStationed
            => !RDI.Resolve<IFeatureCustomizeSettingService>().LoadSetting(Mvx.Resolve<IDataStoreService>()).DisableResidentSetting;

        /// <summary>
        /// Get or set notification settings
        /// </summary>
        public bool IsStationed
        {
            get => NotificationSetting.IsStationed;
            set
            {
                // Starts as true so that turning the setting off without a confirmation dialog
                // goes straight through to the save path.
                bool result = true;
                if (value == true)
                {
                    // Re-setting the same value returns early, so no dialog appears and nothing is
                    // saved.
                    if (NotificationSetting.IsStationed)
                    {
                        // Setting not changed
                        return;
                    }

                    var dialogService = Mvx.Resolve<IMessageDialogService>();
                    var displayStringService = Mvx.Resolve<IDisplayStringService>();

                    //Yes/OK Both button
                    var okButton = new MessageDialogButton
                    {
                        Title = displayStringService.GetString("APP_OK_FUNCTION"),
                        PressedAction = () => result = true,
                    };
                    var cancelButton = new MessageDialogButton
                    {
                        Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
                        PressedAction = () => result = false,
                    };
                    // The result is read right after Show returns, so the OK, Cancel or timeout
                    // action must already have run by then for the choice to take effect. A
                    // timeout counts as Cancel.
                    dialogService.Show(
                        this,
                        MessageDialogType.Information,
                        displayStringService.GetString("INF_RESTART_TITLE"),
                        displayStringService.GetString("INF_RESTART_MESSAGE"),
                        new List<MessageDialogButton> { okButton, cancelButton },
                        dialogClosedAciton: () => result = false
                        );
                }
                else
                {
                    // Turning off an already-off setting returns with no save and no refresh.
                    if (NotificationSetting.IsStationed == false)
                    {
                        return;
                    }

                    // Confirmation is asked only when some history device (watched or not)
                    // supports ScanKey. Otherwise result stays true and the change applies without
                    // asking.
                    if (this.ShouldShowStationStatusChangeConfirmationDialog())
                    {
                        // The default is reset to false here, so closing the dialog without
                        // choosing keeps the setting on.
                        result = false;
                        var dialogService = Mvx.Resolve<IMessageDialogService>();
                        var displayStringService = Mvx.Resolve<IDisplayStringService>();

                        //Yes/OK Both button
                        var okButton = new MessageDialogButton
                        {
                            Title = displayStringService.GetString("INF_SCANKEY_SET_BUTTON"),
                            PressedAction = () => result = true,
                        };
                        var cancelButton = new MessageDialogButton
                        {
                            Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
                            PressedAction = () => result = false,
                        };
                        dialogService.Show(
                            this,
                            MessageDialogType.Confirmation,
                            displayStringService.GetString("INF_MONITOR_SETTINGS_CHANGE_TITLE"),
                            displayStringService.GetString("INF_MONITOR_SETTINGS_CHANGE_MESSAGE"),
                            new List<MessageDialogButton> { okButton, cancelButton },
                            dialogClosedAciton: () => result = false
                            );
                    }

                    // The injector runs only on the turn-off path and only after confirmation.
                    // Turning the setting on never calls it.
                    if (result)
                    {
                        // Injector is executed when setting is turned off
                        Mvx.Resolve<IAppInstanceInjectorService>().ByYNSvcServiceInjector();
                    }
                }

                // If the user cancels, nothing below is applied, but OnSettingChanged still runs
                // so the bound toggle re-reads the unchanged value and snaps back.
                var ipsControlService = RDI.Resolve<IIPSProcessControlService>();
                if (result)
                {
                    // This is logged before the assignment so the message shows old => new; moving
                    // it after the next line would log the new value twice.
                    LogOutput.LogWriteAsync(LogOutput.Event.Default, $"Notification setting IsStationed is changed {NotificationSetting.IsStationed} => {value}").ConfigureAwait(false);
                    NotificationSetting.IsStationed = value;

                    // A running monitor is told about the change directly. With no monitor
                    // process, only its startup residency is disabled; the resolved service may be
                    // null, hence the conditional call.
                    if (ipsControlService.IsMonitorExist())
                    {
                        Mvx.Resolve<IOperationRelayService>().OnResidentSettingChanged(NotificationSetting.IsStationed);
                    }
                    else
                    {
                        RDI.Resolve<IMonitorSettingService>()?.DisableResidentOnStartup();
                    }

                    // This reads the value just stored, so true means the user turned residency on
                    // and the monitor is launched.
                    if (NotificationSetting.IsStationed)
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.Default, "Launch Monitor from Desktop").ConfigureAwait(false);
                        RDI.Resolve<IIPSProcessControlService>().StartMonitorFromDesktop(string.Empty);
                    }
                    else
                    {
                        // This blocks the calling thread while waiting for the monitor to exit,
                        // polling once per second. From the 10th poll on, a close request is sent
                        // every second. The loop gives up once count passes 15, so it waits at
                        // most about 16 seconds.
                        int count = 0;

                        while (ipsControlService.IsMonitorExist())
                        {
                            Task.Delay(System.TimeSpan.FromSeconds(1)).Wait();
                            // With count = 10, the first close request goes out after about 10
                            // seconds of waiting.
                            if ((++count) >= 10)
                            {
                                LogOutput.LogWriteAsync(LogOutput.Event.Default, $"Monitor is still exist {count}").ConfigureAwait(false);

                                // Close Monitor
                                ipsControlService.CloseMonitorFromDesktop();

                                // Give up if Monitor does not execute EndProcess.
                                if (count > 15)
                                {
                                    LogOutput.LogWriteAsync(LogOutput.Event.Default, $"Monitor is killed {count}").ConfigureAwait(false);
                                    break;
                                }
                            }
                        }

                        LogOutput.LogWriteAsync(LogOutput.Event.Default, $"Monitor is not there {count}").ConfigureAwait(false);
                    }
                }

                // Saves and refreshes on every path that reaches here, confirmed or cancelled.
                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Confirmation dialog opened to check if it should be displayed when disabling the station function
        /// </summary>
        /// <returns></returns>
        private bool ShouldShowStationStatusChangeConfirmationDialog()
        {
            // This checks the whole history list, not just watched devices. One ScanKey-capable
            // entry is enough to require confirmation.
            return Services.ApplicationService.Instance.DeviceManager.DeviceHistoryList
                .Any(device => device.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.ScanKey));
        }

        /// <summary>
        /// Is it possible to set whether to receive campaign
        /// </summary>
        public bool IsAvailableOffering
        {
            get
            {
                // The feature-customize switch is read on every call and wins over the cached
                // answer. The cache only covers the model check.
                if (RDI.Resolve<IFeatureCustomizeSettingService>().LoadSetting(Mvx.Resolve<IDataStoreService>()).DisableOfferSetting)
                {
                    return false;
                }

                // The model check is computed once and cached. OnFocused does not clear this
                // cache, so it holds for the lifetime of this view model.
                return (isAvailableOffering = isAvailableOffering ??
                    DeviceList.Any(d => this.offeringCapability.IsSupportedModel(d.ModelName))
                ).Value;
            }
        }
        private bool? isAvailableOffering;

        /// <summary>
        /// Whether or not to receive the campaign is set
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Receive the campaign</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Do not receive the campaign</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsAgreeReceiveOfferings
        {
            get
            {
                return NotificationSetting.IsAgreeReceiveOfferings;
            }
            set
            {
                // In the European, Bplus-country case with a watched Bplus-capable device, turning
                // offers on does not change the setting here. The dialog's OK only navigates to
                // the top page, and Cancel does nothing. The passed value is not used on this
                // path.
                if (NotificationSetting.IsAgreeReceiveOfferings == false
                    && localizeService.IsEuropeanArea() == true
                    && serviceVisibilityChecker.CheckBPlusCountry() == true
                    && IsWatchingBplusAvailableDevice())
                {
                    var deviceMgr = Services.ApplicationService.Instance.DeviceManager;

                    // Get BplusServiceCapability serviceInfo from device.
                    var device = deviceMgr.CurrentDevice;
                    // The default language comes from the current device only. It is also used as
                    // the fallback when history devices are searched.
                    string defaultLanguage = device?.ServiceInformation?.BplusServiceCapability?.DefaultLanguage;

                    // Retrieve Device Title
                    string uiLanguage = localizeService.GetCurrentUILanguage();
                    // An empty result means neither the UI language nor the default language has a
                    // title on that device.
                    string deviceTitle = this.GetBplusCaption(device?.ServiceInformation, uiLanguage, defaultLanguage);

                    // If the title of the device to be set is empty, 
                    // Any of the device names is acquired.
                    if (string.IsNullOrEmpty(deviceTitle))
                    {
                        // Takes the first history device with a non-empty title. If none has one,
                        // deviceTitle stays empty.
                        foreach (var d in deviceMgr.DeviceHistoryList)
                        {
                            deviceTitle = this.GetBplusCaption(d.ServiceInformation, uiLanguage, defaultLanguage);

                            if (!string.IsNullOrEmpty(deviceTitle))
                            {
                                break;
                            }
                        }
                    }

                    var dialogService = Mvx.Resolve<IMessageDialogService>();
                    string messageTitle = this.displayStringService.GetString("INF_NOTIFICATION_OFFER_RECEIVE_DIALOG_TITLE");
                    // The placeholder is replaced as text, so an empty title leaves the message
                    // with nothing in its place.
                    string messageMessage = this.displayStringService.GetString("INF_NOTIFICATION_OFFER_RECEIVE_DIALOG_MESSAGE").Replace("{0}", deviceTitle);
                    var okButton = new MessageDialogButton
                    {
                        Title = displayStringService.GetString("APP_OK_FUNCTION"),
                        PressedAction = () => this.navigationService.MoveTo(Pages.Top),
                    };
                    var cancelButton = new MessageDialogButton
                    {
                        Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
                        PressedAction = () => { },
                    };
                    var messageButtons = new List<MessageDialogButton> { okButton, cancelButton };
                    dialogService.Show(this, MessageDialogType.Information, messageTitle, messageMessage, messageButtons);
                }
                else
                {
                    // Outside the confirmation case, the value is applied directly.
                    this.SetOfferingStatus(value);
                }
            }
        }

        /// <summary>
        /// Gets the title of Bplus service.
        /// </summary>
        /// <param name="serviceInfo">serviceInfo object from device.</param>
        /// <param name="uiLanguage">Now UI Language name.</param>
        /// <param name="defaultLanguage">Default language name.(From serviceInfo object.)</param>
        /// <returns>if Title,it returns Bplus service title else returns empty string.</returns>
        private string GetBplusCaption(ServiceInformation serviceInfo, string uiLanguage, string defaultLanguage)
        {
            // Returns an empty string rather than null when there is no Bplus capability, so
            // callers can test with IsNullOrEmpty.
            var bplusServiceCapability = serviceInfo?.BplusServiceCapability;
            if (bplusServiceCapability == null)
            {
                return "";
            }

            // Get the title for now UILanguage from the device.
            var title = bplusServiceCapability.TitlesList.FirstOrDefault(s => s.Key == uiLanguage)?.Value;
            if (!string.IsNullOrEmpty(title))
            {
                return title;
            }

            // If the title of the current language cannot be obtained,
            // Get the title of the device's default language.
            title = bplusServiceCapability.TitlesList.FirstOrDefault(s => s.Key == defaultLanguage)?.Value;
            // A missing title or a null value becomes an empty string.
            return title ?? "";
        }

        /// <summary>
        /// Check whether there is a device corresponding to Bplus among the devices being watched.
        /// </summary>
        /// <returns>result (if it exists return : True, else return : False)</returns>
        private bool IsWatchingBplusAvailableDevice()
        {
            // Unlike DeviceList, this ignores the current device unless it is also a watched
            // history entry.
            var watchingdevices = Services.ApplicationService.Instance.DeviceManager
                .DeviceHistoryList.Where(d => d.IsWatching).ToList();

            foreach (var device in watchingdevices)
            {
                // A missing ServiceInformation counts as not Bplus-capable.
                bool hasBpulsSercice = device.ServiceInformation?.HasBplusServiceCapability ?? false;
                if (hasBpulsSercice)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Whether or not to receive the campaign is set
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Do not receive the campaign</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Receive the campaign</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsDisagreeReceiveOfferings
        {
            // This is the inverse of IsAgreeReceiveOfferings, for a paired radio-button binding.
            // Setting true here means not receiving.
            get => NotificationSetting.IsAgreeReceiveOfferings == false;

            set
            {
                // Stopping offers in the European Bplus case needs confirmation. Only OK applies
                // the change, and Cancel leaves the setting as it was.
                if (NotificationSetting.IsAgreeReceiveOfferings == true
                    && localizeService.IsEuropeanArea()
                    && serviceVisibilityChecker.CheckBPlusCountry()
                    && IsWatchingBplusAvailableDevice()
                    )
                {
                    var dialogService = Mvx.Resolve<IMessageDialogService>();
                    string messageTitle = this.displayStringService.GetString("INF_NOTIFICATION_OFFER_STOP_DIALOG_TITLE");
                    string messageMessage = this.displayStringService.GetString("INF_NOTIFICATION_OFFER_STOP_DIALOG_MESSAGE");
                    var okButton = new MessageDialogButton
                    {
                        Title = displayStringService.GetString("APP_OK_FUNCTION"),
                        PressedAction = () => this.SetOfferingStatus(!value),
                    };
                    var cancelButton = new MessageDialogButton
                    {
                        Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
                        PressedAction = () =>
                        {
                        },
                    };
                    var messageButtons = new List<MessageDialogButton> { okButton, cancelButton };
                    dialogService.Show(this, MessageDialogType.Information, messageTitle, messageMessage, messageButtons);
                }
                else
                {
                    // Negated because value here means disagree, while SetOfferingStatus expects
                    // agree.
                    this.SetOfferingStatus(!value);
                }
            }
        }

        /// <summary>
        /// Sets the settings to whether to receive the campaign and requests to save
        /// </summary>
        /// <param name="value">true (receive campaign) or false (do not receive campaign)</param>
        private void SetOfferingStatus(bool value)
        {
            // The operation log and upload happen only when device log info exists. The setting
            // itself is changed either way.
            var logInfo = this.offeringCapability.GetOfferingLogDeviceInfo();
            if (logInfo != null)
            {
                // The supply and service flags are passed as currently stored, so the log records
                // the full offering state with the new agree value.
                this.operationLogInformationManagementService.SetOfferingStatus(logInfo, value, this.IsReceiveSupplyInformation, this.IsReceiveServiceInformation);
                OfferingLogInformation.UploadOfferingSettingsLogIfNeeded(logInfo, value, OfferingLogInformation.Settings);
            }

            // This compares before the assignment below, so the relay is told only on an actual
            // change. It is also told only while the resident monitor setting is on.
            if ((NotificationSetting.IsAgreeReceiveOfferings.Equals(value) == false) && NotificationSetting.IsStationed)
            {
                Mvx.Resolve<IOperationRelayService>().OnIsAgreeReceiveOfferingsChanged(value);
            }
            NotificationSetting.IsAgreeReceiveOfferings = value;

            this.OnSettingChanged();
        }

        /// <summary>
        /// Whether or not to receive the supply information is set
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Setting is to receive the supply information</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Setting is not to receive the supply information</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsReceiveSupplyInformation
        {
            get => NotificationSetting.IsReceiveSupplyInformation;
            set
            {
                var logInfo = this.offeringCapability.GetOfferingLogDeviceInfo();
                if (logInfo != null)
                {
                    // The log gets the new supply value with the stored agree and service values,
                    // because the assignment happens after logging.
                    this.operationLogInformationManagementService.SetOfferingStatus(logInfo, this.IsAgreeReceiveOfferings, value, this.IsReceiveServiceInformation);
                    OfferingLogInformation.UploadOfferingSettingsLogIfNeeded(logInfo, this.IsAgreeReceiveOfferings, OfferingLogInformation.Settings);
                }
                NotificationSetting.IsReceiveSupplyInformation = value;

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Whether or not to receive the service information is set
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Setting is to receive the service information</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Setting is not to receive the service information</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsReceiveServiceInformation
        {
            get => NotificationSetting.IsReceiveServiceInformation;
            set
            {
                var logInfo = this.offeringCapability.GetOfferingLogDeviceInfo();
                if (logInfo != null)
                {
                    // Same pattern as the supply setter: the new service value is logged with the
                    // stored agree and supply values.
                    this.operationLogInformationManagementService.SetOfferingStatus(logInfo, this.IsAgreeReceiveOfferings, this.IsReceiveSupplyInformation, value);
                    OfferingLogInformation.UploadOfferingSettingsLogIfNeeded(logInfo, this.IsAgreeReceiveOfferings, OfferingLogInformation.Settings);
                }

                NotificationSetting.IsReceiveServiceInformation = value;

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Whether or not to notify the campaign is set
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Notify</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Don't notify</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsAutoOfferingAgree => this.offeringCapability.IsAutoOfferingAgreeCountry();

        /// <summary>
        /// Whether or not to display the notification settings of the campaign
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Display</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Not displayed</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsOfferingSettingsVisible
        {
            get
            {
                // Both the model or feature availability check and the in-app offer check must
                // pass.
                if (this.IsAvailableOffering)
                {
                    // Campaign notification setting will not be displayed if the country selected by language is not the target of the campaign.
                    if (this.offeringCapability.IsAvailableInAppOffer())
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Is the scan notification setting possible
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Possibility of setting scan notification</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>No possibility to set scan notification</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsAvailableNotifyScanProgress
        {
            get
            {
                // Cached on first read and not cleared by OnFocused. True when any tracked device
                // lists the Scan function.
                return (this.isAvailableNotifyScanProgress = this.isAvailableNotifyScanProgress ??
                    this.DeviceList.Any(d => d.SupportedFunctionsList.Any(f => f == DeviceInfoCapability.Types.SupportFunction.SCAN))).Value;
            }
        }
        private bool? isAvailableNotifyScanProgress;

        /// <summary>
        /// Whether or not to notify the scan progress is set
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Notify scan progress</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Do not notify scan progress</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsNotifyScanProgress
        {
            get => NotificationSetting.IsNotifyScanProgress;
            set
            {
                NotificationSetting.IsNotifyScanProgress = value;

                this.OnSettingChanged();
                // The relay is notified after the save, so it sees the new stored value.
                Mvx.Resolve<IOperationRelayService>().OnScanNotifySettingChanged();
            }
        }

        /// <summary>
        /// Whether the setting of print result notification is available
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Yes</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>No</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsAvailableNotifyPrintResult
        {
            get
            {
                // Needs one device that is network-connected, supports the print-finish notice and
                // supports monitoring. All three must hold on the same device. OnFocused clears
                // this cache.
                return (isAvailableNotifyPrintResult = isAvailableNotifyPrintResult ??
                    DeviceList.Any(d =>
                        d.ConnectionInfo.Interface == ConnectionType.IPV4_NETWORK
                        && this.statusMonitorImportService.IsSupportPrintFinishNotice(d.ModelName)
                        && deviceTableService.SupportsMonitoring(d.ModelName))).Value;
            }
        }
        private bool? isAvailableNotifyPrintResult;

        /// <summary>
        /// Whether or not the setting of notification of print result is notified
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Notify print result</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Do not notify print result</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsNotifyPrintResult
        {
            get => NotificationSetting.IsNotifyPrintResult;
            set
            {
                NotificationSetting.IsNotifyPrintResult = value;

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Set the status of the print result notification details setting
        /// </summary>
        public static bool IsExpandedDetailedSettings4NotifyPrintResult { get; set; }

        /// <summary>
        /// Display time for the print result notification. The setter saves immediately.
        /// </summary>
        public NotificationSetting.DisplayDurations PrintResultDisplayDuration
        {
            get => NotificationSetting.PrintResultDisplayDuration;

            set
            {
                NotificationSetting.PrintResultDisplayDuration = value;
                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Whether tracking devices are available
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Available</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Not available</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsWatchingModel
        {
            // Because ?? binds looser than &&, a cached value skips both checks. The two Any calls
            // are independent: one device may have a driver and another may support monitoring.
            get
            {
                // Include devices to which driver can be installed and which can monitor.
                return (this.isWatchingModel = this.isWatchingModel
                    ?? DeviceList.Any(d => d.Category != DeviceInfoCapability.Types.DeviceCategory.DOCUMENT_SCANNER && d.Category != DeviceInfoCapability.Types.DeviceCategory.Fax && this.statusMonitorImportService.HasDriver(d.ModelName))
                    && DeviceList.Any(d => deviceTableService.SupportsMonitoring(d.ModelName))).Value;
            }
        }

        private bool? isWatchingModel;

        /// <summary>
        /// Whether Device error is available in setting screen or not
        /// </summary>
        public bool IsAvailableNotifyDeviceError
        {
            get
            {
                // Uses watched history devices only, not DeviceList, so an unwatched current
                // device does not count. True when any of them is neither Scanner nor Fax.
                // OnFocused clears this cache.
                return (this.isAvailableNotifyDeviceError = isAvailableNotifyDeviceError ??
                    Services.ApplicationService.Instance.DeviceManager.DeviceHistoryList
                    .Where(d => d.IsWatching)
                    .Select(d => d.DeviceInfoCapability.Category)
                    .Any(c => c != DeviceInfoCapability.Types.DeviceCategory.DOCUMENT_SCANNER && c != DeviceInfoCapability.Types.DeviceCategory.Fax)).Value;
            }
        }
        private bool? isAvailableNotifyDeviceError;

        /// <summary>
        /// Whether device error are set
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Notification</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>No notification</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsNotifyDeviceError
        {
            get => NotificationSetting.IsNotifyDeviceError;
            set
            {
                NotificationSetting.IsNotifyDeviceError = value;

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Set the status of the error notification details setting
        /// </summary>
        public static bool IsExpandedDetailedSettings4NotifyDeviceError { get; set; }

        /// <summary>
        /// Type of display condition for device error
        /// </summary>
        public NotificationSetting.DisplayConditions DeviceErrorDisplayCondition
        {
            get => NotificationSetting.DeviceErrorDisplayCondition;
            set
            {
                NotificationSetting.DeviceErrorDisplayCondition = value;

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Whether Device Error Display Condition is enabled in setting screen or not
        /// </summary>
        public bool IsEnabledDeviceErrorDisplayCondition => (!this.IsAutomaticallyOpenFAQ) && (this.Sound != NotificationSetting.Sounds.Voice);

        /// <summary>
        /// Gets or sets the Warning Reminder.
        /// </summary>
        public NotificationSetting.WarningReminders WarningReminder
        {
            get => NotificationSetting.WarningReminder;
            set
            {
                NotificationSetting.WarningReminder = value;

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Automatic error notification setting when errors occur
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>Automatically load FAQ list when error occurs</description>
        ///    </item>
        ///    <item>
        ///         <term>false</term>
        ///         <description>Aotomaticaly load procotol remote error status scren when error occurs</description>
        ///    </item>
        /// </list>
        /// </summary>
        public bool IsAutomaticallyOpenFAQ
        {
            get => NotificationSetting.IsAutomaticallyOpenFAQ;
            set
            {
                NotificationSetting.IsAutomaticallyOpenFAQ = value;

                // Going through the property saves once here and again below. Turning FAQ off
                // leaves the forced Always in place.
                if (value == true)
                {
                    this.DeviceErrorDisplayCondition = NotificationSetting.DisplayConditions.Always;
                }

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Exported notification sound type
        /// </summary>
        public NotificationSetting.Sounds Sound
        {
            get => NotificationSetting.Sound;
            set
            {
                NotificationSetting.Sound = value;
                if (value == NotificationSetting.Sounds.Voice)
                {
                    // Voice forces Always in the same way as FAQ auto-open, and switching away
                    // does not restore the previous condition.
                    this.DeviceErrorDisplayCondition = NotificationSetting.DisplayConditions.Always;
                }

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Whether automatic repair network connection is available.
        /// True: available
        /// False: NOT available
        /// </summary>
        public bool IsAvailableAutoRepairConnection => this.IsWatchingModel;

        /// <summary>
        /// Whether automatic repair network connection is set the enabled flag.
        /// True: set to available
        /// False: set to NOT available
        /// </summary>
        public bool IsAutoRepairConnection
        {
            get => NotificationSetting.IsAutoRepairConnection;
            set
            {
                NotificationSetting.IsAutoRepairConnection = value;

                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// Required actions for clicking registered devices
        /// </summary>
        public ElravoMvxCommand GotoDeviceListManagedCommand { get; }

        /// <summary>
        /// Description display processing when clicking on the offering data transmission permission
        /// </summary>
        public ElravoMvxCommand OfferingPermissionDescriptionCommand { get; }

        /// <summary>
        /// Options for print result notification interval
        /// </summary>
        public ObservableCollection<string> NotificationPrintTime { get; set; }

        /// <summary>
        /// Options for Device Error Display Condition or interval
        /// </summary>
        public ObservableCollection<string> NotificationtErrorStatus { get; set; }

        /// <summary>
        /// Commands and option lists are built here. The relay callback goes through the property
        /// setter, so a change pushed from the relay is saved and refreshed like a user change.
        /// </summary>
        public NotificationSettingsViewModel(InformationViewModel informationViewModel)
        {
            this.informationViewModel = informationViewModel;

            // build commands
            this.GotoDeviceListManagedCommand = new ElravoMvxCommand(() => informationViewModel.Focus(InformationCategory.DeviceList));
            // This resolves the dialog service on each execution, not once at construction.
            this.OfferingPermissionDescriptionCommand = new ElravoMvxCommand(() => Mvx.Resolve<IInformationDialogService>().Show(ValueObjects.InformationType.OfferingPermissionDescription));

            // Get Offering capability
            this.offeringCapability = Mvx.Resolve<IOfferingCapability>();

            // Get information MNG service
            this.operationLogInformationManagementService = Mvx.Resolve<IOperationLogInformationManagementService>();

            // Set AutoRepairConnection Setting Changed action
            Mvx.Resolve<IOperationRelayService>().SetActionOnAutoRepairConnectionSettingChanged(
                newValue => { this.IsAutoRepairConnection = newValue; });

            // Monitor manager
            this.statusMonitorImportService = RDI.Resolve<IStatusMonitorImportService>();

            // Prepare print time selection combobox options
            this.NotificationPrintTime = new ObservableCollection<string>
            {
                // Every 5 seconds display, Every ten seconds display, Indefinitely display
                string.Format(displayStringService.GetString("INF_NOTIFICATION_PRINT_SEC"), 5),
                string.Format(displayStringService.GetString("INF_NOTIFICATION_PRINT_SEC"), 10),
                displayStringService.GetString("INF_NOTIFICATION_STATUS_DISPLAY_ALWAYS")
            };

            // Prepare error time selection or Re-Notifications selection combobox options
            this.NotificationtErrorStatus = new ObservableCollection<string>
            {
                // Re-Notifications
                // 1day, 3day, 5day, 10day
                string.Format(displayStringService.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_YES_DAY"), 1),
                string.Format(displayStringService.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_YES_DAY"), 3),
                string.Format(displayStringService.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_YES_DAY"), 5),
                string.Format(displayStringService.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_YES_DAY"), 10),
            };
        }

        /// <summary>
        /// Store settings, update display
        /// </summary>
        private void OnSettingChanged()
        {
            // Saves before raising property changes, so bindings re-read the stored state.
            this.SettingService.Save();
            this.RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Update the settings screen when focusing
        /// </summary>
        internal void OnFocused()
        {
            // Clearing the service forces the next access to build a fresh one from the XML store,
            // picking up changes made elsewhere. Only these caches are reset; the offering, scan
            // progress and watching-model caches stay.
            this.settingService = null;
            isAvailableNotifyPrintResult = null;
            isAvailableNotifyDeviceError = null;
            this.deviceList = null;

            this.RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Dismisses first, then runs the action. This lets an action such as navigating to the top
        /// page run after the dialog is gone.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction();
        }
    }
}
