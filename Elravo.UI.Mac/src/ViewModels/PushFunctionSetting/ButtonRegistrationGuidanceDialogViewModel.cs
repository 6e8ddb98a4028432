/*
 * Guidance page of the push-scan button wizard. Its checkbox means "don't show next time" and is
 * stored inverted as ShouldShowGuidanceSetting in the application setting. Close, Next and Closing
 * all save it. NextPage dismisses this page and then branches on IsShouldButtonRegistration: if
 * registration is still needed, the folder-name page follows. Otherwise network devices get the
 * EWS guidance page, and other devices go straight to the button registration dialog.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.ViewModels.PushFunctionSetting
{
	public class ButtonRegistrationGuidanceDialogViewModel
		: MvxViewModel, PushFunctionWizardPageBase
	{
		readonly PushFunctionSettingWizardService wizardService;
		readonly DeviceContext context;

		bool isShowNextTimeChecked;

		/// <summary>
		/// Bound to the checkbox. True means the guidance should be hidden on the next run.
		/// </summary>
		public bool IsShowNextTimeChecked
		{
			get { return this.isShowNextTimeChecked; }
			set
			{
				if (this.isShowNextTimeChecked != value)
				{
					this.isShowNextTimeChecked = value;
					RaisePropertyChanged(() => IsShowNextTimeChecked);
				}
			}
		}

        ElravoMvxCommand closeCommand;

		public ElravoMvxCommand CloseCommand
		{
			get
			{
				return this.closeCommand = this.closeCommand ?? new ElravoMvxCommand(async () =>
				{
					await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
					// The value is saved inverted: checked (true) stores ShouldShowGuidanceSetting
					// = false, so the announce dialog skips this page next time.
					SaveShouldShowGuidanceSetting(!this.isShowNextTimeChecked);
					this.wizardService.Dismiss();
				});
			}
		}

		ElravoMvxCommand nextCommand;

		public ElravoMvxCommand NextCommand
		{
			get
			{
				return nextCommand = nextCommand ?? new ElravoMvxCommand(async () =>
				{
					await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");

					// The preference is saved before navigating, so it persists even if the next
					// page is cancelled.
					this.SaveShouldShowGuidanceSetting(!this.isShowNextTimeChecked);

					NextPage();
				});
			}
		}

		public void NextPage()
		{
			// The current page is dismissed before any following page or dialog is shown.
			this.wizardService.Dismiss();

			if (IsShouldButtonRegistration())
			{
				var displayStringService = Mvx.IoCProvider.Resolve<IDisplayNameService>();
				var view = new DeviceInfoDisplayObject(displayStringService)
				{
					DeviceInfo = this.context.DeviceInfoCapability
				};

				this.wizardService.Show(this.context, string.Format
					(Strings.DEV_SCAN_KEY_SETTING_DIALOG_TITLE, view.ShortDeviceName),
					new PushFunctionFolderNameSettingViewModel(this.wizardService, this.context));
			}
			else
			{
				if (this.context.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.Network)
				{
					this.wizardService.Show(this.context, Strings.INF_RECOMMENDED_INFORMATION_WINDOWTITLE,
						new ButtonRegistrationEWSGuidanceDialogViewModel(this.wizardService, this.context));
				}
				else
				{
					var buttonRegistrationService = Mvx.IoCProvider.Resolve<IButtonRegistrationViewDialogService>();

					buttonRegistrationService.Show(this.context);
				}
			}
		}

		/// <summary>
		/// Returns false only when all three hold: server result Success, PushScanSettingInfo
		/// present, and IsSetPushScan true. Example: Success with PushScanSettingInfo null returns
		/// true, which leads to the folder-name page.
		/// </summary>
		public bool IsShouldButtonRegistration()
		{
			var serverResult = Mvx.IoCProvider.Resolve<IPushFunctionSettingWizardService>()
				.CheckPushFunctionServer(this.context);

			if (serverResult == PushFunctionService.ServerResult.Success
				&& this.context.PushScanSettingInfo is not null
				&& this.context.PushScanSettingInfo.IsSetPushScan)
			{
                return false;
            }

            return true;
        }

		ElravoMvxCommand closingCommand;

		public ElravoMvxCommand ClosingCommand
		{
			get
			{
				// Only saves the preference; it neither dismisses nor navigates.
				return this.closingCommand = this.closingCommand ?? new ElravoMvxCommand(() =>
				{
					SaveShouldShowGuidanceSetting(!this.isShowNextTimeChecked);
				});
			}
		}

		public ButtonRegistrationGuidanceDialogViewModel(PushFunctionSettingWizardService service, DeviceContext context)
		{
			this.wizardService = service;
			this.context = context;

			// The checkbox starts as the inverse of the stored flag. With no stored setting it
			// starts unchecked, which means the guidance keeps showing.
			var setting = Mvx.IoCProvider.Resolve<ISettingStoreToXMLService>().LoadApplicationSetting();

			if (setting != null)
			{
				this.isShowNextTimeChecked = !setting.ShouldShowGuidanceSetting;
			}
			else
			{
				this.isShowNextTimeChecked = false;
			}
		}

        private void SaveShouldShowGuidanceSetting(bool shouldShowNextTime)
        {
            // A fresh ApplicationSettingService is built for each save, and only
            // ShouldShowGuidanceSetting is changed before Save.
            var applicationSettingService = new ApplicationSettingService(Mvx.IoCProvider.Resolve<ISettingStoreToXMLService>());

            applicationSettingService.AppSetting.ShouldShowGuidanceSetting = shouldShowNextTime;

            applicationSettingService.Save();
        }
	}
}
