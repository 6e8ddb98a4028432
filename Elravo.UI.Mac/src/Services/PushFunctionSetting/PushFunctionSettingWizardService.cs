/*
 * Runs the push function setup wizard for one device and performs the setup steps behind it. Show
 * stores the device context and opens the wizard window. The wizard pages then call NextPage,
 * which picks the next page from the server state, the chosen save folder and whether a PC name is
 * needed. InitializePushFunction registers the device, bookmarks the folder and updates the stored
 * device context, and it unregisters the device again if a later step fails. The deviceContext and
 * SaveDirectoryPath fields are shared by these steps, so Show and the folder choice must come
 * before NextPage and InitializePushFunction.
 */
using System.Threading.Tasks;
using MvvmCross;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using static Elravo.UI.Core.Services.PushFunctionSetting.PushFunctionService;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.PushFunctionSetting;

namespace Elravo.UI.Mac.Services.PushFunctionSetting
{
    /// <summary>
    /// プッシュ機能ウィザード画面の表示管理クラス
    /// </summary>
    public class PushFunctionSettingWizardService : ElravoDialogServiceBase, IPushFunctionSettingWizardService
    {
        /// <summary>
        /// Created by Show. Dismiss and NextPage both read it, so they need Show to have run first.
        /// </summary>
        PushFunctionSettingWizardViewModel viewModel;

        /// <summary>
        /// プッシュ機能初期化結果
        /// </summary>
        public enum InitializePushFunctionResult
        {
            /// <summary>
            /// Each error value names the InitializePushFunction step that failed. Success is
            /// returned only after all of them pass.
            /// </summary>
            Success,
            RegisterDeviceError,
            SaveBookmarkError,
            UpdateDeviceContextError,
        }

        /// <inheritdoc/>
        public override void Dismiss()
        {
            // The view model can refuse to close, and the window then stays open.
            if (viewModel.CanClose())
            {
                base.Dismiss();
            }
        }

        /// <summary>
        /// Set by Show, and read by NextPage, IsNeedPcNameSetting, InitializePushFunction and the
        /// private helpers.
        /// </summary>
        public DeviceContext deviceContext;

        /// <summary>
        /// An empty value means no folder has been chosen. Both IsFolderSetting and
        /// SaveDefaultSaveDirectoryForBookmark test against it.
        /// </summary>
        public string SaveDirectoryPath = string.Empty;

        public void Show(DeviceContext context, string title = null, PushFunctionWizardPageBase page = null)
        {
            deviceContext = context;

            viewModel = new PushFunctionSettingWizardViewModel();
            var vc = ViewUtil.CreateViewController(viewModel) as PushFunctionSettingWizardDialogViewController;

            // Gives the view controller a reference back to this service, together with the page
            // to start on.
            vc.service = this;
            vc.NextPage = page;

            // A null title falls back to the wizard title resource.
            title = title ?? Resources.PCL.OEM.Strings.Resources.WFL_WIZ_WINDOW_TITLE;
            var wizard = new PushFunctionSettingWizardDialogController(vc, title);

            Show(wizard.Window, true);
        }

        /// <summary>
        /// The interface entry point forwards the call with the default title and no start page.
        /// </summary>
        void IPushFunctionSettingWizardService.Show(DeviceContext context) => Show(context);

        public void ShowNotRunningDialog()
        {
            var errorDialogManager = new ErrorDialogManager();
            var error = new ErrorMessageService().GetPushScanServerError(Core.ValueObjects.PushScanError.NotRunning);
            errorDialogManager.ShowError(error, null);
        }

