/*
 * Wraps one device's context and capability data as a bindable view-model item for device lists
 * and cards. The second constructor stores the DeviceContext and assigns DeviceInfo through its
 * setter, and that setter raises change notifications for every display property derived from it.
 * Each display property is recomputed from deviceInfo or DeviceContext on every read. Commands are
 * created on first access and cached; most forward to the owning IDeviceInfoDisplayObjectManager,
 * while the firmware-update and EWS commands call resolved services directly. The firmware command
 * and its can-execute check share an interlocked running flag.
 */
using System.Linq;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Windows;
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Util;
using Elravo.Common.Descriptor.Device;
using System;
using Elravo.UI.Core.ViewModels;
using System.Threading.Tasks;
using Elravo.Common.Log;
using System.Threading;

namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// デバイス情報の画面表示を行うためのクラスです。
    /// </summary>
    public class DeviceInfoDisplayObject : MvxNotifyPropertyChanged
    {
        #region フィールド
        /// <summary>
        /// 表示名のサービス
        /// </summary>
        private IDisplayNameService displayNameService;

        /// <summary>
        /// イメージ
        /// </summary>
        private object image;

        /// <summary>
        /// デバイス情報。
        /// </summary>
        private DeviceInfoCapability deviceInfo;

        /// <summary>
        /// FirmwareUpdateCommand
        /// </summary>
        private ElravoMvxCommand _firmwareUpdateCommand;

        /// <summary>
        /// ファームウェア更新が実行中かどうか
        /// </summary>
        private int _isFirmwareUpdateRunning;        

        /// <summary>
        /// 「OpenEws」コマンド
        /// </summary>
        private ElravoMvxCommand _openEwsCommand;

        /// <summary>
        /// デバイスの情報の管理
        /// </summary>
        private IDeviceInfoDisplayObjectManager _deviceInfoDisplayObjectManager;

        /// <summary>
        /// 「Update」コマンド。
        /// </summary>
        private ElravoMvxCommand _updateCommand;

        /// <summary>
        /// 「Delete」コマンド。
        /// </summary>
        private ElravoMvxCommand _deleteCommand;

        /// <summary>
        /// 「Set」コマンド。
        /// </summary>
        private ElravoMvxCommand _setCommand;

        /// <summary>
        /// 「Edit」コマンド。
        /// </summary>
        private ElravoMvxCommand _editCommand;

        /// <summary>
        /// 「Release」コマンド。
        /// </summary>
        private ElravoMvxCommand _releaseCommand;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デバイスを保持しないインスタンスを生成します。
        /// </summary>
        /// <param name="displayNameService"></param>
        public DeviceInfoDisplayObject(IDisplayNameService displayNameService)
        {
            // This constructor sets only the display-name service, so DeviceContext, deviceInfo
            // and the manager stay null: HasDevice is false, text properties return empty strings,
            // and the Update/Delete/Set/Edit/Release commands do nothing because they call the
            // manager through ?.
            this.displayNameService = displayNameService;
        }

        /// <summary>
        /// 処理するデバイスが保持出来ます。
        /// </summary>
        /// <param name="deviceContext"></param>
        /// <param name="deviceInfoDisplayObjectManager"></param>
        public DeviceInfoDisplayObject(DeviceContext deviceContext, IDeviceInfoDisplayObjectManager deviceInfoDisplayObjectManager)
        {
            // Unlike the other constructor, the display-name service comes from the Mvx container
            // here, so it is set even when deviceContext is null.
            displayNameService = Mvx.Resolve<IDisplayNameService>();
            _deviceInfoDisplayObjectManager = deviceInfoDisplayObjectManager;

            // デバイスが指定されていなかったら初期化処理を中止
            if(deviceContext == null)
            {
                // Returning here leaves DeviceContext and deviceInfo null while keeping the
                // service and manager, so the object shows the same no-device state as the first
                // constructor but its commands still reach the manager.
                return;
            }

            // DeviceContext is get-only, so a constructor is the only place it can be set; a
            // different device needs a new instance.
            DeviceContext = deviceContext;
            // Assigning through the property rather than the field makes the setter raise
            // notifications for all derived display properties.
            DeviceInfo = deviceContext.DeviceInfoCapability;
        }
        #endregion

        #region Properties

        /// <summary>
        /// デバイスのコンテキスト
        /// </summary>
        public DeviceContext DeviceContext { get; }

        /// <summary>
        /// アイコンのイメージ
        /// </summary>
        public object Image
        {
            get
            {
                // The bitmap is built on the first read and kept in the image field, so later
                // reads return the same object and no change notification is ever raised for
                // Image.
                return image ?? (image = Mvx.Resolve<IBitmapService>().CreateBitmapImage(DeviceContext.DeviceIconImageData, 200));
            }
        }

        /// <summary>
        /// ステータスアイコン
        /// </summary>
        public string StatusIcon { get; set; }

        /// <summary>
        /// デバイスを持っているか
        /// </summary>
        public bool HasDevice
        {
            // Depends on deviceInfo alone; a non-null DeviceContext whose capability is null still
            // counts as having no device.
            get { return deviceInfo != null; }
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        public string DeviceName
        {
            get
            {
                if (deviceInfo != null)
                {
                    return deviceInfo.ModelName;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// デバイス名（必要に応じて会社名を省く）
        /// </summary>
        public string ShortDeviceName
        {
            get
            {
                if (deviceInfo == null)
                {
                    return string.Empty;
                }

                // Company-name trimming is left to CompanyUtil; this getter only guards against a
                // missing device by returning an empty string.
                return CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfo.ModelName);
            }
        }

        /// <summary>
        /// デバイス名横のインフォメーションアイコンを表示するかどうか
        /// </summary>
        public bool ShowShortDeviceNameInfoIcon
        {
            // True for both NeedsDriver and NotApplicable, so the icon appears whenever the device
            // is not being watched, including when there is no device.
            get { return MonitoringStatus != MonitoringStatus.Watching; }
        }

        /// <summary>
        /// デバイス名横のインフォメーションアイコンのツールチップ
        /// </summary>
        public string ShortDeviceNameInfoToolTip
        {
            get
            {
                // Watching falls to the default branch and returns an empty string, which matches
                // the icon being hidden in that state.
                switch (MonitoringStatus)
                {
                    case MonitoringStatus.NeedsDriver:
                        return Mvx.Resolve<IDisplayStringService>()
                            .GetString("APP_MONITORING_STATUS_DRIVER_NOT_INSTALLED_TOOLTIP");
                    case MonitoringStatus.NotApplicable:
                        return Mvx.Resolve<IDisplayStringService>()
                            .GetString("APP_MONITORING_STATUS_NON_SUPPPORTED_TOOLTIP");
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// デバイスを選択した状況。
        /// </summary>
        public DeviceSelectState DeviceSelectState
        {
            get
            {
                if (deviceInfo == null)
                {
                    return DeviceSelectState.None;
                }

                // Maps the connection interface to a selection state; for example, USB gives Usb
                // and IPV4_NETWORK gives Network, while any interface not listed gives None.
                switch (deviceInfo.ConnectionInfo.Interface)
                {
                    case ConnectionType.USB:
                        return DeviceSelectState.Usb;
                    case ConnectionType.BLUETOOTH:
                        return DeviceSelectState.Bluetooth;
                    case ConnectionType.IPV4_NETWORK:
                        return DeviceSelectState.Network;
                    default:
                        return DeviceSelectState.None;
                }
            }
        }

        /// <summary>
        /// 接続の説明。
        /// </summary>
        public string ConnectionDescription
        {
            get
            {
                // ネットワーク接続の場合はIPアドレスを表示
                if (DeviceSelectState == DeviceSelectState.Network)
                {
                    // deviceInfo cannot be null here because DeviceSelectState returns Network
                    // only after its own null check on deviceInfo has passed.
                    return deviceInfo.ConnectionInfo.IpAddress;
                }

                // Every non-network state, including None for a missing device or an unlisted
                // interface, is turned into text by the display-name service.
                return displayNameService.Get(DeviceSelectState);
            }
        }

        /// <summary>
        ///デバイスの場所の情報。
        /// </summary>
        public string Location
        {
            get
            {
                if (deviceInfo != null)
                {
                    return deviceInfo.ConnectionInfo.Location;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// デバイスの場所を持っているか。
        /// </summary>
        public bool CanLocation
        {
            // For example, with no device Location is an empty string, so this returns false; any
            // non-empty location string gives true.
            get { return !string.IsNullOrEmpty(Location); }
        }

        /// <summary>
        /// 情報を取得したデバイス情報。
        /// </summary>
        public DeviceInfoCapability DeviceInfo
        {
            get
            {
                return deviceInfo;
            }
            set
            {
                // Nothing is raised when the same value is assigned again, so repeated assignments
                // cause no extra UI refreshes.
                if(deviceInfo != value)
                {
                    deviceInfo = value;
                    // デバイスの情報の表示プロパティに変更有りを通知。
                    RaisePropertyChanged(() => HasDevice);
                    // This list must cover every property whose getter reads deviceInfo; a new
                    // derived property left out of it will not refresh in bound views when the
                    // device changes.
                    RaisePropertyChanged(() => DeviceName);
                    RaisePropertyChanged(() => ShortDeviceName);
                    RaisePropertyChanged(() => ShowShortDeviceNameInfoIcon);
                    RaisePropertyChanged(() => ShortDeviceNameInfoToolTip);
                    RaisePropertyChanged(() => DeviceSelectState);
                    RaisePropertyChanged(() => ConnectionDescription);
                    RaisePropertyChanged(() => Location);
                    RaisePropertyChanged(() => CanLocation);
                    RaisePropertyChanged(() => IsFirmwareUpdate);
                    RaisePropertyChanged(() => ShowOpenEwsButton);
                    RaisePropertyChanged(() => HideOpenEwsButton);
                }

            }
        }

        /// <summary>
        /// ファームウェアをアップデートするかどうか
        /// </summary>
        public bool IsFirmwareUpdate
        {
            get
            {

                // ファームウェア更新機能を無効化する設定が存在する場合は、常にfalseを返す
                if (Common.DI.RDI.Resolve<IFeatureCustomizeSettingService>()
                    .LoadSetting(Mvx.Resolve<IDataStoreService>()).DisableFirmwareUpdateSetting)
                {
                    return false;
                }


                // 新ファームウェアが存在するなら、true を返す
                if (deviceInfo?.IsNewFirmware == true)
                {
                    return true;
                }

                // デバイスコンテキストがファームウェア更新を要するなら、true を返す
                return DeviceContext?.IsFirmwareUpdate == true;
            }
        }

        /// <summary>
        /// 監視状態
        /// </summary>
        public MonitoringStatus MonitoringStatus
        {
            get
            {
                // Watching is checked before category, so a watched MFPorSFP device reports
                // Watching, not NotApplicable.
                if (DeviceContext?.IsWatching == true)
                {
                    return MonitoringStatus.Watching;
                }
                //サポートしていない場合は、ドライバーをインストールするよう指示しない
                if (DeviceInfo?.Category ==
                    DeviceInfoCapability.Types.DeviceCategory.MFPorSFP)
                {
                    // An unwatched MFPorSFP device gets NotApplicable, so the tooltip explains
                    // lack of support instead of asking for a driver.
                    return MonitoringStatus.NotApplicable;
                }
                // Everything else, including a null DeviceInfo, falls through to NeedsDriver.
                return MonitoringStatus.NeedsDriver;
            }
        }

        /// <summary>
        /// ファームウェア更新確認ダイアログを表示するコマンド
        /// </summary>
        public ElravoMvxCommand FirmwareUpdateCommand
        {
            get
            {
                return _firmwareUpdateCommand ??
                       (_firmwareUpdateCommand = new ElravoMvxCommand(async () =>
                           {
                               // The flag is swapped from 0 to 1 atomically, so only the caller
                               // that found it at 0 runs the dialog; a second invocation while one
                               // is in progress does nothing, and the can-execute lambda reads the
                               // same flag with Volatile.Read to disable the button.
                               if (Interlocked.CompareExchange(ref _isFirmwareUpdateRunning, 1, 0) == 0)
                               {
                                   // ボタンの有効状態を更新
                                   RaiseFirmwareUpdateCanExecuteChanged();

                                   try
                                   {
                                       // The trace entry is written inside try so that a logging
                                       // failure is caught below and still resets the flag.
                                       await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand,
                                           "TraceCommand", LogOutput.TypeMethodTrace, null);

                                       // The command stays disabled for the entire time this
                                       // awaited dialog flow runs.
                                       await Mvx.Resolve<IFirmwareUpdateDialogService>().UpdateAsync(this);
                                   }
                                   catch (Exception e)
                                   {
                                       // Exceptions are logged as critical and swallowed, so a
                                       // failed update never leaves the async command with an
                                       // unobserved fault.
                                       await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error,
                                           string.Format("FirmwareUpdateCommand failed. {0}", e),
                                           LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
                                   }
                                   finally
                                   {
                                       // Resetting in finally guarantees the flag returns to 0
                                       // after success or failure; without it the button would
                                       // remain disabled for good.
                                       Interlocked.Exchange(ref _isFirmwareUpdateRunning, 0);

                                       // ボタンの有効状態を更新
                                       RaiseFirmwareUpdateCanExecuteChanged();
                                   }
                               }
                           }, () => Volatile.Read(ref _isFirmwareUpdateRunning) == 0));
            }
        }

        /// <summary>
        /// FirmwareUpdateCommand の CanExecute を更新
        /// </summary>
        private void RaiseFirmwareUpdateCanExecuteChanged()
        {
            // Can-execute notifications are marshalled to the UI thread because this is also
            // called after awaits, whose continuations may run on another thread.
            InvokeOnMainThread(
                () => { _firmwareUpdateCommand?.RaiseCanExecuteChanged(); });
        }

        /// <summary>
        /// プッシュスキャンの設定が有効かどうか
        /// </summary>
        public bool IsSetPushScan
        {
            get
            {
                // ウィジェットからスキャン設定があれば、スキャン設定優先で返す
                if (DeviceContext?.ButtonRegistrationSupported == true)
                {
                    // When the device supports widget button registration, that setting wins over
                    // the push-scan setting; a null settings object reads as not set.
                    return DeviceContext.ButtonRegistrationSettingInfo?.IsSetButtonRegistration ?? false;
                }

                // A null context or push-scan info gives false.
                return DeviceContext?.PushScanSettingInfo?.IsSetPushScan ?? false;
            }
        }

        /// <summary>
        /// プッシュスキャンの設定が可能かどうか
        /// </summary>
        public bool CanSetPushScan
        {
            get
            {
                // Button-registration support alone is enough to allow setting up push scan,
                // regardless of PushScanSupported.
                if (DeviceContext?.ButtonRegistrationSupported == true)
                {
                    return true;
                }

                // A null DeviceContext gives false.
                return DeviceContext?.PushScanSupported == true;
            }
        }

        /// <summary>
        /// 「OpenEws」コマンド
        /// 
        /// 処理中インジケーターを表示している間に、EWSを開く処理を実行する。
        /// </summary>
        public ElravoMvxCommand OpenEwsCommand
        {
            get
            {
                return _openEwsCommand ?? (_openEwsCommand = new ElravoMvxCommand(() =>
                           {
                               // The indicator is resolved once and captured by both lambdas, so
                               // the instance that is shown is the same one that is dismissed.
                               var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                               // Opening EWS runs on a thread-pool thread so the UI thread stays
                               // free to show the indicator; the dismissal is then marshalled back
                               // to the UI thread.
                               Task.Run(() =>
                               {
                                   // Open Ews処理を開始
                                   Mvx.Resolve<IOpenEWSService>().Open(DeviceInfo);
                                   // UIスレッドから実行
                                   InvokeOnMainThread(() =>
                                   {
                                       // インジケーターを閉じる
                                       indicator.Dismiss();
                                   });
                               });

                               // UIスレッドで実行
                               InvokeOnMainThread(() =>
                               {
                                   // 処理中インジケーターを表示する
                                   var displayStringService = Mvx.Resolve<IDisplayStringService>();
                                   // The indicator shows a localized processing message centred on
                                   // its owner window.
                                   indicator.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION"), WindowStartupLocation.CenterOwner);
                               });
                           }));
            }
        }

        /// <summary>
        /// OpenEWSボタンを表示するかどうか
        /// </summary>
        public bool ShowOpenEwsButton
        {
            get
            {
                // Comparing with true maps a null DeviceInfo to false, so the button is not shown
                // when there is no device.
                return
                    DeviceInfo?.SupportedFunctionsList
                        .Contains(DeviceInfoCapability.Types.SupportFunction.OpenEWS) == true;
            }
        }

        /// <summary>
        /// OpenEWSボタンを非表示にするかどうか。
        /// ShowOpenEwsButtonの反対だが、DeviceInfoが無い場合は非表示にしない。
        /// </summary>
        public bool HideOpenEwsButton
        {
            get
            {
                // Comparing with false also maps a null DeviceInfo to false; for example, with no
                // device both ShowOpenEwsButton and HideOpenEwsButton are false, and only a device
                // lacking OpenEWS makes this true.
                return DeviceInfo?.SupportedFunctionsList
                           .Contains(DeviceInfoCapability.Types.SupportFunction.OpenEWS) == false;
            }
        }

        /// <summary>
        /// 「Update」コマンド。
        /// </summary>
        public ElravoMvxCommand UpdateCommand
        {
            get
            {
                return _updateCommand ?? (_updateCommand = new ElravoMvxCommand(() =>
                           {
                               // Forwards to the manager; with no manager (first constructor) the
                               // command does nothing.
                               _deviceInfoDisplayObjectManager?.OnUpdate(this);
                           }));
            }
        }

        /// <summary>
        /// 「Delete」コマンド。
        /// </summary>
        public ElravoMvxCommand DeleteCommand
        {
            get
            {
                return _deleteCommand ?? (_deleteCommand = new ElravoMvxCommand(() =>
                           {
                               // Same pattern as Update: the manager decides what deleting this
                               // item means, and a missing manager makes it a no-op.
                               _deviceInfoDisplayObjectManager?.OnDelete(this);
                           }));
            }
        }

        /// <summary>
        /// 「Set」コマンド。
        /// </summary>
        public ElravoMvxCommand SetCommand
        {
            get
            {
                return _setCommand ?? (_setCommand = new ElravoMvxCommand(() =>
                           {
                               // Forwards to the manager's OnSet with this item; no-op without a
                               // manager.
                               _deviceInfoDisplayObjectManager?.OnSet(this);
                           }));
            }
        }

        /// <summary>
        /// 「Edit」コマンド。
        /// </summary>
        public ElravoMvxCommand EditCommand
        {
            get
            {
                return _editCommand ?? (_editCommand = new ElravoMvxCommand(() =>
                           {
                               // Forwards to the manager's OnEdit with this item; no-op without a
                               // manager.
                               _deviceInfoDisplayObjectManager?.OnEdit(this);
                           }));
            }
        }

        /// <summary>
        /// 「Release」コマンド。
        /// </summary>
        public ElravoMvxCommand ReleaseCommand
        {
            get
            {
                return _releaseCommand ?? (_releaseCommand = new ElravoMvxCommand(() =>
                           {
                               // Forwards to the manager's OnRelease with this item; no-op without
                               // a manager.
                               _deviceInfoDisplayObjectManager?.OnRelease(this);
                           }));
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// IsSetPushScan reads DeviceContext settings rather than deviceInfo, so the DeviceInfo
        /// setter never notifies it; code in the same assembly calls this after changing those
        /// settings so that bindings refresh.
        /// </summary>
        internal void RaisePropertyChanged()
        {
            RaisePropertyChanged(() => IsSetPushScan);
        }
        #endregion

        #region public interface declarations

        /// <summary>
        /// デバイスの情報の管理
        /// </summary>
        public interface IDeviceInfoDisplayObjectManager
        {
            /// <summary>
            /// 「Update」コマンド。
            /// </summary>
            /// <param name="deviceInfoDisplayObject">デバイスの情報</param>
            void OnUpdate(DeviceInfoDisplayObject deviceInfoDisplayObject);

            /// <summary>
            /// 「Delete」コマンド。
            /// </summary>
            /// <param name="deviceInfoDisplayObject">デバイスの情報</param>
            void OnDelete(DeviceInfoDisplayObject deviceInfoDisplayObject);

            /// <summary>
            /// 「Set」コマンド。
            /// </summary>
            /// <param name="deviceInfoDisplayObject">デバイスの情報</param>
            void OnSet(DeviceInfoDisplayObject deviceInfoDisplayObject);

            /// <summary>
            /// 「Edit」コマンド。
            /// </summary>
            /// <param name="deviceInfoDisplayObject">デバイスの情報</param>
            void OnEdit(DeviceInfoDisplayObject deviceInfoDisplayObject);

            /// <summary>
            /// 「Release」コマンド。
            /// </summary>
            /// <param name="deviceInfoDisplayObject">デバイスの情報</param>
            void OnRelease(DeviceInfoDisplayObject deviceInfoDisplayObject);
        }
        #endregion    
    }
}
