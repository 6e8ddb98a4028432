/*
 * Runs the push-scan setting wizard for a device, or shows a warning when the required scan-key
 * component is not installed for it. Show stores the device context and checks Installed. It then
 * creates the wizard view model, selects the first page through NextPage and opens the window
 * modally over the main window. NextPage repeats the installation check and uses the device's
 * push-scan state to choose between the setting page and the completion page. Both page view
 * models are given this service.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows;

using MvvmCross.Platform;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Wpf.ViewModels.PushFunctionSetting;
using Elravo.UI.Wpf.Views.PushFunctionSetting;
using Elravo.UI.Wpf.ExternalLibs;

namespace Elravo.UI.Wpf.Services.PushFunctionSetting
{
    public class PushFunctionSettingWizardService : IPushFunctionSettingWizardService
    {
        /// <summary>
        /// Created in Show. Dismiss closes it but does not clear the reference.
        /// </summary>
        public PushFunctionSettingWizardView window;
        public PushFunctionSettingWizardViewModel vm;
        public DeviceContext deviceContext;

        public PushFunctionSettingWizardService()
        {
        }

        public void Dismiss()
        {
            ((Window)window)?.Close();
        }

        public void Show(DeviceContext context)
        {
            deviceContext = context;
            // Installed reads deviceContext, so the context must be stored first. When the check
            // fails, the warning dialog appears and no wizard is built.
            if (!Installed)
            {
                ShowNeedDriverMessageDialogForOEM();
                return;
            }
            vm = new PushFunctionSettingWizardViewModel();

            // NextPage uses vm, so vm is created before it. The call runs before the window
            // exists, so the first page is already set when the view binds to vm.
            NextPage();

            window = new PushFunctionSettingWizardView();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.DataContext = vm;
            window.ShowInTaskbar = false;
            window.Owner = Application.Current.MainWindow;

            window.ShowDialog();
        }

        public bool Installed
        {
            get
            {
                // Requires a stored deviceContext. Network devices are looked up by model name, IP
                // address and node name; USB devices by model name, vendor ID, product ID and
                // serial number. Any other connection type counts as not installed.
                var info = deviceContext.DeviceInfoCapability;
                switch (info.ConnectionInfo.Interface)
                {
                    case ConnectionType.Network:
                        return BrScanKeyEventReader.IsInstalledStiSerivceDeviceForNetwork(info.ModelName, info.ConnectionInfo.IpAddress, info.ConnectionInfo.NodeName);
                    case ConnectionType.Usb:
                        return BrScanKeyEventReader.IsInstalledStiSerivceDeviceForUsb(info.ModelName, info.ConnectionInfo.VendorId, info.ConnectionInfo.ProductId, info.SerialNumber);
                    default:
                        return false;
                }
            }
        }
        public bool Setuped
        {
            get
            {
                // True only when the setting info exists and reports push scan as set. A null
                // context or null info counts as not set up.
                if (deviceContext?.PushScanSettingInfo?.IsSetPushScan == true)
                    return true;
                else
                    return false;
            }
        }
        public void NextPage()
        {
            if (!Installed)
            {
                ShowNeedDriverMessageDialogForOEM();
                Dismiss();
                return;
            }

            // Closing asks for confirmation only on the setting page, not on the completion page.
            if (!Setuped)
                vm.UpdateCurrentViewModel(new PushFunctionSettingViewModel(this, deviceContext), needCloseCheck: true);
            else
                vm.UpdateCurrentViewModel(new PushFunctionSettingCompleteViewModel(this), needCloseCheck: false);
        }

        /// <summary>
        /// Never shows a restart dialog and always returns false.
        /// </summary>
        public bool ShowRestartDialogIfNeed(DeviceContext context)
        {
            return false;
        }

        public PushFunctionService.ServerResult CheckPushFunctionServer(DeviceContext context)
        {
            // Always reports the server as not installed, whatever the context.
            return PushFunctionService.ServerResult.NotInstalled;
        }

        private void ShowNeedDriverMessageDialogForOEM()
        {
            var dialogService = Mvx.Resolve<IMessageDialogService>();
            var displayStringService = Mvx.Resolve<IDisplayStringService>();
            var items = new List<MessageDialogButton>();

            var okButton = new MessageDialogButton()
            {
                Title = displayStringService.GetString("APP_OK_FUNCTION")
            };
            items.Add(okButton);

            // 設定アプリがインストールされていません。
            dialogService.Show(
                new MessageDialogListenerForOEM(),
                MessageDialogType.AlertWarning,
                displayStringService.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE"),
                displayStringService.GetString("WFL_WIZ_NEED_ADDITIONAL_SOFT_MESSAGE"),
                items);
        }
    }

    /// <summary>
    /// Listener for the warning dialog. Pressing any button, here only OK, just dismisses the
    /// dialog.
    /// </summary>
    public class MessageDialogListenerForOEM : IMessageDialogListener
    {
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
        }
    }
}
