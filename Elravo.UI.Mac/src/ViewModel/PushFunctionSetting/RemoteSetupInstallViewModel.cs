/*
 * This wizard page directs the user to the model-specific support site for remote setup, and it
 * can cancel the wizard. The constructor builds the site URL once, from the model name with any
 * company prefix removed. The link command opens that URL in the browser service. Message dialogs
 * are closed before the selected button's action runs. Unlike the other push-function pages, this
 * page defines no next-page step.
 */
using Foundation;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.Util;
using Elravo.UI.Mac.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
    public class RemoteSetupInstallViewModel : MvxViewModel, PushFunctionWizardPageBase, IMessageDialogListener
    {
        private readonly DeviceContext context;
        private readonly PushFunctionSettingWizardService wizardService;

        private ElravoMvxCommand linkButtonCommand;

        private string Url { get; }

        public ElravoMvxCommand LinkButtonCommand
        {
            get
            {
                // The command is created on first read and cached, while the browser service is
                // resolved on every click.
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

        public ElravoMvxCommand CancelButtonCommand
        {
            get
            {
                return new ElravoMvxCommand(wizardService.Dismiss);
            }
        }

        public RemoteSetupInstallViewModel(PushFunctionSettingWizardService wizardService, DeviceContext context)
        {

            this.wizardService = wizardService;
            this.context = context;

            string modelNamewithoutCompanyName = CompanyUtil.RemoveCompanyNameIfNeeded(context.DeviceInfoCapability.ModelName);
            // The URL is computed here and never reassigned, so later model changes on the context
            // are not reflected.
            Url = PushFunctionSupportSiteURLService.GetURL(modelNamewithoutCompanyName);
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // Dismissing first means the button's action runs with this dialog already closed.
            dialogService.Dismiss();
            button.PressedAction();
        }
    }
}
