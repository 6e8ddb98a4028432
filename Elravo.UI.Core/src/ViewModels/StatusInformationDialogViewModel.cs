/*
 * Backs the status information dialog for one device. Most text comes from the display string
 * service, chosen by the device category. The view model also exposes remaining-page settings and
 * a firmware update schedule, and offers commands that close the dialog, open EWS, open the supply
 * purchase dialog, edit remaining-page settings and toggle BOC log collection. The constructor
 * reads the stored remaining-page type, binds the firmware update service to the device and
 * fetches the schedule on a worker task while a processing indicator is shown. Several commands
 * run device calls on Task.Run and post indicator and error handling back to the main thread.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.Functions.Device;
using Elravo.UI.Core.Log;

namespace Elravo.UI.Core.ViewModels
{
    using Elravo.Common.Device;
    using Elravo.Common.DI;

    /// <summary>
    /// ステータス情報ダイアログビューモデルクラス
    /// </summary>
    public class StatusInformationDialogViewModel : MvxViewModel
    {
        #region フィールド  

        /// <summary>
        /// ステータス情報ダイアログ表示サービス
        /// </summary>
        private IStatusInformationDialogService statusInformationDialogService;

        /// <summary>
        /// Webブラウザサービス
        /// </summary>
        private IWebBrowserService webBrowserService = Mvx.Resolve<IWebBrowserService>();

        /// <summary>
        /// 表示文字列サービス
        /// </summary>
        private IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();

        /// <summary>
        /// 残量ページ設定ダイアログ表示サービス
        /// </summary>
        private IRemainingPageSettingDialogService remainingPageSettingDialogService = Mvx.Resolve<IRemainingPageSettingDialogService>();

        /// <summary>
        /// 消耗品購入URLサービス
        /// </summary>
        private SupplyURLService supplyURLService = new SupplyURLService(Mvx.Resolve<ILocalizeService>(), Mvx.Resolve<IEnvironmentService>());

        /// <summary>
        /// ローカライズサービス 
        /// </summary>
        private ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();

        /// <summary>
        /// EWS表示サービス
        /// </summary>
        private IOpenEWSService openEWSService = Mvx.Resolve<IOpenEWSService>();

        /// <summary>
        /// BOCログ設定変更ダイアログ表示サービス
        /// </summary>
        private IChangeBOCLogSettingDialogService changeBocLogSettingDialogService = Mvx.Resolve<IChangeBOCLogSettingDialogService>();

        /// <summary>
        /// ファームアップ日時設定サービス
        /// </summary>
        private IFirmwareUpdateSetupService firmwareUpdateSetupService = Mvx.Resolve<IFirmwareUpdateSetupService>();

        /// <summary>
        /// 表示文字列サービス
        /// </summary>
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        #region プロパティ変更通知

        /// <summary>
        /// 消耗品リンクを表示するか
        /// </summary>
        private bool showSupplyLink = false;

        /// <summary>
        /// 残量ページのラベルテキスト
        /// </summary>
        private string remainingPageLabel;

        /// <summary>
        /// 残量ページの種類
        /// </summary>
        private RemainingPageType remainingPageType;

        #endregion プロパティ変更通知

        #region コマンド

        /// <summary>
        /// 閉じるコマンド
        /// </summary>
        private ElravoMvxCommand closeCommand;

        /// <summary>
        /// EWS表示コマンド
        /// </summary>
        private ElravoMvxCommand openEWSCommand;

        /// <summary>
        /// ファームアップ日時設定
        /// </summary>
        private FirmwareUpdateSetup firmwareUpdateSetup;

        /// <summary>
        /// ファームアップ日時設定編集コマンド
        /// </summary>
        private ElravoMvxCommand firmwareUpdateSetupEditCommand;

        /// <summary>
        /// 消耗品購入URLを開くコマンド
        /// </summary>
        private ElravoMvxCommand browseSupplyUrlCommand;

        /// <summary>
        /// 残量ページ設定コマンド
        /// </summary>
        private ElravoMvxCommand showRemainingPageSettingCommand;

        /// <summary>
        /// 残量ページ設定URLを開くコマンド
        /// </summary>
        private ElravoMvxCommand browseRemainingPageUrlCommand;

        /// <summary>
        /// BOCLOG設定変更コマンド
        /// </summary>
        private ElravoMvxCommand showBOCLogSettingCommand;

        #endregion コマンド

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// デバイスステータス表示オブジェクト
        /// </summary>
        public DeviceStatusDisplayObject DeviceStatusDisplayObject { get; }

        /// <summary>
        /// OEMか
        /// </summary>
        public bool IsOEM => false;

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get
            {
                // Loadable and Mfd devices get the WINDOWTITLE2 string, and every other category
                // gets the plain window title; Category reports Unknown when no device info is
                // available.
                IDisplayStringService service = Mvx.Resolve<IDisplayStringService>();

                // ローダブル、デジタル複合機なら違うタイトルを返す
                if (this.Category == DeviceInfoCapability.Types.DeviceCategory.Loadable || this.Category == DeviceInfoCapability.Types.DeviceCategory.Mfd)
                {
                    return service.GetString("DEV_MACHINE_SETTING_WINDOWTITLE2");
                }
                else
                {
                    return service.GetString("DEV_MACHINE_SETTING_WINDOWTITLE");
                }
            }
        }

        /// <summary>
        /// 消耗品リンクを表示するか
        /// </summary>
        public bool ShowSupplyLink
        {
            get
            {
                return this.showSupplyLink;
            }

            set
            {
                // Notifies only on a real change, so assigning the current value again raises
                // nothing.
                if (this.showSupplyLink != value)
                {
                    this.showSupplyLink = value;
                    this.RaisePropertyChanged(() => this.ShowSupplyLink);
                }
            }
        }

        /// <summary>
        /// 現在のデバイスのカテゴリを取得
        /// </summary>
        public DeviceInfoCapability.Types.DeviceCategory Category
        {
            get
            {
                // Each step of the chain is null-conditional, so a missing display object, current
                // device or device info gives Unknown rather than throwing; Title and
                // SupplyCartridgeModelLabel rely on this fallback.
                var currentDeviceDeviceInfo = DeviceStatusDisplayObject?.CurrentDevice?.DeviceInfo;
                return currentDeviceDeviceInfo == null ? DeviceInfoCapability.Types.DeviceCategory.Unknown : currentDeviceDeviceInfo.Category;
            }
        }

        /// <summary>
        /// 機種に応じた消耗品名のラベルを返す
        /// </summary>
        public string SupplyCartridgeModelLabel
        {
            get
            {
                // The label depends only on the category, so a device without device info gets the
                // Unknown label.
                return this.displayNameService.GetSupplyCartridgeLabel(this.Category);
            }
        }

        /// <summary>
        /// 残量ページを表示するかどうか
        /// </summary>
        public bool ShowRemainingPage
        {
            get
            {
                // True when at least one ink or toner supply reports non-null LifePageCounts; an
                // empty collection gives false.
                return this.DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.Any(i => i.SupplyStatus.LifePageCounts != null);
            }
        }

        /// <summary>
        /// 寿命カートリッジアノテーションを表示するかどうか
        /// </summary>
        public bool ShowRemainingPageAnnotation
        {
            get
            {
                // Every link is null-conditional, and comparing with true turns a null result into
                // false, so the annotation shows only when ShouldDisplayLifePageAnnotation
                // contains "On".
                return ApplicationService.Instance?.DeviceStatusService?.DeviceStatus?.SubscInformation?.ShouldDisplayLifePageAnnotation.Contains("On") == true;
            }
        }

        /// <summary>
        /// 残量ページのラベルテキスト
        /// </summary>
        public string RemainingPageLabel
        {
            get
            {
                return this.remainingPageLabel;
            }

            set
            {
                // Notifies only on a real change, like the other backing-field setters.
                if (this.remainingPageLabel != value)
                {
                    this.remainingPageLabel = value;
                    this.RaisePropertyChanged(() => this.RemainingPageLabel);
                }
            }
        }

        /// <summary>
        /// 残量ページの種類
        /// </summary>
        public RemainingPageType RemainingPageType
        {
            get
            {
                return this.remainingPageType;
            }

            set
            {
                if (this.remainingPageType != value)
                {
                    // The label is rebuilt before RemainingPageType is notified, so a view that
                    // reacts to the type change already sees the matching label.
                    this.remainingPageType = value;
                    this.UpdateRemainingPageLabel();
                    this.RaisePropertyChanged(() => this.RemainingPageType);
                }
            }
        }

        /// <summary>
        /// 残量ページのラベルテキストを更新
        /// </summary>
        private void UpdateRemainingPageLabel()
        {
            IDisplayStringService service = Mvx.Resolve<IDisplayStringService>();
            // Both texts start with the DEV_REMPAGE_VOLUME string; Coverage adds the usage-based
            // suffix, and every other type adds the ISO-based suffix.
            this.RemainingPageLabel = this.RemainingPageType == RemainingPageType.Coverage ?
                service.GetString("DEV_REMPAGE_VOLUME") + service.GetString("DEV_USAGEBASED_VOLUME") :
                service.GetString("DEV_REMPAGE_VOLUME") + service.GetString("DEV_ISOBASED_VOLUME");
        }

        /// <summary>
        /// インクトナー情報が存在するか
        /// </summary>
        public bool ShowInkTonerInfo
        {
            get
            {
                // With a null display object the lifted comparison null != 0 is true, so this
                // reports true; otherwise it is true when the collection has any entry.
                return this.DeviceStatusDisplayObject?.InkTonerSupplyStatusDisplayObjectCollection.Count != 0;
            }
        }

        /// <summary>
        /// 閉じるコマンド
        /// </summary>
        public ElravoMvxCommand CloseCommand
        {
            get
            {
                // Each command is created on first read and cached in its backing field, so
                // bindings get the same instance after that.
                return this.closeCommand ?? (this.closeCommand = new ElravoMvxCommand(() =>
                {
                    // Closes through the dialog service that was passed to the constructor.
                    this.statusInformationDialogService.Dismiss();
                }));
            }
        }

        /// <summary>
        /// EWS表示コマンド
        /// </summary>
        public ElravoMvxCommand OpenEWSCommand
        {
            get
            {
                return this.openEWSCommand ?? (this.openEWSCommand = new ElravoMvxCommand(() =>
                    {
                        // The worker's Dismiss and the Show below both act on this one resolved
                        // indicator.
                        var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                        // The EWS open call runs off the calling thread, and the indicator is
                        // dismissed on the main thread once the call returns.
                        Task.Run(() =>
                        {
                            this.openEWSService.Open(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo);
                            this.InvokeOnMainThread(() =>
                            {
                                indicator.Dismiss();
                            });
                        });
                        // Showing the indicator is posted to the main thread after the worker has
                        // already been started.
                        this.InvokeOnMainThread(() =>
                        {
                            var service = Mvx.Resolve<IDisplayStringService>();
                            // 処理中ダイアログを表示する
                            indicator.Show(service.GetString("APP_PROCESSING_FUNCTION"));
                        });
                    }));
            }
        }

        /// <summary>
        /// ファームアップ日時設定
        /// </summary>
        public FirmwareUpdateSetup FirmwareUpdateSetup
        {
            get
            {
                return this.firmwareUpdateSetup;
            }
            // The four derived properties hold no state and compute from this value, so each is
            // notified whenever a new setup is assigned.
            private set
            {
                this.firmwareUpdateSetup = value;
                this.RaisePropertyChanged(() => this.FirmwareUpdateSetup);
                this.RaisePropertyChanged(() => this.CanFirmwareUpdateSetupEdit);
                this.RaisePropertyChanged(() => this.FirmwareUpdateSetupMethod);
                this.RaisePropertyChanged(() => this.FirmwareUpdateSetupDaysOfWeek);
                this.RaisePropertyChanged(() => this.FirmwareUpdateSetupTimeFromTo);
            }
        }

        /// <summary>
        /// ファームアップ日時設定を編集可能か
        /// </summary>
        public bool CanFirmwareUpdateSetupEdit
        {
            get
            {
                // The feature customization setting is loaded from the data store on every read,
                // and DisableFirmwareUpdateSetting turns editing off whatever the device supports.
                if (RDI.Resolve<IFeatureCustomizeSettingService>().LoadSetting(Mvx.Resolve<IDataStoreService>()).DisableFirmwareUpdateSetting)
                {
                    return false;
                }
                // Otherwise editing needs a loaded setup whose capability reports AutoUpdate; a
                // null setup gives false.
                return this.FirmwareUpdateSetup?.Capability.AutoUpdate == true;
            }
        }

        /// <summary>
        /// ファームアップ日時設定 方法テキスト
        /// </summary>
        public string FirmwareUpdateSetupMethod
        {
            get
            {
                // Auto, Check and NotSet each map to a resource key; with no setup, or any other
                // Method value, the empty key is looked up.
                string resourceKey = string.Empty;
                Method? method = this.FirmwareUpdateSetup?.Method;
                if (method != null)
                {
                    switch (method.Value)
                    {
                        case Method.Auto:
                            resourceKey = "APP_AUTOFIRMUPDATE__AUTOUPDATE";
                            break;
                        case Method.Check:
                            resourceKey = "APP_AUTOFIRMUPDATE__CHECK";
                            break;
                        case Method.NotSet:
                            resourceKey = "APP_OFF";
                            break;
                    }
                }

                return this.displayStringService.GetString(resourceKey);
            }
        }

        /// <summary>
        /// ファームアップ日時設定 曜日テキスト
        /// </summary>
        public string FirmwareUpdateSetupDaysOfWeek
        {
            get
            {
                if (this.FirmwareUpdateSetup == null)
                {
                    return string.Empty;
                }

                CultureInfo cultureInfo = CultureInfo.CurrentCulture;
                string language = cultureInfo.TwoLetterISOLanguageName;
                // AbbreviatedDayNames holds seven names starting with Sunday, so bit i of the mask
                // selects day i.
                string[] strDaysOfWeek = cultureInfo.DateTimeFormat.AbbreviatedDayNames;
                // Japanese and Chinese cultures use the ideographic comma; every other culture
                // uses a comma and a space.
                string delimiter = language == "ja" || language == "zh" ? "、" : ", ";
                byte bDaysOfWeek = (byte)this.FirmwareUpdateSetup.DaysOfWeek;
                // The mask keeps only the set bits among the first seven. Example: DaysOfWeek 34
                // (binary 0100010) has bits 1 and 5 set, which gives "Mon, Fri" under en-US.
                return string.Join(delimiter, Enumerable.Range(0, strDaysOfWeek.Length).Where(i => (bDaysOfWeek & (1 << i)) > 0).Select(i => strDaysOfWeek[i]));
            }
        }

        /// <summary>
        /// ファームアップ日時設定 時間テキスト
        /// </summary>
        public string FirmwareUpdateSetupTimeFromTo
        {
            get
            {
                // String concatenation treats null as empty, so with no setup loaded this yields "
                // ~ ".
                return this.FirmwareUpdateSetup?.TimeFrom + " ~ " + this.FirmwareUpdateSetup?.TimeTo;
            }
        }

        /// <summary>
        /// ファームアップ日時設定 編集コマンド
        /// </summary>
        public ElravoMvxCommand FirmwareUpdateSetupEditCommand
        {
            get
            {
                return this.firmwareUpdateSetupEditCommand ?? (this.firmwareUpdateSetupEditCommand = new ElravoMvxCommand(() =>
                {
                    // Edit's returned setup goes through the private setter, so the method, days,
                    // time and editability texts all refresh.
                    this.FirmwareUpdateSetup = this.firmwareUpdateSetupService.Edit();
                }));
            }
        }

        /// <summary>
        /// 消耗品購入URLを開くコマンド
        /// </summary>
        public ElravoMvxCommand BrowseSupplyUrlCommand
        {
            get
            {
                return this.browseSupplyUrlCommand ?? (this.browseSupplyUrlCommand = new ElravoMvxCommand(() =>
                {
                    // Opens the basket-in dialog for this device, starting from the supply
                    // setting; the other arguments are fixed values.
                    Mvx.Resolve<IBasketInDialogService>().Show(this.DeviceStatusDisplayObject, StartFrom.SupplySetting, false, string.Empty, null);
                }));
            }
        }

        /// <summary>
        /// 残量ページ設定コマンド
        /// </summary>
        public ElravoMvxCommand ShowRemainingPageSettingCommand
        {
            get
            {
                return this.showRemainingPageSettingCommand ?? (this.showRemainingPageSettingCommand = new ElravoMvxCommand(() =>
                {
                    // The short device name is null when there is no current device.
                    RemainingPageURLService urlService = new RemainingPageURLService(this.localizeService, this.DeviceStatusDisplayObject?.CurrentDevice?.ShortDeviceName);
                    this.remainingPageSettingDialogService.Show(urlService);
                    // After Show returns, the stored type is read again and assigned through the
                    // setter, which rebuilds the label only if the type changed.
                    this.RemainingPageType = this.LoadShouldShowGuidanceSetting();
                }));
            }
        }

        /// <summary>
        /// 残量ページ設定URLを開くコマンド
        /// </summary>
        public ElravoMvxCommand BrowseRemainingPageUrlCommand
        {
            get
            {
                return this.browseRemainingPageUrlCommand ?? (this.browseRemainingPageUrlCommand = new ElravoMvxCommand(() =>
                {
                    // With no localize service no URL service is built and nothing opens.
                    if (this.localizeService == null)
                    {
                        return;
                    }

                    RemainingPageURLService urlService = new RemainingPageURLService(this.localizeService, this.DeviceStatusDisplayObject?.CurrentDevice?.ShortDeviceName);
                    string url = urlService.Url;
                    // No browser is opened when the service yields a null or empty URL.
                    if (string.IsNullOrEmpty(url))
                    {
                        return;
                    }
                    this.webBrowserService.Open(url);
                }));
            }
        }

        /// <summary>
        /// 残量ページ設定を読み込む。
        /// </summary>
        private RemainingPageType LoadShouldShowGuidanceSetting()
        {
            RemainingPageSettingService service = new RemainingPageSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            // Reads the settings kept by the XML setting store service.
            var setting = service.Load();
            // Enum.ToObject converts the stored value into the enum, and it does not throw for a
            // value the enum does not define.
            return (RemainingPageType)Enum.ToObject(typeof(RemainingPageType), setting.RemainingPageType);
        }

        /// <summary>
        /// ドレシン通信ログ設定変更コマンド
        /// </summary>
        public ElravoMvxCommand ShowBOCLogSettingCommand
        {
            get
            {
                return this.showBOCLogSettingCommand ?? (this.showBOCLogSettingCommand = new ElravoMvxCommand(() =>
                {
                    // The provider is bound to the current device's info and is reused for both
                    // the read and the later write.
                    BocProvider bocProvider = new BocProvider(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo);

                    // The current setting is read on a worker task, but the .Result reads below
                    // block the calling thread until that task finishes.
                    var currentBOCLogSetting = Task.Run(() =>
                    {
                        var result = bocProvider.GetCurrentBOCLogSettingAsync().Result;
                        (bool success, bool isBOCLogEnabled) = result;
                        // The enabled flag is recorded in the operation log service whether or not
                        // the read succeeded.
                        Mvx.Resolve<IOperationLogInformationManagementService>()
                           .SetDeviceBOCStatus(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, isBOCLogEnabled, null);
                        return (success: success, isBOCLogEnabled: isBOCLogEnabled);
                    });

                    var displayStringService = Mvx.Resolve<IDisplayStringService>();

                    // 現状の設定情報を取得できなければエラー
                    if (!currentBOCLogSetting.Result.success)
                    {
                        // When the current state cannot be read, the generic error is shown and no
                        // confirmation is offered.
                        this.ShowGenericConnectionError();
                        return;
                    }

                    // The message offers the opposite of the current state: the OFF message when
                    // logging is enabled, the ON message when it is disabled.
                    string message = currentBOCLogSetting.Result.isBOCLogEnabled ? displayStringService.GetString("DEV_BOCLOG_SETTING_OFF_MESSAGE") : displayStringService.GetString("DEV_BOCLOG_SETTING_ON_MESSAGE");

                    this.changeBocLogSettingDialogService.Show(PrivacyPolicyURLService.Url, message, true);

                    // The answer is read from the dialog service after Show, and the device is
                    // changed only when Yes was pressed.
                    if (this.changeBocLogSettingDialogService.GetYesButtonPressed())
                    {
                        bool sendResult = false;

                        // Two paths follow. The Phoenix path sets the value in the background
                        // behind an indicator and returns at once; the other paths block until the
                        // device answers.
                        if (bocProvider.IsSetBOCLogSettingViaPhoenix())
                        {
                            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                            Task.Run(async () =>
                            {
                                // The new value is the inverse of the current flag, and the same
                                // value is passed to the error log upload.
                                if (currentBOCLogSetting.Result.isBOCLogEnabled)
                                {
                                    sendResult = await bocProvider.SetBOCLogSettingAsync(false).ConfigureAwait(false);
                                    SupportProgramLogInformation.UploadErrorLogIfNeeded(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, false);
                                }
                                else
                                {
                                    sendResult = await bocProvider.SetBOCLogSettingAsync(true).ConfigureAwait(false);
                                    SupportProgramLogInformation.UploadErrorLogIfNeeded(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, true);
                                }

                                // After ConfigureAwait(false) the task continues on the thread
                                // pool, so dismissal and error display are posted back to the main
                                // thread.
                                this.InvokeOnMainThread(() =>
                                {
                                    indicator.Dismiss();
                                    if (!sendResult)
                                    {
                                        this.ShowGenericConnectionError();
                                    }
                                });
                            });
                            // The indicator is shown after the worker starts, and the return skips
                            // the synchronous failure check below because the worker reports
                            // failure itself.
                            this.InvokeOnMainThread(() => indicator.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION")));
                            return;
                        }
                        else if (currentBOCLogSetting.Result.isBOCLogEnabled)
                        {
                            // Blocks the calling thread until the write completes, then uploads
                            // the error log with the value just sent.
                            sendResult = Task.Run(async () => await bocProvider.SetBOCLogSettingAsync(false).ConfigureAwait(false)).Result;
                            SupportProgramLogInformation.UploadErrorLogIfNeeded(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, false);
                        }
                        else
                        {
                            sendResult = Task.Run(async () => await bocProvider.SetBOCLogSettingAsync(true).ConfigureAwait(false)).Result;
                            SupportProgramLogInformation.UploadErrorLogIfNeeded(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, true);
                        }

                        // A false result, meaning the write was refused or failed, shows the
                        // generic connection error.
                        if (!sendResult)
                        {
                            this.ShowGenericConnectionError();
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// 汎用エラーメッセージを表示します。
        /// </summary>
        private void ShowGenericConnectionError()
        {
            var displayStringService = Mvx.Resolve<IDisplayStringService>();
            ErrorDialogManager errorDialogManager = new ErrorDialogManager();
            // Message and title both come from the display string service under the generic
            // capability error keys.
            errorDialogManager.ShowError(new ErrorInfo(displayStringService.GetString("APP_CAPABILITY_GENERIC_ERROR_MESSAGE"), displayStringService.GetString("APP_CAPABILITY_GENERIC_ERROR_TITLE")));
        }

        #endregion プロパティ

        #region 初期処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceStatusDisplayObject">デバイスステータス表示オブジェクト</param>
        /// <param name="statusInformationDialogService">ステータス情報ダイアログサービス</param>
        public StatusInformationDialogViewModel(DeviceStatusDisplayObject deviceStatusDisplayObject, IStatusInformationDialogService statusInformationDialogService)
        {
            this.DeviceStatusDisplayObject = deviceStatusDisplayObject;
            this.statusInformationDialogService = statusInformationDialogService;
            // The supply link's visibility comes from the application-wide setting at construction
            // time.
            this.ShowSupplyLink = ApplicationService.Instance.IsShowBuySuppliesButton;
            // Assigning through the setter also builds the remaining-page label when the stored
            // type differs from the field's default.
            this.RemainingPageType = this.LoadShouldShowGuidanceSetting();

            // GetAsync below takes no device argument, so the device is bound to the service
            // first.
            this.firmwareUpdateSetupService.SetDevice(deviceStatusDisplayObject.CurrentDevice.DeviceInfo);
            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
            // The constructor does not wait for this task. Until it completes, FirmwareUpdateSetup
            // is null, so the method, days and time texts fall back and editing reports false.
            Task.Run(async () =>
            {
                var firmwareUpdateSetup = await this.firmwareUpdateSetupService.GetAsync().ConfigureAwait(false);
                // The setup is assigned from the worker thread through the private setter, which
                // notifies every derived property.
                this.FirmwareUpdateSetup = firmwareUpdateSetup;
                this.InvokeOnMainThread(() => indicator.Dismiss());
            });
            // The indicator is shown after the fetch has started; the worker dismisses it on the
            // main thread.
            indicator.Show(this.displayStringService.GetString("APP_PROCESSING_FUNCTION"));
        }

        #endregion 初期処理
    }
}
