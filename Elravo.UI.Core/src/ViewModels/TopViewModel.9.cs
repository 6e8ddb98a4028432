/*
 * The top screen's command handlers each wait for initialization first, then open a page, run a
 * setup service when the current device advertises it, or pick a print-related dialog.
 * DeviceSelected wraps DeviceSelectedCore in an atomic flag, so a selection that arrives while
 * another is still running is dropped instead of running alongside it.
 */
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;


namespace Elravo.UI.Core.ViewModels
{
	public partial class TopViewModel
		: DeviceStatusPollingViewModelBase
			, IPrintSourceDialogListener
			, IMessageDialogListener
			, ISelectDeviceDialogListener
			, ISelectWorkflowTemplateDialogListener
			, IWorkflowGuidanceDialogListener
	{
		private async void CallBplusServiceFunction()
		{
			await WaitInitializationTask();
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
			var device = ApplicationService.Instance.DeviceManager.CurrentDevice;

			// Comparing the null-conditional chain to true means a missing device or missing
			// service information skips the setup without any message.
			if (device?.ServiceInformation?.HasBplusServiceCapability == true)
			{
				RunBplusSetupService(device, false);
			}
		}

		private async void CallSubscriptionServiceFunction()
		{
			await WaitInitializationTask();
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
			var device = ApplicationService.Instance.DeviceManager.CurrentDevice;

			if (device?.ServiceInformation?.HasSubscriptionServiceCapability == true)
			{
				RunSubscriptionSetupService(device, false);
			}
		}

		private async void CallCopyFunction()
		{
			await WaitInitializationTask();

			navigationService.MoveTo(Pages.Copy);
		}

		private async void CallScanFunction()
		{
			await WaitInitializationTask();

			navigationService.MoveTo(Pages.ScanBefore);
		}

		private async void CallPrintFunction()
		{
			await WaitInitializationTask();
			var device = ApplicationService.Instance.DeviceManager.CurrentDevice;

			// An offline state opens the print source dialog even when no device is selected, so
			// the no-device dialog below appears only while online.
			if (device?.PrintCapability != null || !IsDeviceOnline)
			{
				printSourceDialogService.Show(this);
				return;
			}

			if (device == null)
			{
				ShowNoDeviceDialog();
				return;
			}

			// The service is resolved on first need and cached in the field for later calls.
			_printerDriverRequiredDialogService = _printerDriverRequiredDialogService ??
			                                      Mvx.Resolve<IPrinterDriverRequiredDialogService>();
			_printerDriverRequiredDialogService.Show(device.DeviceInfoCapability, cErrorMessageTitleID);
		}
		internal async Task<bool> DeviceSelected(
			ISelectDeviceDialogService service,
			DeviceInfoCapability deviceInfo,
			string deviceImagePath,
			bool autoDeviceSelected,
			bool addDevice,
			DeviceContext originalDeviceContext)
		{
			// This atomically swaps 0 for 1; a nonzero result means another selection already
			// holds the flag, so this call returns false without running the core.
			if (Interlocked.CompareExchange(ref deviceSelectedRunning, 1, 0) != 0)
			{
				// Reentry — ignore.
				LogOutput.LogWriteAsync(LogOutput.Event.Trace, "In DeviceSelected reentry ignored (already running)", 1, null, LogOutput.oc(deviceInfo?.ModelName));
				return false;
			}

			// The finally clears the flag even when the core throws, so later selections are not
			// blocked for good.
			try
			{
				return await DeviceSelectedCore(service, deviceInfo, deviceImagePath, autoDeviceSelected, addDevice, originalDeviceContext);
			}
			finally
			{
				// Reset the reentry guard flag after the body completes.
				Volatile.Write(ref deviceSelectedRunning, 0);
			}
		}
	}
}
