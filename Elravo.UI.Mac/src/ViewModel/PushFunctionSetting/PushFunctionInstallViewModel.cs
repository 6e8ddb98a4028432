/*
 * This wizard page points the user to a model-specific support site and checks the push-function
 * server before moving on. The constructor builds the site URL from the device's model name.
 * "Next" asks the shared wizard service to check the server. On one of the three failure results
 * it shows an error and stays. Otherwise NextPage decides where to go: devices with button
 * registration get a new wizard window with either a guidance page or the folder page, and all
 * others simply advance.
 */
using Foundation;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using System;
using System.Linq;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
    public class PushFunctionInstallViewModel : MvxViewModel, PushFunctionWizardPageBase, IMessageDialogListener
    {
        private readonly DeviceContext context;
        private readonly PushFunctionSettingWizardService wizardService;

        private ElravoMvxCommand linkButtonCommand;

        /// <summary>
        /// This is set once in the constructor and never changes.
        /// </summary>
        private string Url { get; }

        public ElravoMvxCommand LinkButtonCommand
        {
            get
            {
                // The command is created lazily and cached. The browser service is resolved from
                // the IoC container on each click.
                return linkButtonCommand ?? (linkButtonCommand = new ElravoMvxCommand(() =>
                {
                    IWebBrowserService? webBrowser = Mvx.IoCProvider.Resolve<IWebBrowserService>();
                    webBrowser.Open(Url);
                }));
            }
        }

        public bool IsLinkButton
        {
            get
            {
                return string.IsNullOrEmpty(Url);
            }
        }

        public ElravoMvxCommand NextButtonCommand
        {
            get
            {
                // A new command is built on every read of the property. The server check runs
                // synchronously when the button is pressed.
                return new ElravoMvxCommand(() =>
                {
                    PushFunctionService.ServerResult serverCheckResult = wizardService.CheckPushFunctionServer(context);

                    switch (serverCheckResult)
                    {
                        case PushFunctionService.ServerResult.Success:
                            break;

                        case PushFunctionService.ServerResult.Failure:
                        // All three outcomes show the same generic push-scan server error, built
                        // from PushScanError.Unknown. Returning skips NextPage, so the user stays
                        // on this page.
                        case PushFunctionService.ServerResult.Duplicate:
                        case PushFunctionService.ServerResult.StandbyExpired:
                            ErrorDialogManager errorManager = new ErrorDialogManager();
                            ErrorMessageService? errorMessageService = new ErrorMessageService();
                            ErrorInfo? errorInfo = errorMessageService.GetPushScanServerError(PushScanError.Unknown);
                            errorManager.ShowError(errorInfo);
                            return;

                        // NotSupported, Success and any unlisted result all fall through to
                        // NextPage.
                        case PushFunctionService.ServerResult.NotSupported:
                            break;

                        default:
                            break;
                    }

                    NextPage();
                });
            }
        }

        public ElravoMvxCommand CancelButtonCommand
        {
            get
            {
                return new ElravoMvxCommand(wizardService.Dismiss);
            }
        }

        public PushFunctionInstallViewModel(PushFunctionSettingWizardService wizardService, DeviceContext context)
        {
            this.wizardService = wizardService;
            this.context = context;

            // The company prefix is stripped first, so the URL lookup uses the bare model name.
            string modelNamewithoutCompanyName = CompanyUtil.RemoveCompanyNameIfNeeded(context.DeviceInfoCapability.ModelName);
            Url = PushFunctionSupportSiteURLService.GetURL(modelNamewithoutCompanyName);
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The dialog is closed before the button's action runs. Any dialog that action opens
            // therefore appears after this one is gone.
            dialogService.Dismiss();
            button.PressedAction();
        }

        public void NextPage()
        {
            if (context.DeviceInfoCapability.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.BUTTONREGISTRATION))
            {
                ApplicationSettingService settingService = new ApplicationSettingService(Mvx.IoCProvider.Resolve<ISettingStoreToXMLService>());
                DeviceInfoDisplayObject display = new DeviceInfoDisplayObject(Mvx.IoCProvider.Resolve<IDisplayNameService>()) { DeviceInfo = context.DeviceInfoCapability };
                // The current wizard window is closed before a new one is shown for the same
                // device.
                wizardService.Dismiss();
                // A stored application setting chooses the next page. When guidance is enabled,
                // the guidance page comes first. Otherwise the folder-name page opens directly.
                // Both titles include the device's short name.
                if (settingService.AppSetting.ShouldShowGuidanceSetting)
                {
                    wizardService.Show(context, string.Format(Strings.DEV_SCAN_KEY_SETTING_DIALOG_TITLE, display.ShortDeviceName), new ViewModels.PushFunctionSetting.ButtonRegistrationGuidanceDialogViewModel(wizardService, context));
                }
                else
                {
                    wizardService.Show(context, string.Format(Strings.DEV_SCAN_KEY_SETTING_DIALOG_TITLE, display.ShortDeviceName), new PushFunctionFolderNameSettingViewModel(wizardService, context));
                }
            }
            else
            {
                wizardService?.NextPage(null);
            }
        }
    }
}
