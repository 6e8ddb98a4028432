/*
 * Confirmation step that opens the push-scan button registration wizard. OK first checks, for
 * USB-connected devices only, that scan capability can be read. If that fails it shows an error
 * dialog and returns with the dialog still open and Result untouched. On success it sets Result,
 * dismisses, and NextPage chooses the first wizard page: the install page if the push function
 * server check fails, otherwise the guidance page or the folder-name page, according to the stored
 * application setting. Cancel sets Result to false and dismisses.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
	public class ButtonRegistrationSettingAnnounceDialogViewModel
		: MvxViewModel
	{
        private readonly PushFunctionSettingWizardService wizardService;

		private IButtonRegistrationSettingAnnounceDialogService service;

		private DeviceContext context;

		public bool Result { get; private set; }

		ElravoMvxCommand okCommand;

		public ElravoMvxCommand OkCommand
		{
			get
			{
				return this.okCommand = this.okCommand ?? new ElravoMvxCommand(async () =>
				{
					// Network-connected devices skip this probe and go straight to the next step.
					if (context.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.USB)
					{
						var (jobStatus, exception) = await ScanFunction.GetScanCapability(context.DeviceInfoCapability);

						// A null status counts as failure. The returned exception is not shown;
						// the user sees the generic GetScanCapabilityFailed message.
						if (jobStatus is null)
						{
							var scanError = Core.ValueObjects.ScanError.GetScanCapabilityFailed;
							var errorInfo = Mvx.IoCProvider.Resolve<IErrorMessageService>().GetErrorInfo(scanError);
							var errorManager = new ErrorDialogManager();
							errorManager.ShowError(errorInfo, null);
							return;
						}
					}

					// Result is set before Dismiss, and the next wizard page is shown only after
					// this dialog has been closed.
					this.Result = true;
					this.service.Dismiss();
					this.NextPage();
				});
			}
		}

		ElravoMvxCommand cancelCommand;

		public ElravoMvxCommand CancelCommand
		{
			get
			{
				return this.cancelCommand = this.cancelCommand ?? new ElravoMvxCommand(() =>
				{
					this.Result = false;
					this.service.Dismiss();
				});
			}
		}

		public ButtonRegistrationSettingAnnounceDialogViewModel(
			IButtonRegistrationSettingAnnounceDialogService service, DeviceContext context)
		{
			this.service = service;
			this.context = context;
		}

		public void NextPage()
		{
			// The cast is needed because Show and the page view models take the concrete
			// PushFunctionSettingWizardService. It throws InvalidCastException if IoC supplies
			// another implementation.
			var service = (PushFunctionSettingWizardService)Mvx.IoCProvider.Resolve<IPushFunctionSettingWizardService>();

			var applicationSettingService = new ApplicationSettingService(Mvx.IoCProvider.Resolve<ISettingStoreToXMLService>());

			var displayStringService = Mvx.IoCProvider.Resolve<IDisplayNameService>();
			var deviceInfoDisplayObject = new DeviceInfoDisplayObject(displayStringService)
			{
				DeviceInfo = this.context.DeviceInfoCapability
			};

			// The server check runs first. Any result other than Success ends on the install page,
			// whatever the guidance setting is.
			if (service.CheckPushFunctionServer(this.context) != PushFunctionService.ServerResult.Success)
			{
				service.Show
				(
					this.context,
					string.Format(Strings.DEV_SCAN_KEY_SETTING_DIALOG_TITLE, deviceInfoDisplayObject.ShortDeviceName),
					new PushFunctionInstallViewModel((PushFunctionSettingWizardService)service, this.context)
				);
				return;
			}

			// When the guidance setting is true, the guidance page comes first; otherwise
			// registration starts at the folder-name page.
			if (applicationSettingService.AppSetting.ShouldShowGuidanceSetting)
			{
				service.Show
				(
					this.context,
					string.Format(Strings.DEV_SCAN_KEY_SETTING_DIALOG_TITLE, deviceInfoDisplayObject.ShortDeviceName),
					new ViewModels.PushFunctionSetting.ButtonRegistrationGuidanceDialogViewModel((PushFunctionSettingWizardService)service, this.context)
				);
			}
			else
			{
				service.Show
				(
					this.context,
					string.Format(Strings.DEV_SCAN_KEY_SETTING_DIALOG_TITLE, deviceInfoDisplayObject.ShortDeviceName),
					new PushFunctionFolderNameSettingViewModel((PushFunctionSettingWizardService)service, this.context)
				);
			}
		}
	}
}
