/*
 * Runs the whole sequence that makes a chosen device the current device of the top screen.
 * DeviceSelectedCore checks the USB driver and the network address, then queries the device's
 * capability and its resources inside a shared busy indicator. Between those queries it adjusts
 * the supported-function list according to bridge state and one-shot flags held in
 * NavigationDataStore. It then builds a DeviceContext, shows dialogs, sends license records,
 * installs the context in DeviceManager and may start offering setup flows. Each early exit
 * returns false, and the exception and unsupported-command paths put back the device context that
 * was current on entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.UI.Core.Common.Log;
using Elravo.UI.Core.Common.UI.Messenger;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ReactiveMediatorForViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Bridge;
using Elravo.UI.Core.ValueObjects;
using Debug = System.Diagnostics.Debug;
using DeviceInfo = Elravo.Common.Descriptor.Device.DeviceInfoCapability;

namespace Elravo.UI.Core.ViewModels
{
	public partial class TopViewModel : DeviceStatusPollingViewModelBase,
		IPrintSourceDialogListener,
		IMessageDialogListener,
		ISelectDeviceDialogListener,
		ISelectWorkflowTemplateDialogListener,
		IWorkflowGuidanceDialogListener
	{
		#region DeviceSelected

		/// <summary>
		/// Returns true only when the device became current and the follow-up steps ran. It returns
		/// false on a missing USB driver, a capability error, a bridge needing a PC restart, a
		/// pending restart flag, an unsupported command or any exception. addDevice and
		/// autoDeviceSelected choose which post-selection dialogs and offering flows run. service
		/// supplies the StringContext for the driver-required text and is passed to the
		/// search-selection notification.
		/// </summary>
		public async Task<bool> DeviceSelectedCore(DeviceInfoCapability deviceInfo, string deviceImagePath,
			DeviceContext originalDeviceContext, MessageBoxEventArgs service, bool addDevice, bool autoDeviceSelected)
		{
			var usbDriverCheckService = RDI.Resolve<IUsbDriverCheckService>();
			// USB devices outside the Intranet category need a local driver, and this check runs
			// before any device communication. A missing driver ends the call with an error dialog
			// and false, and the current device is left untouched.
			if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Usb
				&& deviceInfo.Category != DeviceInfo.Types.DeviceCategory.Intranet)
			{
				var isDriverInstalled = usbDriverCheckService.CheckUsbDriver(deviceInfo?.ModelName);
				LogOutput.LogWriteAsync(LogOutput.Event.Ui, $"isDriverInstalled : {isDriverInstalled}", 1,
					null, LogOutput.oc(deviceInfo?.ModelName, isDriverInstalled));
				if(!isDriverInstalled)
				{
					// DO NOT call throwing function here!
					new ErrorDialogManager().ShowError(new ErrorInfo(this.displayStringService.GetString(@"DEV_SETUP_DRIVER_MESSAGE"), this.displayStringService.GetString(@"DEV_SETUP_DEVICE_CONFIRMATION_TITLE")), null);

					LogOutput.LogWriteAsync(LogOutput.Event.Unknown, @"USB Driver is not installed", 8, null, LogOutput.oc(deviceInfo?.ModelName));

					return false;
				}
			}

			// Fix ipaddress if need in case of NIC 2 customer
	        if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
	        {
	            // If the resolved service is null, the fallback tuple is (true, current address),
	            // so the device info stays unchanged.
	            var (hasValidAddress, fixedIpAddress) = Mvx.Resolve<ICheckDeviceInfoService>()
		            ?.HasValidIPAddress(deviceInfo)
		            ?? (true, deviceInfo.ConnectionInfo.IpAddress);
	            if (!hasValidAddress)
	            {
	                // Protocol buffer messages are immutable, so the corrected address is applied
	                // by rebuilding both the ConnectionInfo and the outer message.
	                deviceInfo = deviceInfo.ToBuilder().SetConnectionInfo(
	                    deviceInfo.ConnectionInfo.ToBuilder().SetIpAddress(fixedIpAddress).Build()).Build();
	            }
	        }

			// Captured before anything changes, so the exception path and the unsupported-command
			// path can restore the device that was current on entry.
			var installedDeviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
			var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
			var deviceSearcher = new DeviceSearcher();
			try
			{
				deviceInfo = await indicator.RunAsync(displayStringService.GetString(@"DEV_SETUP_DEVICE_MESSAGE"),
					async () =>
					{
						// The capability query runs on a thread-pool thread while the indicator
						// shows. The searcher is disposed here only when a native indicator
						// service exists; otherwise it stays open for the GetResource call below.
						var info =
							await Task.Run(() => deviceSearcher.GetDeviceCapability(deviceInfo, getServiceInformation: true));

						if (indicator.NativeIndicatorService != null)
						{
							deviceSearcher.Dispose();
						}

						return info;
					});

				// Success is judged from the searcher's last error rather than from the returned
				// info. Any minor code other than 0xFFFF ends selection with the generic
				// capability error.
				if (ElravoCoreErrorCodeExt.GetMinorCode(deviceSearcher.GetLastErrorInfo().ElravoCoreErrorCode) !=
					0xFFFF)
				{
					// DO NOT call throwing function here!
					new ErrorDialogManager().ShowError(new ErrorInfo(displayStringService.GetString(@"APP_CAPABILITY_GENERIC_ERROR_MESSAGE"), displayStringService.GetString(@"APP_CAPABILITY_GENERIC_ERROR_TITLE")), null);

					return false;
				}

				var modelName = deviceInfo?.ModelName;
				var monitoringSupported = Mvx.Resolve<IDeviceTableService>().SupportsMonitoring(modelName);

				// Registry data is copied only for models the device table marks as monitorable. A
				// failed copy is only logged, and selection continues.
				if (monitoringSupported)
				{
					var copyResult = StatusMonitorImport.CopyDeviceInfoRegistry(modelName);
					if (!copyResult)
						LogOutput.GetInstance().WriteAsync(LogOutput.Event.Unknown, $"Failed to CopyDeviceInfoRegistry(), modelName : {modelName}", 1);
				}

				var fixedDeviceInfo = deviceInfo;

				// The bridge check applies only to USB devices that list the Bridge function.
				// NeedsInstallBridge shows the install dialog on the main thread and lets
				// selection continue. NeedsRestartPC, and any value not listed, slides up the
				// restart page and aborts.
				if (fixedDeviceInfo.ConnectionInfo.Interface == ConnectionType.Usb
					&& fixedDeviceInfo.SupportedFunctionsList.Contains(DeviceInfo.Types.SupportFunction.Bridge))
				{
					var installBridgeDialogService = Mvx.Resolve<IInstallBridgeDialogService>();

					switch (BridgeService.CheckConnection())
					{
						case BridgeError.None:
							break;
						case BridgeError.NeedsInstallBridge:
							this.InvokeOnMainThread(() => installBridgeDialogService.Show(this));
							break;
						case BridgeError.NeedsRestartPC:
						default:
							this.InvokeOnMainThread(() => NavigationService.Instance.SlideUp(PageNameConstants.NeedsBridgeRestartPC));
							return false;
					}
				}

				// Both NavigationDataStore flags are consumed once: each is reset to false as soon
				// as it is found true. A pending restart aborts selection.
				if (NavigationDataStore.GetInstance().NeedsRestartPCForBridge)
				{
					NavigationDataStore.GetInstance().NeedsRestartPCForBridge = false;
					return false;
				}
				// When bridge installation was skipped, Waveform, EditSettingWirelessLan and Wps
				// are removed from the function list sent in the resource request. The list is
				// copied first because the builder's list is cleared and then refilled from the
				// copy. For example, [Print, Scan, Wps] becomes [Print, Scan].
				if (NavigationDataStore.GetInstance().SkipInstallationBridge)
				{
					NavigationDataStore.GetInstance().SkipInstallationBridge = false;
					var builder = fixedDeviceInfo.ToBuilder();
					var functionList = new List<DeviceInfo.Types.SupportFunction>(builder.SupportedFunctionsList);
					if (builder.SupportedFunctionsList.Contains(DeviceInfo.Types.SupportFunction.Waveform))
					{
						functionList.Remove(DeviceInfo.Types.SupportFunction.Waveform);
					}
					if (builder.SupportedFunctionsList.Contains(DeviceInfo.Types.SupportFunction.EditSettingWirelessLan))
					{
						functionList.Remove(DeviceInfo.Types.SupportFunction.EditSettingWirelessLan);
					}
					if (builder.SupportedFunctionsList.Contains(DeviceInfo.Types.SupportFunction.Wps))
					{
						functionList.Remove(DeviceInfo.Types.SupportFunction.Wps);
					}
					builder.ClearSupportedFunctions();
					builder.AddRangeSupportedFunctions(functionList);
					fixedDeviceInfo = builder.Build();
				}

				LogOutput.LogWriteAsync(LogOutput.Event.Ui, "In DeviceSelected start capability update task",
					1, null, LogOutput.oc(deviceInfo?.ModelName));

				var serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
				// The second indicator run fetches resources and returns a tuple: the offline
				// state, whether an unsupported command was hit, and the resulting context.
				// Service information is requested only when the searcher is not already offline.
				var tuple = await indicator.RunAsync(displayStringService.GetString(@"DEV_SETUP_DEVICE_MESSAGE"),
					async () => await Task.Run(() => // Extended deviceSearcher inside
					{
						var searchResult = deviceSearcher.GetResource(
							fixedDeviceInfo,
							getServiceInfo: !deviceSearcher.IsOffline, // False or Error is already recorded.
                            needLocale: false); // For NIC-2, serial numbers cannot be stored via X-info command.
                        var info = searchResult.DeviceInfo;
						var isOffline = deviceSearcher.IsOffline; // Just in case, get before call Dispose
						deviceSearcher.Dispose();

						// fixedDeviceInfo is replaced by the info the device reports, so the
						// function stripping above shapes only the GetResource request.
						fixedDeviceInfo = info;
						var disableSetting = deviceSearcher.GetLastErrorInfo().IsUnsupportedCommandError();
						var deviceIcon = searchResult.DeviceIconImage;
						if (fixedDeviceInfo.ConnectionInfo.Interface == ConnectionType.Usb &&
							fixedDeviceInfo.SupportedFunctionsList.Contains(DeviceInfo.Types.SupportFunction.Bridge))
						{
							// For USB bridge devices, a separate context is registered with
							// DeviceManager at once. Its nickname is reformatted, and
							// ShouldCloseBridge comes from the device table unless the model name
							// contains "Series". This context is built before any alias rename
							// below.
							var displayContext = new DeviceContext(fixedDeviceInfo, isOffline, disableSetting, deviceIcon);

							DisplayText.ConnectionListNicknameText?.ReformatNickname(displayContext.DeviceInfoCapability);
							displayContext.DeviceNicknameText = DisplayText.ConnectionListNicknameText;

							var deviceTableRecord = Mvx.Resolve<IDeviceTableService>().GetDeviceTableRecord(fixedDeviceInfo.ModelName);
							displayContext.ShouldCloseBridge = (deviceTableRecord?.ShouldCloseBridge ?? false) && !fixedDeviceInfo.ModelName.Contains(@"Series");
							ApplicationService.Instance.DeviceManager.AddDeviceContext(displayContext);
						}

						// An unsupported-command error returns an empty context with
						// unsupportMinorCode set. The caller then shows the capability error and
						// restores the previous device.
						if (disableSetting)
						{
							return (isOffline: false, unsupportMinorCode: true, displayContext: new DeviceContext());
						}

						var (conf, offering) = Mvx.Resolve<IDeviceTableService>().HasDeveloperMapping(fixedDeviceInfo.ModelName);
						// A non-empty alias from the developer mapping overwrites both the
						// manufacturer and the model name before the returned context is built.
						var hasAlias = (conf?.ModelName_alias?.Length ?? 0) > 0;
						if (hasAlias)
						{
							fixedDeviceInfo = fixedDeviceInfo.ToBuilder()
								.SetManufacturerName(Constants.HpString)
								.SetModelName(conf.ModelName_alias)
								.Build();
						}
						var context = new DeviceContext(fixedDeviceInfo, isOffline, disableSetting, deviceIcon);

						return (isOffline: isOffline, unsupportMinorCode: false, displayContext: context);
					}));
				if (tuple.unsupportMinorCode)
				{
					indicator.Dismiss();
					// DO NOT call throwing function here!
					new ErrorDialogManager().ShowError(new ErrorInfo(displayStringService.GetString(@"APP_CAPABILITY_GENERIC_ERROR_MESSAGE"), displayStringService.GetString(@"APP_CAPABILITY_GENERIC_ERROR_TITLE")), null);

					await RestorePreviousDeviceContextIfChanged(installedDeviceContext);

					return false;
				}

				var currentDevice = tuple.displayContext;

				// The status display is updated on the main thread before the device becomes
				// current in DeviceManager further down.
				this.InvokeOnMainThread(() => this.DeviceStatusDisplayObject.Value = new TopStatusViewModel.DeviceStatusDisplayObject(currentDevice));

				if (tuple.isOffline)
				{
					this.InvokeOnMainThread(() => this.NotifyDeviceIsOffline());
				}

				// Delete canceled print jobs
				await Task.Run(() => ApplicationService.Instance.DeleteDocumentPreviewCache());

				if (addDevice || autoDeviceSelected)
				{
					// For added or auto-selected devices, a device that can print but not scan and
					// has no PrintCapability gets the driver-required dialog. Every other device
					// gets the search-selection notification.
					if (!HasScanFunction(currentDevice) && HasPrintFunction(currentDevice) && currentDevice.PrintCapability == null)
					{
						this._printerDriverRequiredDialogService = _printerDriverRequiredDialogService ?? Mvx.Resolve<IPrinterDriverRequiredDialogService>();
						this.InvokeOnMainThread(() =>
							this._printerDriverRequiredDialogService.Show(
								this.displayStringService.GetFormatString(@"ID_WIRELESS_PER_AMBASS_POPUP_TEXT",
									service.StringContext),
								this.displayStringService.GetString(@"ID_WIRELESS_PER_AMBASS_POPUP_MESSAGE"),
								this.displayStringService.GetString(@"APP_CONNECT_TO_NETWORK_DOWNLOAD_FROM_WEB"),
								this,
								MessageDialogState.ShowPrinterDriverRequiredPopup));
					}
					else
					{
						this.InvokeOnMainThread(() => this.NotifyDeviceIsSelectedBySearch(service, deviceImagePath));
					}
				}

				LogOutput.LogWriteAsync(LogOutput.Event.Ui,
					"In DeviceSelected ShowThankyouOfferingBOCPagesIfNeeded",
					1, null, LogOutput.oc(deviceInfo?.ModelName));

				// IsJustImported is read here, before the thank-you pages and SetConnected run. It
				// is combined with addDevice later to gate the offering flows.
				var justImported = currentDevice.IsJustImported;

				if (!autoDeviceSelected)
				{
					await this.ShowThankyouOfferingBOCPagesIfNeeded(currentDevice, addDevice);
				}

				// License records are sent only for a serial number never connected before. Both
				// document IDs fall back to built-in format strings when the display string is
				// null. Both sends are gated on the EULA ID alone.
				if (currentDevice.IsSerialNumberNeverConnectedBefore)
				{
					var eulaServiceId = this.displayStringService.GetString("APP_EULA_DOCUMENT_ID_FORMAT") ?? "EulaPsWiniPS_1_0_0_{0}(0)";
					var ppServiceId = (this.displayStringService.GetString("APP_PP_DOCUMENT_ID_FORMAT") ?? "EulaPsWiniPSAppLog_1_0_0_{0}(0)");

					if (!string.IsNullOrEmpty(eulaServiceId))
					{
						var licenseManagementSystemAccessService = Mvx.Resolve<ILicenseManagementSystemAccessService>();
						await licenseManagementSystemAccessService.SendAsync(
							currentDevice.DeviceInfoCapability.SerialNumber,
							string.Empty,
							eulaServiceId,
							LMSResult.OK,
							DateTime.UtcNow,
							currentDevice.DeviceInfoCapability.ModelName,
							"PS_WIN_iPrintAndScan").ConfigureAwait(false);

						await licenseManagementSystemAccessService.SendAsync(
							currentDevice.DeviceInfoCapability.SerialNumber,
							string.Empty,
							ppServiceId,
							LMSResult.OK,
							DateTime.UtcNow,
							currentDevice.DeviceInfoCapability.ModelName,
							"PS_WIN_iPrintAndScan").ConfigureAwait(false);
					}
				}

				// The context is marked connected, then made current. SetCurrentDeviceContext is
				// awaited so the offering checks below see the new device.
				currentDevice.SetConnected();

				await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(currentDevice);

				LogOutput.LogWriteAsync(LogOutput.Event.Ui, "In DeviceSelected SetCurrentDeviceContext", 1,
					null, LogOutput.oc(deviceInfo?.ModelName));

				// Offering flows run only for newly added or just-imported devices, and only when
				// CheckOffering(false) is true. The indicator is dismissed first so it does not
				// stay over the setup pages.
				if ((addDevice || justImported) && await Task.Run(() =>
					{
						return serviceVisibilityChecker.CheckOffering(false);
					}))
				{
					LogOutput.LogWriteAsync(LogOutput.Event.Ui, "In DeviceSelected Show WebView", 1,
						null, LogOutput.oc(deviceInfo?.ModelName));
					indicator.Dismiss();
					var changeDefaultService = Mvx.Resolve<IChangeDefaultService>();
					var localizeService = Mvx.Resolve<ILocalizeService>();
					var serviceInformation = currentDevice.ServiceInformation;
					var hasSubs = serviceInformation?.HasSubscriptionServiceCapability ?? false;
					if (serviceVisibilityChecker.CheckBPlusCountry(false))
					{
						var userAuthenticationService = UserAuthenticationService.Instance;
						if (userAuthenticationService.IsServiceVisivle)
						{
							var hiddenFunctionList = changeDefaultService.GetHiddenFunctionList();
							var hasBPlus = serviceInformation?.HasBplusServiceCapability ?? false;
							var result = true;
							// In US or CA, the BPlus setup runs first, and subscription setup runs
							// only if it returned true. For example, if hasBPlus is true and
							// RunBplusSetupService returns false, subscription setup is skipped.
							// In the European area, a device offering both services gets the
							// single one-benefit flow instead of two flows. Everywhere else only
							// subscription setup can run.
							if (localizeService.GetCurrentRegion() == "US" || localizeService.GetCurrentRegion() == "CA")
							{
								if (hasBPlus && !hiddenFunctionList.Contains(Function.BPlus))
								{
									result = this.RunBplusSetupService(currentDevice, true);
								}
								if (result && hasSubs && !hiddenFunctionList.Contains(Function.SubscriptionService))
								{
									this.RunSubscriptionSetupService(currentDevice, true);
								}
							}
							else if (localizeService.IsEuropeanArea())
							{
								if (hasBPlus && !hiddenFunctionList.Contains(Function.BPlus))
								{
									if (hasSubs && !hiddenFunctionList.Contains(Function.SubscriptionService))
									{
										this.RunOneBenefitSetupService(currentDevice, true);
									}
									else
									{
										this.RunBplusSetupService(currentDevice, true);
									}
								}
								else if (hasSubs && !hiddenFunctionList.Contains(Function.SubscriptionService))
								{
									this.RunSubscriptionSetupService(currentDevice, true);
								}
							}
							else
							{
								if (hasSubs && !changeDefaultService.GetHiddenFunctionList().Contains(Function.SubscriptionService))
								{
									this.RunSubscriptionSetupService(currentDevice, true);
								}
							}
						}

						// Within the BPlus-country branch, the agreement state is recorded against
						// IsEnrollBPlus whether or not the service is visible.
						var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

						this.offeringCapability.UpdateWasAgreeOfferingsBeforeUpdate(applicationSettingService,
							UserAuthenticationService.Instance.IsEnrollBPlus);
					}
					else
					{
						if (hasSubs && !changeDefaultService.GetHiddenFunctionList().Contains(Function.SubscriptionService))
						{
							this.RunSubscriptionSetupService(currentDevice, true);
						}
					}
					// Workflow import happens only inside the offering branch, after any setup
					// flow has been started.
					await ImportWorkflowIfNeededAsync();
				}
				var featureCustomizeSettingService = RDI.Resolve<IFeatureCustomizeSettingService>();
				var featureCustomizeDataStore = Mvx.Resolve<IDataStoreService>();
				// Feature settings are read on a thread-pool thread. The firmware-update notice
				// targets the device held by
				// TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice rather than the local
				// context.
				var featureCustomizeSetting =
					await Task.Run(() =>
					{
						return featureCustomizeSettingService.GetSetting();
					});
				if (!featureCustomizeSetting.DisableFirmwareUpdateSetting)
				{
					var fwService = Mvx.Resolve<IFirmwareUpdateDialogService>();
					this.InvokeOnMainThread(() => fwService.NotifyIfNeed(TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice));
				}

				return true;
			}
			catch (Exception ex)
			{
				// Any exception is logged at level 8 with the model name, and the device that was
				// current on entry is restored.
				LogOutput.LogWriteAsync(LogOutput.Event.Ui,
					@"In DeviceSelected Exception " + ex.Message,
					8,
					null,
					LogOutput.oc(ex, deviceInfo?.ModelName));

				await RestorePreviousDeviceContextIfChanged(installedDeviceContext);

				return false;
			}
			finally
			{
				LogOutput.LogWriteAsync(LogOutput.Event.Ui, @"In DeviceSelected before end of DeviceSelected",
					1, null, LogOutput.oc(deviceInfo?.ModelName));
				// Placed in finally so the indicator closes on every path, including early returns
				// where it may already have been dismissed.
				indicator.Dismiss();
			}
		}
		#endregion
	}
}