        public ServerResult CheckPushFunctionServer(DeviceContext context)
        {
            // Devices that list PushWrk or SupportPushWorkflow are checked against the push
            // workflow server, and all other devices against the push scan server. The checks run
            // in the order installed, supported, running, and the first failure is returned. For
            // example, a server that is installed and supported but stopped gives NotRunning.
            if (context.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.PushWrk)
                || context.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.SupportPushWorkflow))
            {
                if (!CheckPushFunctionServerService.IsPushWorkflowServerInstalled())
                {
                    return ServerResult.NotInstalled;
                }

                if (!CheckPushFunctionServerService.IsPushWorkflowServerSupported())
                {
                    return ServerResult.NotSupported;
                }

                if (!CheckPushFunctionServerService.IsPushWorkflowServerRunning())
                {
                    return ServerResult.NotRunning;
                }
            }
            // （PushScanとはサーバモジュールが別なので、個別に判定）
            else
            {
                if (!CheckPushFunctionServerService.IsPushScanServerInstalled())
                {
                    return ServerResult.NotInstalled;
                }

                if (!CheckPushFunctionServerService.IsPushScanServerSupported())
                {
                    return ServerResult.NotSupported;
                }

                if (!CheckPushFunctionServerService.IsPushScanServerRunning())
                {
                    return ServerResult.NotRunning;
                }
            }

