/*
 * Drives the notifier's stack of popup balloons: one ordered collection of popup item view models,
 * each keyed by a string ID, holds every kind of notice, including device status, push-scan
 * progress, print results, offerings, app updates, black-printing mode and plain information.
 * Every public entry point goes through CreatePopUpItemViewModel, which returns the existing item
 * for an ID or adds a new one, then sets or replaces that item's content view model, so a repeated
 * ID refreshes one balloon instead of adding another. Item buttons come back through
 * ListenPopupItemAction, which removes items, sends scan commands over named pipes, opens folders
 * or starts updates. Removing the last item can shut the application down when it is not set to
 * stay resident. The fields current_device_unique_ID, HasSelectedDeviceChanged and
 * HasShownDeviceStatusByUserOperation track which device the status balloon shows and whether the
 * user steered it.
 */
using Norvirex.AppDevKit.Query2.LibraryInterface;
using MvvmCross.Platform;
using Prism.Commands;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.Notifier.Wpf.Service;
using Elravo.Notifier.Wpf.ViewModel.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Shared.Wpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Acts as the popup action listener for every item it creates, so close, cancel, open-folder,
    /// timeout and update actions from any balloon arrive in ListenPopupItemAction.
    /// </summary>
    public class NotifyBalloonViewModel : ViewModelBase, IPopupItemActionListener
    {
        /// <summary>
        /// Backing flag for error-only mode; it starts false and the constructor loads it from the
        /// monitor settings.
        /// </summary>
        private bool _shouldShowErrorOnly;

        /// <summary>
        /// When this switches from false to true, every balloon whose content is not an
        /// ErrorNotifyViewModel is removed at once. Switching back to false restores nothing. While
        /// the flag is true, PushScanStateNotifiedHandler ignores every scan state except Error.
        /// </summary>
        public bool ShouldShowErrorOnly
        {
            get
            {
                return this._shouldShowErrorOnly;
            }

            set
            {
                // Comparing first means setting the same value twice never repeats the purge.
                if (this._shouldShowErrorOnly != value)
                {
                    this._shouldShowErrorOnly = value;
                    if (this._shouldShowErrorOnly)
                    {
                        // check PopUpItems content.
                        foreach (var item in this.PopUpItems.Where(x => !(x.ContentViewModel is ErrorNotifyViewModel)).ToList())
                        {
                            // Each removal raises CollectionChanged, so purging the last item can
                            // trigger the shutdown check set up in the constructor.
                            this.PopUpItems.Remove(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The private setter keeps the collection instance fixed after construction, so the
        /// CollectionChanged handler attached in the constructor stays attached.
        /// </summary>
        public ObservableCollection<PopUpItemViewModel> PopUpItems
        {
            get;
            private set;
        }

        /// <summary>
        /// Unique ID of the device the status balloon was last filled for. SetDeviceStatusPopup
        /// sets it, and it is empty when the device was null. CloseDeviceStatusPopup clears it.
        /// Notify compares against it to decide whether an incoming status belongs to the device
        /// currently on screen.
        /// </summary>
        private string current_device_unique_ID = string.Empty;

        // コンストラクタ
        public NotifyBalloonViewModel(Dispatcher viewDispatcher) : base(viewDispatcher)
        {
            // App may be null here, for example when no App instance is current, so every use
            // below goes through the null-conditional operator.
            var ap = Application.Current as App;
            PopUpItems = new ObservableCollection<PopUpItemViewModel>();
            // Ends the process when the list becomes empty and the monitor is not set to stay
            // resident. Any removal that empties the list triggers this, not only a close by the
            // user.
            PopUpItems.CollectionChanged += (s, e) =>
            {
                // The comparison is against false, so a null App makes the expression null, which
                // does not equal false, and no shutdown happens.
                if (ap?.MonitorSettingService.CanResidentOnStartup == false && PopUpItems.Count == 0)
                {
                    // 常駐なしの場合はポップアップ削除と同時に処理終了.
                    ap?.Shutdown();
                }
            };

            // Subscribe to NotifyEvent
            NotifyEventManager.Instance.PushScanStateNotified += this.PushScanStateNotifiedHandler;

            // Assigned after the collection exists because the setter reads PopUpItems. At this
            // point the list is empty, so a true value purges nothing.
            this.ShouldShowErrorOnly = ap?.MonitorSettingService.ShouldShowErrorOnly ?? false;
        }

        /// <summary>
        /// Each call gets a fresh GUID in "N" format, 32 hex digits with no hyphens, as its ID, so
        /// information popups never replace one another and stack instead.
        /// </summary>
        public void CreateInformationPopup(string message, string subMessage)
        {
            // The item is already added to PopUpItems before its content is set.
            var info_popup = CreatePopUpItemViewModel(System.Guid.NewGuid().ToString("N"));
            info_popup.ContentViewModel = new InformationNotifyViewModel(info_popup)
            {
                Title = DisplayStringManager.GetString("APP_INFORMATION_TITLE") ?? string.Empty,
                Message = message,
                SubMessage = subMessage,
            };
        }

        /// <summary>
        /// Runs the offering content's own close command first, then removes the item. Nothing
        /// happens when no item has that key or when its content is another type.
        /// </summary>
        public void CloseOfferingPopUp()
        {
            var offeringPopUpItem = GetPopUpItemViewModel("OfferingNotifyViewModel");
            if (offeringPopUpItem?.ContentViewModel is OfferingNotifyViewModel)
            {
                ((OfferingNotifyViewModel)offeringPopUpItem.ContentViewModel).ItemCloseCommand.Execute(null);
                this.ClosePopUpItem(offeringPopUpItem);
            }
        }

        /// <summary>
        /// Decides whether to raise an offering balloon. It first refreshes any offering shown
        /// inside the device status balloon. It then stops if no watched, supported device exists
        /// or if an offering balloon of either kind is already open. Otherwise it asks the offering
        /// service which offer to show and records that the offer was shown.
        /// </summary>
        internal void UpdateNotifyOffering()
        {
            var device = Application.Current as App;

            // Resolved before the null check on App below, and captured by the Where lambda for
            // each device.
            var offeringCapability = Mvx.Resolve<Elravo.UI.Core.Services.IOfferingCapability>();

            // Sampled before any popup changes in this method, then passed to the service so it
            // can weigh an open status balloon when choosing an offer.
            bool isExistDeviceStatusPopup = this.IsShowingDeviceStatusNotify();

            // This is a deferred LINQ query. It runs again at each FirstOrDefault or First call
            // below, so the watched-device list is read from the service each time.
            IEnumerable<DeviceInfoCapability> deviceInfo = device?.deviceManagementService.GetAll().
                                                                Where(d => d.IsWatching == true &&
                                                                           offeringCapability.IsSupportedModel(d.DeviceInfo.ModelName)).
                                                                Select(x => x.DeviceInfo);
            DeviceInfoCapability currentDevice = device?.offeringUpdateService?.GetCurrentDeviceInfo();

            // The null checks come after the queries because those used null-conditional access.
            // From here on, device is non-null.
            if (device == null)
            {
                return;
            }

            if (currentDevice != null)
            {
                OfferingUpdateOnStatusView(device, currentDevice);
            }
            // デバイスがなければ、処理終了
            if (deviceInfo == null || deviceInfo.FirstOrDefault() == null)
            {
                // Logging is fire-and-forget, so this method never waits for the log write.
                LogOutput.LogWriteAsync(LogOutput.Event.NONE, "No device", LogOutput.TypeAnalysis).ConfigureAwait(false);
                return;
            }

            // ポップアップ起動チェック
            if (this.GetPopUpItemViewModel("OfferingNotifyViewModel") != null ||
                this.GetPopUpItemViewModel("WebViewOfferingNotifyViewModel") != null)
            {
                // ポップアップ表示中はなにもしない
                return;
            }

            // ポップアップ起動チェック
            Offering offer = new Offering();
            string currentDeviceUniqueId = string.Empty;
            // The service fills offer and the device ID through the ref parameters and returns
            // true when an offering popup should appear now.
            if (device.offeringUpdateService.GetShowPopupOffering(isExistDeviceStatusPopup, ref offer, ref currentDeviceUniqueId))
            {
                // Web-type offers return right after starting the web view, so
                // UpdateShowPopupOffering is not called for them on this path.
                if (offer.Display == OfferingDisplayType.Modal_web)
                {
                    // Passing false opens the web window hidden and returns false, showing
                    // nothing, on a network or URL error.
                    this.NotifyWebViewOffering(false, offer, currentDeviceUniqueId);
                    return;
                }

                this.NotifyOffering(offer, currentDeviceUniqueId);

                LogOutput.LogWriteAsync(LogOutput.Event.NONE, "Offering Popup Show", LogOutput.TypeAnalysis).ConfigureAwait(false);
                // Records the shown offer against the current device when one exists. Otherwise it
                // uses the first non-null watched device, which the earlier FirstOrDefault check
                // shows to exist.
                device.offeringUpdateService.UpdateShowPopupOffering(currentDevice ?? deviceInfo.First(x => x != null), offer);
            }
        }

        /// <summary>
        /// Fills the offering area inside an open device status balloon. It does nothing unless the
        /// notifier is set to stay resident and a status balloon with DeviceStatusNotifyViewModel
        /// content is showing.
        /// </summary>
        internal void OfferingUpdateOnStatusView(App app, DeviceInfoCapability device)
        {
            // ポップアップ起動チェック
            var isExistDeviceStatusPopup = this.IsShowingDeviceStatusNotify();

            // Settings are read anew through a fresh ApplicationSettingService on each call, not
            // cached in this class.
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            if (!settingService.AppSetting.NotificationSetting.IsStationed)
            {
                return;
            }

            // デバイスステータスのポップアップが表示中
            if (isExistDeviceStatusPopup)
            {
                // IsShowingDeviceStatusNotify already looked up the same key. This lookup fetches
                // the item itself and also covers the case where the item was removed in between.
                var popUpItems = this.GetPopUpItemViewModel("DeviceStatusNotifyViewModel");
                if (popUpItems == null)
                {
                    return;
                }

                var deviceStatusView = popUpItems.ContentViewModel as DeviceStatusNotifyViewModel;
                if (deviceStatusView == null)
                {
                    return;
                }

                // A null service counts as no update needed.
                if (app.offeringUpdateService?.IsNotifyOfferingUpdate(device) ?? false)
                {
                    Offering offer = app.offeringUpdateService.GetCurrentOffering();
                    // An offer missing any of id, title, content or access URL hides the offering
                    // area instead of showing a partial entry.
                    if (string.IsNullOrEmpty(offer.Id) ||
                        string.IsNullOrEmpty(offer.Title) ||
                        string.IsNullOrEmpty(offer.Content) ||
                        string.IsNullOrEmpty(offer.AccessUrl))
                    {
                        deviceStatusView.ShowOffering = false;
                        return;
                    }

                    deviceStatusView.ShowOffering = true;
                    deviceStatusView.OfferingTitle = offer.Title;
                    deviceStatusView.OfferingContent = offer.Content;
                    deviceStatusView.Offering = offer;

                    // Marks this offer as shown for the device's model so the service can track
                    // what has been displayed.
                    app.offeringUpdateService.CurrentOfferingShowUpdate(offer.Id, device.ModelName);
                }
            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs synchronously on the UI thread, so callers from worker threads
        /// can use this. The fixed key means a second call replaces the content of an open offering
        /// balloon instead of adding one.
        /// </summary>
        internal void NotifyOffering(Offering offer, string deviceUniqueId)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var offeringPopup = this.CreatePopUpItemViewModel("OfferingNotifyViewModel");
                offeringPopup.ContentViewModel = new OfferingNotifyViewModel(offeringPopup, offer)
                {
                    DeviceUniqueId = deviceUniqueId,
                };
            });
        }

        /// <summary>
        /// WebViewについて通知を行う処理
        /// </summary>
        /// <param name="isFromDeviceStatus">デバイスステータスからの起動かどうか</param>
        /// <param name="offer">お知らせ</param>
        /// <param name="deviceUniqueId">デバイスユニークID</param>
        internal bool NotifyWebViewOffering(bool isFromDeviceStatus, Offering offer, string deviceUniqueId)
        {
            // Title and message keys are chosen in order of priority. A missing network is checked
            // first, and an empty content URL is flagged only when no network error was already
            // set, so the network message wins when both apply.
            var service = Mvx.Resolve<IDisplayStringService>();
            var errorTitleID = "";
            var errorMessageID = "";
            bool isError = false;
            if (!Mvx.Resolve<IInternetService>().IsInternetAvailable())
            {
                // ネットワークが疎通できない場合はエラー
                isError = true;
                errorTitleID = "error_bs01_no_network_title";
                errorMessageID = "error_bs01_no_network_message";
                LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "No network", LogOutput.TypeDebug).ConfigureAwait(false);
            }

            if (string.IsNullOrEmpty(offer.ContentUrl) && !isError)
            {
                // エラーが発生していないかつURLが空の場合はエラー
                isError = true;
                errorTitleID = "error_bs0201_00000010_title";
                errorMessageID = "error_bs0201_00000010_message";
                LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "URL is empty", LogOutput.TypeCritical).ConfigureAwait(false);
            }

            // Launches that do not come from the status balloon show nothing on error and report
            // false. Launches from the status balloon still open the window and show the error
            // inside it.
            if (isError && !isFromDeviceStatus)
            {
                // エラーかつデバイスステータスからの起動でない場合は表示しない
                return false;
            }

            Application.Current.Dispatcher.Invoke(() =>
            {
                // Launches from the status balloon use a new GUID key, so each gets its own item.
                // Other launches share one fixed key.
                var popupItemViewKey = isFromDeviceStatus ? Guid.NewGuid().ToString() : "WebViewOfferingNotifyViewModel";

                //既に表示している場合は再表示
                var webViewOfferingPopup = this.CreatePopUpItemViewModel(popupItemViewKey);
                var webViewOfferingWindowView = new View.WebViewOfferingWindowView
                {
                    DataContext = new WebViewOfferingWindowViewModel(webViewOfferingPopup, offer, deviceUniqueId, isFromDeviceStatus, isError),
                };

                // Removing the item can empty PopUpItems and so trigger the non-resident shutdown
                // check.
                this.ClosePopUpItem(webViewOfferingPopup);

                // Show is called before Hide so the window is created even for hidden startup
                // launches.
                webViewOfferingWindowView.Show();

                if (!isFromDeviceStatus)
                {
                    //起動時は非表示起動
                    webViewOfferingWindowView.Hide();
                    return;
                }

                // Setting Topmost to true and then false brings the window to the front without
                // leaving it pinned above other windows.
                webViewOfferingWindowView.Topmost = true;
                webViewOfferingWindowView.Topmost = false;

                if (isError)
                {
                    //デバイスステータスからの起動かつエラーの場合はエラー表示
                    ((WebViewOfferingWindowViewModel)webViewOfferingWindowView.DataContext).ShowError(errorTitleID, errorMessageID);
                }
            });

            return true;
        }

        /// <summary>
        /// Mirrors CloseOfferingPopUp for the fixed-key web offering item: it runs the content's
        /// close command, then removes the item, and only when the content has the expected type.
        /// </summary>
        public void CloseWebViewOfferingPopUp()
        {
            var webViewOfferingPopUpItem = this.GetPopUpItemViewModel("WebViewOfferingNotifyViewModel");
            if (webViewOfferingPopUpItem?.ContentViewModel is WebViewOfferingNotifyViewModel)
            {
                ((WebViewOfferingNotifyViewModel)webViewOfferingPopUpItem.ContentViewModel).ItemCloseCommand.Execute(null);
                this.ClosePopUpItem(webViewOfferingPopUpItem);
            }
        }

        /// <summary>
        /// デバイスステータス通知.
        /// </summary>
        internal void Notify(Elravo.Common.Descriptor.Application.DeviceContextContainer device, DeviceStatus deviceStatus, bool should_popup)
        {
            // The incoming status counts as current only when a status balloon is open and it was
            // last filled for this exact device ID.
            bool isShowingCurrentDevice = this.IsShowingDeviceStatusNotify() == true && current_device_unique_ID == device.DeviceInfo.UniqueId;
            if (isShowingCurrentDevice)
            {
                // Refreshes the open balloon with the new status before the branch below decides
                // whether to keep, switch or close it.
                this.SetDeviceStatusPopup(device, deviceStatus);
            }

            // Silent updates, with should_popup false, never play sound or open a new balloon.
            // They may switch or close the open one, but only when it shows this device and
            // neither the user's device choice nor a user action produced it.
            if (!should_popup)
            {
                // サウンド・読み上げ無しの場合は、以下処理を実施
                // デバイスの自動切り替え
                // 主要デバイスのステータス遷移確認
                if (isShowingCurrentDevice &&
                    this.HasSelectedDeviceChanged == false &&
                    this.HasShownDeviceStatusByUserOperation == false)
                {
                    var ap = Application.Current as App;
                    var deviceStatusManager = ap.deviceStatusManager;

                    // 有効なステータスは異常
                    if (DeviceStatusType.Impossible == DeviceStatusService.GetDeviceStatusType(deviceStatus))
                    {
                        // Unlike ShowDeviceStatusPopup, this passes true as the second argument.
                        // The first output is discarded.
                        var recentDeviceAndStatus = deviceStatusManager.GetRecentDeviceShouldBeDisplayed(out _, true);
                        if (recentDeviceAndStatus.Device == null && recentDeviceAndStatus.Status == null)
                        {
                            // 表示変更対象のデバイスがなければポップアップ消去.
                            this.CloseDeviceStatusPopup();
                        }
                        else
                        {
                            // 表示対象のデバイス・ステータスが変化したのでポップアップ更新
                            this.SetDeviceStatusPopup(recentDeviceAndStatus.Device, recentDeviceAndStatus.Status);
                        }

                        return;
                    }

                    // 無効なら消去する
                    this.CloseDeviceStatusPopup();
                }

                // 他何もしない
                return;
            }

            // Popping up reads the notification settings fresh on each call. The sound choice is
            // made before the balloon is filled.
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            var setting = settingService.AppSetting.NotificationSetting;

            // 通知タイプ判定
            switch (setting.Sound)
            {
                case NotificationSetting.Sounds.Alarm:
                    // The beep is an embedded WAV resource in this assembly. SoundPlayer.Play
                    // plays it asynchronously.
                    var resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Elravo.Notifier.Wpf.Resources.BEEP.WAV");
                    var player = new System.Media.SoundPlayer(resourceStream);
                    player.Play();
                    break;
                case NotificationSetting.Sounds.Voice:
                    (Application.Current as App).Speak(device.DeviceInfo.ModelName + " " + deviceStatus.StatusMessage);
                    break;
                default:
                    break;
            }

            this.SetDeviceStatusPopup(device, deviceStatus);
            // SetDeviceStatusPopup just above created or reused the item under this key with
            // DeviceStatusNotifyViewModel content, so the lookup here finds it.
            if (setting.IsAutomaticallyOpenFAQ)
            {
                var deviceStatusVM = this.GetPopUpItemViewModel("DeviceStatusNotifyViewModel")?.ContentViewModel as DeviceStatusNotifyViewModel;
                deviceStatusVM.OpenFAQ();
            }
        }

        /// <summary>
        /// Creates or reuses the single status balloon and replaces its content. If the item is
        /// new, CreatePopUpItemViewModel first resets both user flags, and the constructor then
        /// receives HasSelectedDeviceChanged after that reset, so a freshly opened balloon gets
        /// false.
        /// </summary>
        internal void SetDeviceStatusPopup(Elravo.Common.Descriptor.Application.DeviceContextContainer device, DeviceStatus deviceStatus)
        {
            this.current_device_unique_ID = device == null ? string.Empty : device.DeviceInfo.UniqueId;

            var newPupItem = this.CreatePopUpItemViewModel("DeviceStatusNotifyViewModel");
            // The callback runs when the user picks another device in the balloon. It sets
            // HasSelectedDeviceChanged so later silent updates from Notify stop switching devices,
            // then re-renders by calling this method again with the chosen device's latest status.
            newPupItem.ContentViewModel = new DeviceStatusNotifyViewModel(newPupItem, device, deviceStatus, this.HasSelectedDeviceChanged, (string device_uniqueID) =>
            {
                this.HasSelectedDeviceChanged = true;
                var ap = Application.Current as App;
                var recentDeviceAndStatus = ap.deviceStatusManager.GetRecentDeviceAndStatus(device_uniqueID);
                // An unknown device ID returns null, and the balloon is then left as it is.
                if (recentDeviceAndStatus != null)
                {
                    SetDeviceStatusPopup(recentDeviceAndStatus.Value.Device, recentDeviceAndStatus.Value.Status);
                }
            });
        }

        /// <summary>
        /// The setting on if selected device has changed
        /// default : false.
        /// </summary>
        private bool HasSelectedDeviceChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating the setting on
        /// if device status popup has been show by user operation
        /// default: false.
        /// </summary>
        private bool HasShownDeviceStatusByUserOperation
        {
            get;
            set;
        }

        /// <summary>
        /// デバイスステータス通知(任意表示).
        /// </summary>
        /// <param name="byUserOperation">user click tray ico or popup item action</param>
        internal void ShowDeviceStatusPopup(bool byUserOperation = true)
        {
            var ap = Application.Current as App;
            var deviceStatusManager = ap.deviceStatusManager;

            // Passes false as the second argument, unlike Notify's silent path, which passes true.
            // The first output is discarded.
            var recentDeviceAndStatus = deviceStatusManager.GetRecentDeviceShouldBeDisplayed(out _, false);

            var device = recentDeviceAndStatus.Device;
            var status = recentDeviceAndStatus.Status;

            // A null device and status are passed on as they are. SetDeviceStatusPopup then stores
            // an empty ID.
            this.SetDeviceStatusPopup(device, status);
            // Assigned after SetDeviceStatusPopup because creating a new status item resets this
            // flag. Setting it earlier would be wiped out.
            this.HasShownDeviceStatusByUserOperation = byUserOperation;
        }

        /// <summary>
        /// デバイスステータス通知消去.
        /// </summary>
        public void CloseDeviceStatusPopup()
        {
            // Clearing the ID first means Notify no longer treats any device as currently shown.
            this.current_device_unique_ID = string.Empty;
            // Uses get-or-create, so when no status balloon exists, an item is added first and the
            // close action then goes through the item's own relay.
            var popupViewModel = this.CreatePopUpItemViewModel("DeviceStatusNotifyViewModel");
            popupViewModel.RelayPopupItemAction(new PopupItemAction()
            {
                ActionType = PopupItemAction.ItemAction.ClosePopupItem,
            });
        }

        /// <summary>
        /// PushScanNotifyed Handler.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void PushScanStateNotifiedHandler(object sender, NotifyEventManager.PushScanStateNotifiedEventArgs e)
        {
            // Scan events arrive off the UI thread. The work is posted to the main thread through
            // the base class before PopUpItems is touched.
            this.BeginInvokeOnMainThread(() =>
            {
                var service = Mvx.Resolve<Elravo.UI.Core.Services.IDisplayStringService>();

                // In error-only mode, non-error states are dropped entirely, and an existing
                // progress balloon for that scan is not updated either.
                if (ShouldShowErrorOnly)
                {
                    // Show error popup only, check the PushScanState.
                    if (e.State.State == PushScanState.StateType.Error)
                    {
                        // The scan ID from the event is the popup key, so every state of one scan
                        // lands in the same balloon.
                        var popup = this.CreatePopUpItemViewModel(e.State.ID);
                        popup.ContentViewModel = new ErrorNotifyViewModel(popup)
                        {
                            AppName = service.GetString("APP_APPLICATION_NAME"),
                            Message = e.State.MessageTitle,
                            ModelName = e.State.ModelName,
                            SubMessage = e.State.MessageBody,
                        };
                    }

                    return;
                }

                // If popup exists, update it.
                var newPupItem = this.CreatePopUpItemViewModel(e.State.ID);
                switch (e.State.State)
                {
                    case PushScanState.StateType.Wait:
                        newPupItem.ContentViewModel = new ScanNotifyViewModel(newPupItem)
                        {
                            AppName = service.GetString("APP_APPLICATION_NAME"),
                            IsComplete = false,
                            Message = e.State.MessageTitle,
                            ModelName = e.State.ModelName,
                            SubMessage = e.State.MessageBody,
                        };
                        break;
                    case PushScanState.StateType.InProgress:
                        newPupItem.ContentViewModel = new ScanNotifyViewModel(newPupItem)
                        {
                            AppName = service.GetString("APP_APPLICATION_NAME"),
                            IsComplete = false,
                            Message = e.State.MessageTitle,
                            ModelName = e.State.ModelName,
                            SubMessage = e.State.Event == PushScanState.EventType.SaveToUSBDevice
                                         || e.State.Event == PushScanState.EventType.SaveToUSBDeviceKeepFile
                                         ? e.State.MessageBody
                                         : string.Format(DisplayStringManager.GetString("SCN_PAGE_NUMBER_MESSAGE"), e.State.PageCount.ToString()),
                        };
                        break;
                    case PushScanState.StateType.Completed:
                        var scanNotifyViewModel = new ScanNotifyViewModel(newPupItem);
                        scanNotifyViewModel.AppName = service.GetString("APP_APPLICATION_NAME");
                        scanNotifyViewModel.IsComplete = true;
                        scanNotifyViewModel.Message = e.State.MessageTitle;
                        scanNotifyViewModel.ModelName = e.State.ModelName;
                        scanNotifyViewModel.SubMessage = e.State.MessageBody;
                        // Completed states keep the output directory and event type on the content
                        // view model, which lets the balloon offer an open-folder action.
                        scanNotifyViewModel.DataStorePath = e.State.OutputDirectoryPath;
                        scanNotifyViewModel.EventType = e.State.Event;
                        newPupItem.ContentViewModel = scanNotifyViewModel;
                        break;
                    case PushScanState.StateType.Error:
                        newPupItem.ContentViewModel = new ErrorNotifyViewModel(newPupItem)
                        {
                            AppName = service.GetString("APP_APPLICATION_NAME"),
                            Message = e.State.MessageTitle,
                            ModelName = e.State.ModelName,
                            SubMessage = e.State.MessageBody,
                        };
                        break;
                }
            });
        }

        /// <summary>
        /// ポップアップを新たに作成.
        /// </summary>
        /// <param name="popupItemID">current notify popup id.</param>
        /// <returns>ポップアップViewModel.</returns>
        private PopUpItemViewModel CreatePopUpItemViewModel(string popupItemID)
        {
            var result = this.GetPopUpItemViewModel(popupItemID);
            if (result == null)
            {
                result = new PopUpItemViewModel(this.CurrentDispatcher, popupItemID);
                result.SetPopupItemActionListener(this);
                this.PopUpItems.Add(result);

                // Init flags after device status popup closed.
                if (popupItemID == "DeviceStatusNotifyViewModel")
                {
                    this.HasSelectedDeviceChanged = false;
                    this.HasShownDeviceStatusByUserOperation = false;
                }
            }

            return result;
        }

        /// <summary>
        /// ポップアップを取得.
        /// </summary>
        /// <param name="popupItemID">current notify popup id.</param>
        /// <returns>ポップアップViewModel.</returns>
        private PopUpItemViewModel GetPopUpItemViewModel(string popupItemID)
        {
            foreach (var p in this.PopUpItems)
            {
                if (p.PopupItemID.Equals(popupItemID))
                {
                    return p;
                }
            }

            return null;
        }

        /// <summary>
        /// Close given popup item.
        /// </summary>
        /// <param name="item">Popup item.</param>
        private void ClosePopUpItem(PopUpItemViewModel item)
        {
            this.PopUpItems.Remove(item);
        }

        /// <summary>
        /// Called when event: OnPopupItemClose(this will call when close button on popup panel is clicked).
        /// </summary>
        /// <param name="action">Action and parameter object of popup item.</param>
        /// <param name="popupID">Popup item ID.</param>
        public void ListenPopupItemAction(PopupItemAction action, string popupID)
        {
            var item = this.GetPopUpItemViewModel(popupID);
            if (item != null)
            {
                switch (action.ActionType)
                {
                    case PopupItemAction.ItemAction.ClosePopupItem:
                        // 項目の削除
                        this.ClosePopUpItem(item);
                        break;
                    case PopupItemAction.ItemAction.CancelScan:
                        // The cancel request runs on a worker task and is not awaited, so the UI
                        // thread never blocks on the pipe. The balloon stays until a later scan
                        // state replaces it.
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            // 中止ボタンクリック時の処理
                            var scanCommand = new PushScanCommand();
                            scanCommand.Command = PushScanCommand.CommandType.CancelScan;
                            scanCommand.ID = popupID;

                            var dataObject = new SHCNamedPipeDataObject();
                            dataObject.DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanRequest;
                            dataObject.Data = PushScanCommand.Serialize(scanCommand);
                            // The client targets a named pipe on the local machine, ".", with the
                            // value 30000 passed as the client's timeout argument.
                            var client = new SHCNamedPipeClient("iPSReceiveRequestCommandPipe", ".", 30000);
                            await client.SendDataObjectAsync(dataObject);
                        });
                        break;
                    case PopupItemAction.ItemAction.Timeout:
                        // Wait blocks the calling thread until the error request finishes.
                        ErrorRequestManager.RequestSHCErrorAsync(popupID).Wait();
                        break;
                    case PopupItemAction.ItemAction.OpenFolder:
                        string path = action.Parameter as string;
                        // The folder opens only when the parameter is a string naming an existing
                        // directory. The balloon closes after Process.Start and is kept when the
                        // path is missing.
                        if (path != null && System.IO.Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                            {
                                ErrorDialog = true,
                                FileName = path,
                                UseShellExecute = true,
                                Verb = "open",
                            });
                            ClosePopUpItem(item);
                        }
                        else
                        {
                            // On a missing folder, an Error scan state is sent over the notify
                            // pipe from a worker task. It reuses the item's ID, the same key
                            // PushScanStateNotifiedHandler uses to place scan balloons.
                            System.Threading.Tasks.Task.Run(async () =>
                            {
                                // Sned error notification to GUI.
                                var errorNotify = new PushScanState();
                                errorNotify.ID = item.PopupItemID;
                                errorNotify.AppName = DisplayStringManager.GetString("APP_APPLICATION_NAME");
                                errorNotify.MessageTitle = DisplayStringManager.GetString("SCN_FOLDER_OPEN_ERROR_TITLE");
                                errorNotify.MessageBody = DisplayStringManager.GetString("SCN_FOLDER_OPEN_ERROR_MESSAGE");
                                errorNotify.State = PushScanState.StateType.Error;

                                var dataObject = new SHCNamedPipeDataObject();
                                dataObject.DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify;
                                dataObject.Data = PushScanState.Serialize(errorNotify);
                                var client = new SHCNamedPipeClient("iPSNotifyEventPipe", ".", 30000);
                                await client.SendDataObjectAsync(dataObject);
                            });
                        }

                        break;

                    case PopupItemAction.ItemAction.ApplicationUpdate:
                        object obj = action.Parameter;
                        // The pattern match skips a null or non-string parameter without closing
                        // anything. For a URL, the balloon closes before the update starts.
                        if (obj is string url)
                        {
                            ClosePopUpItem(item);
                            // The update service runs on a worker task so the UI thread is free
                            // while it works.
                            Task.Run(() =>
                            {
                                Mvx.Resolve<IAppUpdateService>().Update(url);
                            });
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// デバイスステータス表示中かどうかを返す
        /// </summary>
        internal bool IsShowingDeviceStatusNotify()
        {
            // True while any item keyed "DeviceStatusNotifyViewModel" exists, whatever its
            // content.
            return GetPopUpItemViewModel("DeviceStatusNotifyViewModel") != null;
        }

        /// <summary>
        /// 印刷結果通知処理
        /// </summary>
        /// <param name="message">メッセージ文字列</param>
        /// <param name="subMessage">サブメッセージ文字列</param>
        /// <param name="modelName">ModelName文字列</param>
        /// <param name="isComplete">処理が完了しているかどうか</param>
        /// <param name="jobID">ジョブ識別文字列</param>
        public void NotifyPrintFinish(string message, string subMessage, string modelName, bool isComplete, string jobID)
        {
            // The job ID is the popup key, so a repeated notice for the same job refreshes one
            // balloon.
            var printFinishPopup = CreatePopUpItemViewModel(jobID);
            var finishAction = new PrintFinishNotifyViewModel(printFinishPopup);
            var ds = Mvx.Resolve<IDisplayStringService>();
            finishAction.Message = message;
            finishAction.SubMessage = subMessage;
            finishAction.ModelName = modelName;
            finishAction.IsComplete = isComplete;
            printFinishPopup.ContentViewModel = finishAction;
            LogOutput.LogWriteAsync(LogOutput.Event.NONE, "PrintFinishNotification displayed.", LogOutput.TypeDebug).ConfigureAwait(false);

            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

            // With the Anytime duration, the method returns before any timer exists, and the
            // balloon stays until the user closes it.
            if (settingService.AppSetting.NotificationSetting.PrintResultDisplayDuration
                == NotificationSetting.DisplayDurations.Anytime)
            {
                return;
            }

            // One timer per call. Both mouse commands below and the timer's Tick handler capture
            // it, so hovering pauses the countdown and leaving resumes it.
            DispatcherTimer printFinishNotifyTimer = new DispatcherTimer();
            InitCloseTimer(printFinishNotifyTimer, jobID);
            finishAction.MouseEnterCommand = new DelegateCommand(() =>
            {
                printFinishNotifyTimer.Stop();
                LogOutput.LogWriteAsync(
                    LogOutput.Event.NONE,
                    "PrintFinishNotificationTimer stopped by MouseEnter.",
                    LogOutput.TypeDebug).ConfigureAwait(false);
            });
            finishAction.MouseLeaveCommand = new DelegateCommand(() =>
            {
                // Restarts only while the job's balloon is still in the list. After a close by
                // button, leaving the balloon just logs.
                if (GetPopUpItemViewModel(jobID) != null)
                {
                    printFinishNotifyTimer.Start();
                    LogOutput.LogWriteAsync(
                        LogOutput.Event.NONE,
                        "PrintFinishNotificationTimer restarted by MouseLeave.",
                        LogOutput.TypeDebug).ConfigureAwait(false);
                    return;
                }

                LogOutput.LogWriteAsync(
                    LogOutput.Event.NONE,
                    "PrintFinishNotification closed by Button.",
                    LogOutput.TypeDebug).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// 印刷結果通知処理を閉じる
        /// </summary>
        /// <param name="jobID">ジョブ識別文字列</param>
        private void ClosePrintFinishPopup(string jobID)
        {
            // A missing job ID does nothing. The removal is marshalled to the application
            // dispatcher.
            var printFinishPopUpItem = GetPopUpItemViewModel(jobID);
            if (printFinishPopUpItem != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    ClosePopUpItem(printFinishPopUpItem);
                });
            }
        }

        /// <summary>
        /// 新ソフトバージョンダウンロード案内表示
        /// </summary>
        public void CreateAppliUpdateNotifyPopup(string url)
        {

            // The fixed key means a second notice replaces the content of an open update balloon,
            // for example with a newer URL.
            var updateNotifyPopup = this.CreatePopUpItemViewModel("ApplicationUpdateNotifyView");

            // The URL stays with the content view model, which can hand it back as the parameter
            // of an ApplicationUpdate action that ListenPopupItemAction handles.
            var notifyViewModel = new ApplicationUpdateNotifyViewModel(updateNotifyPopup, url);
            var service = Mvx.Resolve<IDisplayStringService>();
            notifyViewModel.Message = service.GetString("APP_SOFTWARE_UPDATE_TITLE");
            notifyViewModel.SubMessage = service.GetString("APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE");
            notifyViewModel.AppName = service.GetString("APP_APPLICATION_NAME");
            notifyViewModel.ButtonName = service.GetString("APP_NOW_DOWNLOAD_FUNCTION");

            updateNotifyPopup.ContentViewModel = notifyViewModel;
        }

        /// <summary>
        /// Sets the timer interval from the print result duration and starts it. For_5_seconds
        /// gives 5 seconds, and every other value, Anytime excluded by the caller, gives 10
        /// seconds.
        /// </summary>
        private void InitCloseTimer(DispatcherTimer printFinishNotifyTimer, string jobID)
        {
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

            var setting = settingService.AppSetting.NotificationSetting;

            var printResultDisplayTime = 10.0f;
            switch (setting.PrintResultDisplayDuration)
            {
                case NotificationSetting.DisplayDurations.For_5_seconds:
                    printResultDisplayTime = 5.0f;
                    break;
                default:
                    printResultDisplayTime = 10.0f;
                    break;
            }

            printFinishNotifyTimer.Interval = TimeSpan.FromSeconds(printResultDisplayTime);
            // The Tick handler stops the timer first so it fires once, then removes the job's
            // balloon.
            printFinishNotifyTimer.Tick += (s, e) =>
            {
                if (printFinishNotifyTimer != null && printFinishNotifyTimer.IsEnabled)
                {
                    printFinishNotifyTimer.Stop();
                }

                ClosePrintFinishPopup(jobID);
                LogOutput.LogWriteAsync(
                    LogOutput.Event.NONE,
                    "PrintFinishNotification closed by MouseLeave.",
                    LogOutput.TypeDebug).ConfigureAwait(false);
            };
            printFinishNotifyTimer.Start();
        }

        /// <summary>
        /// メニューバーのnotifierのデバイス追加
        /// </summary>
        internal void OnDeviceAdded(string unique_id)
        {
            // Nothing happens unless a status balloon is open. It is then re-rendered for the
            // device it already shows, so the added device becomes visible in its device list.
            var popUpItems = this.GetPopUpItemViewModel("DeviceStatusNotifyViewModel");
            if (popUpItems == null)
            {
                return;
            }

            // The cast assumes the item under this key holds DeviceStatusNotifyViewModel content,
            // which SetDeviceStatusPopup provides.
            var currentDevice = ((DeviceStatusNotifyViewModel)popUpItems.ContentViewModel).DeviceStatusDisplayObject.CurrentDevice;

            if (currentDevice == null)
            {
                return;
            }

            var status = (Application.Current as App).deviceStatusManager.GetRecentDeviceAndStatus(currentDevice.DeviceInfo.UniqueId);
            this.SetDeviceStatusPopup(status.Value.Device, status.Value.Status);
        }

        /// <summary>
        /// メニューバーのnotifierのデバイス削除
        /// </summary>
        internal void OnDeviceDeleted(string unique_id)
        {
            // Any deletion closes an open status balloon. It is reopened on the most recent device
            // only when the deleted device was not the one displayed.
            var popUpItem = this.GetPopUpItemViewModel("DeviceStatusNotifyViewModel");
            if (popUpItem == null)
            {
                return;
            }

            var vm = popUpItem.ContentViewModel as DeviceStatusNotifyViewModel;
            // The null-conditional access makes a balloon with no current device count as not
            // removed, so it is reopened.
            var currentDeviceIsRemoved = unique_id == vm.DeviceStatusDisplayObject.CurrentDevice?.DeviceInfo.UniqueId;

            this.ClosePopUpItem(popUpItem);

            // 印刷可能デバイスが無く、ユーザー操作により表示した場合は除く
            // ユーザー操作により表示したということは、消す場合もユーザー操作となり、再度は表示しない
            if (currentDeviceIsRemoved == false)
            {
                // Passing false records the reopen as automatic. Because the item was just
                // removed, it is recreated and both flags reset.
                this.ShowDeviceStatusPopup(false);
            }
        }

        /// <summary>
        /// ブラックパネルです。
        /// </summary>
        /// <param name="device">対象デバイス</param>
        public async Task NotifyBlackPrintingModeAsync(Common.Descriptor.Application.DeviceContextContainer device, Functions.Device.DeviceStatus deviceStatus)
        {
            string keyElravoPrint = "Brother";
            // Driver entries live under HKLM in a subkey built from the key string above. The key
            // is opened read-only.
            string keyDriverList = $"SOFTWARE\\{keyElravoPrint}\\Browny02\\DriverList";
            string onlyBlackPrinting = "OnlyBlackPrinting";
            var regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyDriverList, false);

            if (regKey != null)
            {
                // 現在表示している機種のレジストリを探す
                foreach (var modelName in regKey.GetSubKeyNames())
                {
                    // Matching is a substring test. The first subkey whose name contains the model
                    // name is used. When none matches, the value is read from the driver-list key
                    // itself.
                    if (modelName is null || !modelName.Contains(device.DeviceInfo.ModelName))
                    {
                        continue;
                    }

                    regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey($"{keyDriverList}\\{modelName}", false);
                    break;
                }

                var obj = regKey.GetValue(onlyBlackPrinting);
                // The comparison is exact and case-sensitive against the string "TRUE".
                if (obj is not null && obj.ToString() == "TRUE")
                {
                    // ブラック印刷モードの機種の場合は、処理を通す
                    var blackPrintingModeQueryService = new BlackPrintingModeQueryService();
                    var blackPrintingMode = await blackPrintingModeQueryService.QueryBlackPrintingModeAsync(device);
                    var service = Mvx.Resolve<IDisplayStringService>();

                    switch (blackPrintingMode)
                    {
                        case QueryBlackPrintingModeParam.NormalPrinting:
                            await LogOutput.LogWriteAsync(LogOutput.Event.NORMAL_DISP_PANEL, "Nomal Printing Mode", LogOutput.TypeDebug).ConfigureAwait(false);
                            break;
                        case QueryBlackPrintingModeParam.BlackPrinting:
                            // ブラック印刷モード
                            var blackPanel = this.CreatePopUpItemViewModel("BlackPrintingModeNotifyView");
                            var (blackPrintingTitle, blackPrintingMessage) = await GetBlackPrintingTitleAndMessageAsync(service, device, blackPrintingMode);
                            var blackViewModel = new BlackPrintingModeNotifyViewModel(blackPanel)
                            {
                                InfomationTitle = "Information",
                                Title = blackPrintingTitle,
                                DeviceName = device.DeviceInfo.ModelName,
                                Message = blackPrintingMessage + "\n\n" + await GetEmptyInkAsync(service, deviceStatus, device) + "\n",
                                SubMessage = Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_MESSAGE_3"),
                                Note = Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_MESSAGE_4"),
                            };
                            blackPanel.ContentViewModel = blackViewModel;
                            await LogOutput.LogWriteAsync(LogOutput.Event.BLACK_DISP_PANEL, "Black Printing Mode", LogOutput.TypeDebug).ConfigureAwait(false);
                            break;
                        case QueryBlackPrintingModeParam.BlackPrintingDisable:
                            // CPから印刷モード
                            var printModeDisablePanel = this.CreatePopUpItemViewModel("UnableBlackPrintingModeNotifyView");
                            var (printModeDisableTitle, printModeDisableMessage) = await GetBlackPrintingTitleAndMessageAsync(service, device, blackPrintingMode);
                            var printModeDisableViewModel = new UnableBlackPrintingModeNotifyViewModel(printModeDisablePanel)
                            {
                                InfomationTitle = "Information",
                                Title = printModeDisableTitle,
                                DeviceName = device.DeviceInfo.ModelName,
                                Message = printModeDisableMessage + "\n\n" + await GetEmptyInkAsync(service, deviceStatus, device) + "\n",
                            };
                            printModeDisablePanel.ContentViewModel = printModeDisableViewModel;
                            await LogOutput.LogWriteAsync(LogOutput.Event.BLACK_DISP_PANEL, "Black Printing Disable Mode", LogOutput.TypeDebug).ConfigureAwait(false);
                            break;
                        default:
                            await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "PrintingMode : " + blackPrintingMode.ToString(), LogOutput.TypeDebug).ConfigureAwait(false);
                            break;
                    }
                }
                else
                {
                    await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "This device does not support black printing mode.", LogOutput.TypeDebug).ConfigureAwait(false);
                }
            }
            else
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "Cannot get registry.", LogOutput.TypeDebug).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Picks the title and body for a balloon in two steps. The mode chooses between two
        /// candidate bodies, and the supply type picks the title and which candidate is used. Empty
        /// strings come back when the service or print capability is null, or when the supply type
        /// is unlisted.
        /// </summary>
        private async Task<(string blackPrintingTitle, string supplyMethodTypeMessage)> GetBlackPrintingTitleAndMessageAsync(IDisplayStringService service, Common.Descriptor.Application.DeviceContextContainer device, QueryBlackPrintingModeParam blackPrintingMode)
        {
            var blackPrintingTitle = "";
            var supplyMethodTypeMessage = "";
            var onlyBlackmessage = "";
            var cpMessage = "";

            // The service argument serves only as this null guard. The strings below are resolved
            // from Mvx directly.
            if (service is null)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "IDisplayStringService is null.", LogOutput.TypeDebug).ConfigureAwait(false); ;
                return (blackPrintingTitle, supplyMethodTypeMessage);
            }

            if (device.PrintCapability is null)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "PrintCapability is null.", LogOutput.TypeDebug).ConfigureAwait(false); ;
                return (blackPrintingTitle, supplyMethodTypeMessage);
            }

            switch (blackPrintingMode)
            {
                case QueryBlackPrintingModeParam.BlackPrinting:
                    // Each body is two localized lines joined by a newline.
                    onlyBlackmessage = Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_MESSAGE_1") + "\n"
                        + Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_MESSAGE_2");
                    cpMessage = Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_TANK_MESSAGE_1") + "\n"
                        + Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_TANK_MESSAGE_2");
                    break;
                case QueryBlackPrintingModeParam.BlackPrintingDisable:
                    onlyBlackmessage = Mvx.Resolve<IDisplayStringService>().GetString("CANNOT_PC_PRINTING_MESSAGE_1") + "\n"
                        + Mvx.Resolve<IDisplayStringService>().GetString("CANNOT_PC_PRINTING_MESSAGE_2");
                    cpMessage = Mvx.Resolve<IDisplayStringService>().GetString("CANNOT_PC_PRINTING_TANK_MESSAGE_1") + "\n"
                    + Mvx.Resolve<IDisplayStringService>().GetString("CANNOT_PC_PRINTING_TANK_MESSAGE_2");
                    break;
                default:
                    break;
            }

            switch (device.PrintCapability.SupplyType)
            {
                // None and ONLY_BLACK_PRINTING share the first title and body.
                case Common.Descriptor.Element.PrintSupplyType.None:
                case Common.Descriptor.Element.PrintSupplyType.ONLY_BLACK_PRINTING:
                    blackPrintingTitle = Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_TITLE");
                    supplyMethodTypeMessage = onlyBlackmessage;
                    break;
                case Common.Descriptor.Element.PrintSupplyType.ONLY_BLACK_PRINTING_TANK:
                    blackPrintingTitle = Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_TANK_TITLE");
                    supplyMethodTypeMessage = cpMessage;
                    break;
                default:
                    await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "SuppliesMethodType : " + device.PrintCapability.SupplyType.ToString(), LogOutput.TypeDebug).ConfigureAwait(false); ;
                    break;
            }

            return (blackPrintingTitle, supplyMethodTypeMessage);
        }

        /// <summary>
        /// Builds a comma-separated list of localized color names for supplies the device reports
        /// as empty or low. The test depends on the supply type, and an empty string comes back on
        /// null inputs or on any exception.
        /// </summary>
        private static async Task<string> GetEmptyInkAsync(IDisplayStringService service, Functions.Device.DeviceStatus deviceStatus, Common.Descriptor.Application.DeviceContextContainer device)
        {
            string emptyInk = "";

            if (service is null)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "IDisplayStringService is null.", LogOutput.TypeDebug).ConfigureAwait(false);
                return emptyInk;
            }

            if (deviceStatus is null)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "DeviceStatus is null.", LogOutput.TypeDebug).ConfigureAwait(false);
                return emptyInk;
            }

            if (device.PrintCapability is null)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "PrintCapability is null.", LogOutput.TypeDebug).ConfigureAwait(false);
                return emptyInk;
            }

            try
            {
                // The supply type is checked for each supply entry. An unlisted type therefore
                // logs once per supply.
                foreach (var supplyIndex in deviceStatus.Supplies.SupplyStatus)
                {
                    switch (device.PrintCapability.SupplyType)
                    {
                        // 液定検知
                        case Common.Descriptor.Element.PrintSupplyType.None:
                        case Common.Descriptor.Element.PrintSupplyType.ONLY_BLACK_PRINTING:
                            // In this branch a supply is empty when CurrentNum is the string "0".
                            // Supplies with a null CurrentNum are skipped and not logged.
                            if (supplyIndex.CurrentNum != null)
                            {
                                if (supplyIndex.CurrentNum == "0")
                                {
                                    string color = string.Empty;
                                    // IDs "1" to "4" map to the BLACK, CYAN, MAGENTA and YELLOW
                                    // message keys. Any other ID adds no name.
                                    switch (supplyIndex.SupplyType.ID)
                                    {
                                        case "1":
                                            color = "BLACK";
                                            break;
                                        case "2":
                                            color = "CYAN";
                                            break;
                                        case "3":
                                            color = "MAGENTA";
                                            break;
                                        case "4":
                                            color = "YELLOW";
                                            break;
                                        default:
                                            color = null;
                                            break;
                                    }

                                    if (color != null)
                                    {
                                        // Each name is followed by ", ", for example "Black,
                                        // Yellow, ", and the trailing separator is trimmed after
                                        // the loop.
                                        emptyInk += Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_MESSAGE_" + color) + ", ";
                                    }
                                }

                                await LogOutput.LogWriteAsync(LogOutput.Event.BLACK_DISP_PANEL, $"[Ink] {supplyIndex.SupplyType.StrData}, {supplyIndex.CurrentNum}", LogOutput.TypeDebug).ConfigureAwait(false);
                            }

                            break;

                        // CP検知
                        case Common.Descriptor.Element.PrintSupplyType.ONLY_BLACK_PRINTING_TANK:
                            if (supplyIndex.SupplyStatusType != null)
                            {
                                // Tank supplies use the status type instead of a count. Both
                                // EmptyOrError and Warning are listed.
                                var type = Elravo.UI.Core.Services.DeviceStatusService.GetSupplyStatusType(supplyIndex.SupplyStatusType.ID);
                                if (type == SupplyStatusType.EmptyOrError || type == SupplyStatusType.Warning)
                                {
                                    string color = string.Empty;
                                    switch (supplyIndex.SupplyType.ID)
                                    {
                                        case "1":
                                            color = "BLACK";
                                            break;
                                        case "2":
                                            color = "CYAN";
                                            break;
                                        case "3":
                                            color = "MAGENTA";
                                            break;
                                        case "4":
                                            color = "YELLOW";
                                            break;
                                        default:
                                            color = null;
                                            break;
                                    }

                                    if (color != null)
                                    {
                                        emptyInk += Mvx.Resolve<IDisplayStringService>().GetString("ONLY_BLACK_PRINTING_MESSAGE_" + color) + ", ";
                                    }
                                }

                                await LogOutput.LogWriteAsync(LogOutput.Event.BLACK_DISP_PANEL, $"[Ink] {supplyIndex.SupplyType.StrData}, {type}", LogOutput.TypeDebug).ConfigureAwait(false);
                            }

                            break;
                        default:
                            await LogOutput.LogWriteAsync(LogOutput.Event.PANEL_DISPLAYED, "SuppliesMethodType : " + device.PrintCapability.SupplyType.ToString(), LogOutput.TypeDebug).ConfigureAwait(false); ;
                            break;
                    }
                }

                // Trims the last ", " when at least one non-empty name was added. For "Black,
                // Yellow, ", of length 15, Remove(13) leaves "Black, Yellow".
                if (emptyInk.Length > 2)
                {
                    emptyInk = emptyInk.Remove(emptyInk.Length - 2);
                }

                return emptyInk;
            }
            catch (Exception ex)
            {
                // Any exception, such as null Supplies or SupplyType data, is logged as critical
                // without awaiting, and the ink list becomes empty instead of failing the balloon.
                LogOutput.LogWriteAsync(LogOutput.Event.EXCEPTION_ERROR, "Failed to get empty ink : " + ex.Message, LogOutput.TypeCritical, null, LogOutput.ObjectContainer(ex)).ConfigureAwait(false);
                return "";
            }
        }
    }
}
