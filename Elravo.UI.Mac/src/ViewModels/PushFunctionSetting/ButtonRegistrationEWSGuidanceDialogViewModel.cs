/*
 * Wizard page for network devices that points the user to the device's embedded web page to set
 * the push-scan destination. The checkbox value is loaded per device unique id from the
 * plist-backed EWS setting when the page is built. Next saves it, dismisses the wizard and opens
 * the button registration dialog. Close dismisses without saving. Open EWS opens the page on a
 * background task while a processing indicator is shown.
 */
using System;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services.PushFunctionSetting;

namespace Elravo.UI.Mac.ViewModels.PushFunctionSetting
{
	public class ButtonRegistrationEWSGuidanceDialogViewModel
		: MvxViewModel, PushFunctionWizardPageBase
	{
		readonly PushFunctionSettingWizardService wizardService;
		readonly DeviceContext context;

		IOpenEWSService openEWSService = Mvx.IoCProvider.Resolve<IOpenEWSService>();

		bool isEWSAlreadySetting;

		/// <summary>
		/// Reads the same field as IsEWSAlreadySetting, so both properties always report the same
		/// value.
		/// </summary>
		public bool IsSetShowNextTimeChecked
		{
			get { return this.isEWSAlreadySetting; }
		}

		public bool IsEWSAlreadySetting
		{
			get { return this.isEWSAlreadySetting; }
			set
			{
				// Change notifications are raised only on a real change, and for both properties,
				// because both expose the one field.
				if (this.isEWSAlreadySetting != value)
				{
					this.isEWSAlreadySetting = value;
                    RaisePropertyChanged(() => IsEWSAlreadySetting);
                    RaisePropertyChanged(() => IsSetShowNextTimeChecked);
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

					this.wizardService.Dismiss();
				});
			}
		}

        ElravoMvxCommand nextCommand;

		public ElravoMvxCommand NextCommand
		{
			get
			{
				return this.nextCommand = this.nextCommand ?? new ElravoMvxCommand(async () =>
				{
					await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");

					// Stored as the raw checkbox value, with no inversion, keyed by this device.
					this.SaveShouldShowGuidanceSetting(this.isEWSAlreadySetting);
					this.wizardService.Dismiss();

					var buttonRegistrationService = Mvx.IoCProvider.Resolve<IButtonRegistrationViewDialogService>();

					buttonRegistrationService.Show(this.context);
				});
			}
		}

        ElravoMvxCommand openEWSCommand;

		public ElravoMvxCommand OpenEWSCommand
		{
			get
			{
				return this.openEWSCommand = this.openEWSCommand ?? new ElravoMvxCommand(() =>
                {
					var indicator = Mvx.IoCProvider.Resolve<ICircleIndicatorDialogService>();

					// Opening the page runs off the main thread. Once it returns, dismissing the
					// indicator is marshalled back to the main thread.
					Task.Run(() =>
                    {
						this.openEWSService.OpenPushScanDestinationPage(this.context.DeviceInfoCapability);

						this.InvokeOnMainThread(() => indicator.Dismiss());
					});

					// The indicator is shown on the main thread with the localized "processing"
					// text.
					this.InvokeOnMainThread(() =>
                    {
						var displayStringService = Mvx.IoCProvider.Resolve<IDisplayStringService>();
						indicator.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION"));
					});
				});
			}
		}

		public ButtonRegistrationEWSGuidanceDialogViewModel
			(PushFunctionSettingWizardService service, DeviceContext context)
		{
			this.wizardService = service;
			this.context = context;

			var setting = EWSSettingPlistService.GetInstance()
				.LoadEWSSettingInfo(this.context.DeviceInfoCapability.UniqueId);

			// With no saved entry for this device the checkbox starts unchecked.
			if (setting != null)
			{
				this.isEWSAlreadySetting = setting.IsEWSChecked.BoolValue;
			}
			else
			{
				this.isEWSAlreadySetting = false;
			}
		}

		private void SaveShouldShowGuidanceSetting(bool isChecked)
		{
			EWSSettingPlistService.GetInstance().SaveEWSSettingInfo
				(this.context.DeviceInfoCapability, isChecked);
		}
	}
}