            return ServerResult.Success;
        }

        public bool IsFolderSetting => !SaveDirectoryPath.Equals(string.Empty);

        public bool IsNeedPcNameSetting
        {
            get
            {
                // A LAN connection never needs a PC name. Other interfaces need one unless push
                // scan is already set on the context.
                if (deviceContext.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.Lan)
                {
                    return false;
                }
                // ウィザード途中のページなので、この時点では PushScanSettingInfo は未登録
                return deviceContext == null || deviceContext.PushScanSettingInfo == null || !deviceContext.PushScanSettingInfo.IsSetPushScan;
            }
        }

        public void NextPage(PushFunctionWizardPageBase nextPage = null)
        {
            // Devices with SupportPushWorkflow go straight to the requested page and skip every
            // check below. For other devices the order is server check, then folder, then PC name,
            // then the completion page. For example, a LAN device with a running server and a
            // chosen folder lands on the completion page.
            if (deviceContext.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.SupportPushWorkflow))
            {
                viewModel.UpdateCurrentViewModel(nextPage, false);
                return;
            }
            if (CheckPushFunctionServer(deviceContext) != ServerResult.Success)
            {
                viewModel.UpdateCurrentViewModel(new ViewModel.PushFunctionSetting.PushFunctionInstallViewModel(this, deviceContext), true);
                return;
            }
            if (!IsFolderSetting)
            {
                viewModel.UpdateCurrentViewModel(new ViewModel.PushFunctionSetting.PushFunctionFolderNameSettingViewModel(this, deviceContext), true);
                return;
            }
            if (IsNeedPcNameSetting)
            {
                viewModel.UpdateCurrentViewModel(new ViewModel.PushFunctionSetting.PushFunctionPcNameSettingViewModel(this, deviceContext), true);
                return;
            }
            viewModel.UpdateCurrentViewModel(new ViewModel.PushFunctionSetting.PushFunctionSettingCompleteViewModel(this, deviceContext), false);
        }

        /// <summary>
        /// プッシュ機能サーバーの初期化
        /// </summary>
        /// <param name="displayName">本体操作パネルに表示するPC名</param>
        /// <returns>プッシュ機能初期化結果</returns>
        public async Task<InitializePushFunctionResult> InitializePushFunction(string displayName)
        {
            // A failed registration leaves nothing to undo, so the method returns at once.
            if (await RegisterDevice(displayName).ConfigureAwait(false) != Libraries.Common.Device.PushScanSettingResult.Success)
            {
                return InitializePushFunctionResult.RegisterDeviceError;
            }

            // From this point on, a failure unregisters the device to roll back the registration.
            // The unregister result is discarded, so the returned error still names the step that
            // failed.
            if (!SaveDefaultSaveDirectoryForBookmark())
            {
                _ = await UnregisterDevice();
                return InitializePushFunctionResult.SaveBookmarkError;
            }

            if (!await UpdateDeviceContext().ConfigureAwait(false))
            {
                _ = await UnregisterDevice();
                return InitializePushFunctionResult.UpdateDeviceContextError;
            }

            // This extra registration runs only when an IRegisterDeviceService is registered in
            // the container and the device supports a push workflow. Its outcome does not affect
            // the Success result.
            if (Mvx.IoCProvider.CanResolve<IRegisterDeviceService>())
            {
                if (deviceContext.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.PushWrk) ||
                    deviceContext.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.SupportPushWorkflow))
                {
                    Mvx.IoCProvider.Resolve<IRegisterDeviceService>().RegisterDevice(deviceContext.DeviceInfoCapability, displayName);
                }
            }

            return InitializePushFunctionResult.Success;
        }

        public bool ShowRestartDialogIfNeed(DeviceContext context)
        {
            // Applies only to devices that already have push scan set. Only a NotRunning server
            // shows the error and returns true; any other server state returns false.
            if (context.PushScanSettingInfo != null && context.PushScanSettingInfo.IsSetPushScan)
            {
                if (CheckPushFunctionServer(context).Equals(ServerResult.NotRunning))
                {
                    var errorDialogManager = new ErrorDialogManager();
                    var error = new ErrorMessageService().GetPushScanServerError(Core.ValueObjects.PushScanError.NotRunning);
                    errorDialogManager.ShowError(error, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// プッシュ機能に登録する
        /// </summary>
        /// <param name="displayName">本体操作パネルに表示するPC名</param>
        /// <returns>プッシュ機能に登録できたかどうか</returns>
        private async Task<Libraries.Common.Device.PushScanSettingResult> RegisterDevice(string displayName)
        {
            // A new ScanKeyDialogFunction is built for the stored device context on each call.
            return await new ScanKeyDialogFunction(deviceContext, System.IntPtr.Zero).Register(displayName).ConfigureAwait(false);
        }

        /// <summary>
        /// プッシュ機能から登録解除する
        /// </summary>
        /// <returns>登録解除できたかどうか</returns>
        private async Task<Libraries.Common.Device.PushScanSettingResult> UnregisterDevice()
        {
            return await new ScanKeyDialogFunction(deviceContext, System.IntPtr.Zero).Unregister().ConfigureAwait(false);
        }

        /// <summary>
        /// ブックマークにフォルダ選択で選んだフォルダを保存する
        /// </summary>
        /// <returns>ブックマークにフォルダ選択で選んだフォルダを保存できたかどうか</returns>
        private bool SaveDefaultSaveDirectoryForBookmark()
        {
            // フォルダ選択してないのでここに来てはいけない
            if (SaveDirectoryPath.Equals(string.Empty)) { return false; }

            // Creates a directory file URL from the chosen path.
            var defaultUrl = new Foundation.NSUrl(SaveDirectoryPath, true);

            // The same folder URL is saved under every bookmark key. The first result that differs
            // from the default counts as a failure and returns false, and keys saved before it
            // stay saved.
            foreach (var destination in System.Enum.GetValues(typeof(PushScanBookmarkService.PushScanBookmarkKey)))
            {
                if (PushScanBookmarkService.SaveUrl((PushScanBookmarkService.PushScanBookmarkKey)destination, deviceContext.DeviceInfoCapability, defaultUrl) != default)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// プッシュ機能に登録したキーのキーコード、復号化キーID、タイプをデバイスコンテキストに保存する
        /// </summary>
        /// <returns>プッシュ機能に登録したキーのキーコード、復号化キーID、タイプをデバイスコンテキストに保存できたかどうか</returns>
        private async Task<bool> UpdateDeviceContext()
        {
            // The device context is persisted through the device manager only after the scan key
            // settings have loaded successfully. Otherwise the method returns false without
            // persisting anything.
            if (await deviceContext.SetScanKeySettingListAsync().ConfigureAwait(false))
            {
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
                return true;
            }
            return false;
        }
    }
}
