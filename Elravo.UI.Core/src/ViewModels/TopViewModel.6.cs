/*
 * Runs the top screen's load sequence, and also handles editing a workflow from the top screen and
 * reporting on imported workflow files. On the first load with no current device and a stored
 * device IP, a scan connects that device and the rest of the load is skipped. Otherwise, on the
 * first showing only, the load covers the app update check, workflow import, first login or token
 * refresh, command-line navigation, status-monitor import and firmware notification. The shared
 * `IsAlreadyShownTopView` flag gates these first-showing steps, and every path reaching the end
 * sets it. Editing passes the chosen workflow to the settings dialog through the
 * `NavigationDataStore` singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

using Elravo.Common;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Models;
using Elravo.Common.Settings;
using Elravo.Common.Utils;

using Elravo.Functions;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Device;
using Elravo.Functions.ScanV2;

using Elravo.UI.Core.CommandMessages;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Properties;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.CommandLineOptions;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.Services.Wrappers;
using Elravo.UI.Core.Usecases.ChangeDefault;
using Elravo.UI.Core.Usecases.DeviceSelect;
using Elravo.UI.Core.Usecases.Device;
using Elravo.UI.Core.Usecases.GuidanceMarketingService;
using Elravo.UI.Core.Usecases.MarketingService;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.Storyboard;
using Elravo.UI.Core.ViewModels.WorkflowFlyout;


namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// TOP画面
    /// </summary>
    public partial class TopViewModel : DeviceStatusPollingViewModelBase, IPrintSourceDialogListener, IMessageDialogListener, ISelectDeviceDialogListener, ISelectWorkflowTemplateDialogListener, IWorkflowGuidanceDialogListener
    {

        public async override Task ViewLoadedCommand()
        {
            // Subscribes the close handler on every load; the handler is never removed here, so
            // repeated loads add it again.
            ApplicationService.Instance.OnCloseFunction += OnCloseTopView;
            try
            {
                // The mutex is created unowned, and a creation failure is only logged as a warning
                // so the load carries on.
                _viewLoadedMutex = new Mutex(false, iPSViewLoadedMutexName);
            }
            catch (Exception e)
            {
                // This warning write is not awaited, so the load does not wait for it.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warn, string.Format("Mutex作成失敗: {0}", e.Message), 8).ConfigureAwait(false);
            }
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", 1);

            // The auto-connect path needs three things: no current device, a registered
            // `IChangeDefaultService`, and a top view not yet shown in this session.
            if (ApplicationService.Instance.CurrentDevice == null && Mvx.CanResolve<IChangeDefaultService>() && !ApplicationService.Instance.IsAlreadyShownTopView)
            {
                var changeDefaultService = Mvx.Resolve<IChangeDefaultService>();
                var ip = changeDefaultService.GetDeviceIPAddress();
                // `Item1` tells whether an IP address is stored, and `Item2` holds the address
                // passed to the scan.
                if (ip.Item1)
                {
                    // The flag is set before the scan starts, so a later load skips both this
                    // branch and the first-showing block below.
                    ApplicationService.Instance.IsAlreadyShownTopView = true;

                    var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                    this._printerDriverRequiredDialogService = this._printerDriverRequiredDialogService ?? Mvx.Resolve<IPrinterDriverRequiredDialogService>();

                    (DeviceInfoCapability devInfo, string img) = await indicator.RunAsync(this.displayStringService.GetString("DEV_SETUP_DEVICE_MESSAGE"), async () =>
                    {
                        var (deviceInfo, errorInfo) = await IPScanV2UseCase.ExecuteAsync(ip.Item2);
                        if (deviceInfo == null)
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warn);

                            // Formats the local base UTC offset as hours plus two-digit minutes,
                            // e.g. 1:30 gives "130" and 9:00 gives "900".
                            var digitArray = TimeZoneInfo.Local.BaseUtcOffset.ToString(@"hmm");
                            var areaUnit = Resources.GUI_AREA_UNIT_INCH;
                            // Only an ending of "130" keeps the inch unit; "900" or any other
                            // ending switches to millimetres.
                            if (digitArray.Substring(digitArray.Length - 3) == "130")
                            {
                                areaUnit = Resources.GUI_AREA_UNIT_INCH;
                            }
                            else
                            {
                                areaUnit = Resources.GUI_AREA_UNIT_MILLIMETER;
                            }
                            // Picks the first region whose area unit matches; if none matches, no
                            // region message is logged.
                            var selectedRegion = RegionData.Regions.Where(r => r.Area == areaUnit).Select(region => region).FirstOrDefault();
                            if (selectedRegion != null)
                            {
                                ApplicationService.Instance.AddLogMessage(MailOrderInformationType.Region, selectedRegion.Subregion);
                            }
                            await this.mvxLogPerformanceService.LogForLocale();
                            return (null, null);
                        }

                        // Detection monitoring starts only after a successful scan.
                        ApplicationService.Instance.StartMonitoringDeviceDetectionService();

                        return (deviceInfo, NotifyDeviceViewModelBase.TopDeviceImageBase);
                    });
                    // A null `devInfo` means the scan failed, so no device is selected, but the
                    // method still returns below.
                    if (devInfo != null)
                    {
                        await this.DeviceSelected(
                            deviceInfo: devInfo,
                            image: img,
                            isSelectWithCancel: true,
                            isLaunchOnBackground: false);
                    }

                    // Returning here also skips `StartMonitoringDeviceStatus`, the operation relay
                    // setup and the managed-device trim further down.
                    return;
                }
            }

            this.StartMonitoringDeviceStatus();

            if (this.ShouldIntroduceWorkflow())
            {
                this.OpenGuidance(false);
            }

            // Everything in this block runs only on the first showing of the top view in the
            // session.
            if (!ApplicationService.Instance.IsAlreadyShownTopView)
            {
                // The update dialog appears only when an update is available and the update
                // message is allowed.
                var shouldUpdateApp = await this.AppUpdateViewModel.ShouldUpdateApp();
                if (shouldUpdateApp && this.AppUpdateViewModel.ShouldShowAppUpdateMessage)
                {
                    this.AppUpdateViewModel.ShowUpdateConfirmMessageDialog();
                }

                // Awaited, so workflow files are imported before the command line and induce
                // navigation below.
                await this.ImportWorkflowIfNeededAsync();

                var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                var appSetting = new ApplicationSettingService(this.settingStoreToXMLService).AppSetting;


                var serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
                var internetService = Mvx.Resolve<IInternetService>();
                var localeService = Mvx.Resolve<ILocalizeService>();

                ServiceSetupLogInformation.Instance.Clear();
                ServiceSetupLogInformation.Instance.LoginEvent = true;

                var featureCustomizeSetting = RDI.Resolve<IFeatureCustomizeSettingService>().LoadSetting(Mvx.Resolve<IDataStoreService>());

                // First login and token refresh exclude each other: the token check runs only once
                // the first-login screen has been shown.
                if (!appSetting.FirstBolLoginHasShown)
                {
                    // First login also needs the feature setting to allow it, a country passing
                    // `CheckBPlusCountry(true)` and an internet connection.
                    if (!featureCustomizeSetting.DisableFirstLoginSetting &&
                        serviceVisibilityChecker.CheckBPlusCountry(true) && internetService.IsInternetAvailable())
                    {
                        // Started without being awaited, so the indicator appears and the buttons
                        // update while the login process is still running.
                        Task.Run(async () =>
                        {
                            await FirstLoginProcessHelper.RunFirstLoginProcessIfNecessary();
                        });

                        indicator.Show(this.displayStringService.GetString("APP_PROCESSING_FUNCTION"));

                        this.UpdateAutenticationAndHomeButton();
                    }
                }
                else if (this.isTokenExpired)
                {
                    if (serviceVisibilityChecker.CheckBPlusCountry(false) && internetService.IsInternetAvailable())
                    {
                        // The token update also runs in the background; the indicator and button
                        // update follow at once.
                        Task.Run(() => { ApplicationService.Instance.UpdateCsdkToken(); });

                        indicator.Show(this.displayStringService.GetString("APP_PROCESSING_FUNCTION"));

                        this.UpdateAutenticationAndHomeButton();
                    }
                }

                var commandLineOptionsService = Mvx.Resolve<ICommandLineOptionService>();
                var commandLine = commandLineOptionsService.Get();
                // Without command-line options only a log line is written; the induce and
                // status-monitor checks below run either way.
                if (commandLine != null)
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.None, "Command Line is there", 1, null, new object[] { commandLine });

                    // A device is searched for only when the command line names a device or a
                    // driver, and it is selected in the background without cancel.
                    if (commandLine.CurrentDevice != null || commandLine.CurrentDriver != null)
                    {
                        var (deviceInfo, image) = this.SearchDevice(commandLine);
                        if (deviceInfo != null)
                        {
                            await this.DeviceSelected(
                                deviceInfo: deviceInfo,
                                image: image,
                                isSelectWithCancel: false,
                                isLaunchOnBackground: true);
                        }
                    }

                    // Navigation to the requested screen happens whether or not a device was
                    // found.
                    this.Navigate(commandLine.Show);

                    // Registers `Navigate` so later relayed operations can show screens through
                    // the same routine.
                    this.operationRelayService.SetActionToShowScreen(this.Navigate);
                }
                else
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.None, "No command Line options ", 1);
                }
                var induceParam = Mvx.Resolve<IInduceService>().GetInduceParamFromFile();
                if (induceParam != null)
                {
                    // A non-null induce parameter read from file triggers that navigation after
                    // any command-line navigation.
                    this.NavigateToInduce(induceParam);
                }

                if (StatusMonitorImport.Imported)
                {
                    if (StatusMonitorImport.DeviceSelected)
                    {
                        var deviceInfo = ApplicationService.Instance.CurrentDevice;
                        // An imported, already selected device is re-selected with its own image,
                        // not in the background and without cancel.
                        await this.DeviceSelected(null, deviceInfo, TopViewModel.GetDeviceImage(deviceInfo), false, false);
                    }
                    else
                    {
                        // 非選択端末から情報取得して、ワークフロー推奨対応
                        TopStatusViewModel.DeviceStatusDisplayObject.RefreshDeviceList(); // 再同期化
                        // After the resync the current device is read again; nothing below runs
                        // for a null device or an unsupported model.
                        var deviceInfo = ApplicationService.Instance.CurrentDevice;
                        var offeringCapabilityService = Mvx.Resolve<IOfferingCapability>();
                        if (deviceInfo != null && offeringCapabilityService.IsSupportedModel(deviceInfo?.ModelName))
                        {
                            // StatusMonitor 標準コンテキストを取得
                            var device = ApplicationService.Instance.DeviceManager.CurrentDevice;
                            // スキャンした端末が登録済みの場合はHomeButtonSettingで使用するためwatchingを立てておく。
                            if (RDI.Resolve<IStatusMonitorImportService>().IsRegistered(deviceInfo))
                            {
                                // `IsWatching` is set only for a device already registered with
                                // the status-monitor import service.
                                device.IsWatching = true;
                            }

                            // 以下、直近のデバイス情報にしたことによるワークフロー更新処理。
                            device.IsJustImported = true;
                            // Marked as just imported before the offering pages are checked.
                            await this.ShowThankyouOfferingBOCPagesIfNeeded(device, false);
                        }
                    }
                }
                // FirmUpdateNotify
                if (!featureCustomizeSetting.DisableFirmwareUpdateSetting)
                {
                    // The firmware notice uses the current device of the status display object,
                    // not `ApplicationService`'s device.
                    Mvx.Resolve<IFirmwareUpdateDialogService>()
                        .NotifyIfNeed(TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice);
                }
            }
            // Runs on every load that gets past the auto-connect branch, not only the first.
            this.operationRelayService.SetActionToInduce(this.NavigateToInduce);

            // `ConfigureAwait(true)` resumes on the captured context, so the flag and wizard steps
            // after it run back on the UI context.
            await ApplicationService.Instance.DeviceManager.TrimManagedDevicesAsync().ConfigureAwait(true);

            ApplicationService.Instance.IsAlreadyShownTopView = true;

            // A null `navigatedParam` makes this comparison false, so the wizard is skipped.
            if (this.navigatedParam?.PushFucntionSetting == NavigatedParam.PushFunctionSetting.ShowIfNeed)
            {
                PushFunctionService.ShowSettingWizardIfNeed(ApplicationService.Instance.DeviceManager.CurrentDevice);
            }
        }

        /// <summary>
        /// The expression-bodied property builds a new command object each time it is read.
        /// </summary>
        public IMvxAsyncCommand<WorkflowDisplayObject> ItemEditCommand => new MvxAsyncCommand<WorkflowDisplayObject>(async homeButtonItem =>
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", 1);

            // If the workflow requires a password and confirmation fails, nothing is written to
            // the navigation store.
            if (homeButtonItem.ShouldConfirmPassword)
            {
                if (!Mvx.Resolve<IRestrictionPasswordService>().Confirm())
                {
                    return;
                }
            }

            // TopViewからのワークフロー編集であることを保存
            NavigationDataStore.GetInstance().ExcuteOn = ExcuteOn.TopView;

            //IIOTPrintを編集する場合WorkflowMode を　"Edit" に設定
            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Edit;

            // ワークフロー情報をNavigationDataStoreに格納
            NavigationDataStore.GetInstance().WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(
                WorkflowManager.CreateValidatedWorkflow(homeButtonItem.Workflow, false));

            //ワークフローのデバイスInfoCapability を　NavigationDataStore に保存しておく
            NavigationDataStore.GetInstance().EditWorkflowDeviceInfoCapability = homeButtonItem.DeviceInfoCapability;

            // Before the dialog opens, the store already holds the origin, the edit mode, the
            // validated workflow and the device capability.
            Mvx.Resolve<IWorkflowSettingDialogService>().Show(homeButtonItem.DeviceInfoCapability.IsHighEndModel);

            //念のためComleteで元に戻す
            NavigationDataStore.GetInstance().ExcuteOn = ExcuteOn.Defalut;
        });

        /// <summary>
        /// Reads only files ending in exactly ".bwfl" from the import directory; if enumeration
        /// fails, a completed task is returned and nothing is imported.
        /// </summary>
        private Task ImportWorkflowIfNeededAsync()
        {
            var fileVisitService = RDI.Resolve<IFileVisitService>();
            var importWorkflowDataDirectory = ApplicationService.Instance.GetCrossPlatformFactoryObject().ImportWorkflowDataDirectory;

            // `RunWithCatch5` wraps the enumeration, and its result reports success through
            // `IsCompletedWithSuccess`, with the files in `Value`.
            var result = RunWithCatch5(() => fileVisitService.EnumerateFiles(importWorkflowDataDirectory));

            return result.IsCompletedWithSuccess
                ? this.ReadWorkflowFilesAsync(
                    fileVisitService,
                    result.Value.Where(f => Path.GetExtension(f.Path) == ".bwfl"))
                : Task.FromResult(0);
        }

        /// <summary>
        /// Results are reported with a status-bar message if any import succeeded and one dialog if
        /// any failed, so a mixed batch shows both.
        /// </summary>
        private void ShowWorkflowImportResults(IEnumerable<ImportWorkflowResult> validatedWorkflowResults)
        {
            if (validatedWorkflowResults.Any(result => result.ImportWorkflowState == ImportWorkflowState.Success))
            {
                // インポート成功をステータスバーに表示
                this.SubscribeMenuInfo(Resources.GUI_IMPORT_WORKFLOW_COMPLETE);
            }

            if (validatedWorkflowResults.Any(result => result.ImportWorkflowState != ImportWorkflowState.Success))
            {
                // インポート失敗をダイアログで表示                
                this.ShowMessageDialog(
                    Resources.GUI_IMPORT_WORKFLOW_FAIL,
                    MessageDialogButton.OK,
                    MessageDialogIcon.Information);
            }

            // インポートしたワークフローのうち、プッシュ通知が設定されているものがあるかチェック
            var importedWorkflow = validatedWorkflowResults.FirstOrDefault(result => result.Workflow.IsPushWorkflowForImport);
            // Only the first result whose workflow is flagged for push import is handled, so any
            // others are ignored.
            if (importedWorkflow == null)
            {
                return;
            }

            var pushFunctionService = RDI.Resolve<IPushFunctionService>();
            var pushFunctionSetting = pushFunctionService.LoadSetting(importedWorkflow.Workflow);
            // A null setting for that workflow ends the method without sending or clearing
            // anything.
            if (pushFunctionSetting != null)
            {
                // PUSH通知対応機種であるか？
                if (pushFunctionService.IsSupportedModel(
                    ApplicationService.Instance.DeviceManager.CurrentDevice))
                {
                    // 新規登録時にPUSH通知チェックで登録した場合は、
                    // 登録時に設定済みの内容を端末に送信してクラウドに登録する。
                    // ※ ただし、エラーが発生した場合は端末選択時にまた設定を促す
                    pushFunctionService.SendPushFunctionSetting(
                        ApplicationService.Instance.DeviceManager.CurrentDevice,
                        pushFunctionSetting,
                        () =>
                        {
                            // This callback runs when sending fails and asks the user to set up
                            // push again on the current device.
                            PushFunctionService.ShowSettingWizardIfNeed(
                                ApplicationService.Instance.DeviceManager.CurrentDevice);
                        });
                }
                else
                {
                    // 機種変更してPUSH通知非対応機種になったための設定解除
                    pushFunctionService.ClearSetting();

                }
            }
        }
    }
}
