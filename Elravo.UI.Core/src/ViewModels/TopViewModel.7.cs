/*
 * Handles what happens after the user picks a device on the top screen. DeviceSelected enforces
 * the watched-device limit, updates the stored device context and decides whether the selection
 * failed. DeviceSelectedCore then refreshes the UI and restarts status monitoring for the new
 * device. The DeviceSelectionInterrupted overloads each show a single follow-up dialog.
 * DeviceSelectedCommandCore runs the offering and log-setting steps and may report license
 * consent. The shared state is ApplicationService.Instance.CurrentDevice, which DeviceSelected
 * sets and the license send later reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Interface;
using Elravo.Common.Error;
using Elravo.Common.Extension;
using Elravo.Common.Log;
using Elravo.Common.Lookup;
using Elravo.Functions;
using Elravo.Libraries.Common.Network.Discovery;
using Elravo.Libraries.Common.Network.Discovery.Option;
using Elravo.Libraries.Common.Network.Utility;
using Elravo.Ping;
using Elravo.ProtocolBuffers;
using Elravo.UI.Core.Components.SystemStatusImage;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Models;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Bridge;
using Elravo.UI.Core.Services.Dialogs;
using Elravo.UI.Core.Services.Native.RecordCamera;
using Elravo.UI.Core.ViewModels.Dialog;
using Elravo.UI.Core.ViewModels.Settings.ProtocolBuffers;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel : DeviceStatusPollingViewModelBase, IPrintSourceDialogListener, IMessageDialogListener, ISelectDeviceDialogListener, ISelectWorkflowTemplateDialogListener, IWorkflowGuidanceDialogListener
    {
        /// <summary>
        /// Returns deviceSelected true only when another watched device had to be released, and
        /// failedToSearch true when the context update produced a critical error; currentDevice
        /// stays null in that case.
        /// </summary>
        private async Task<(bool deviceSelected, bool failedToSearch, DeviceContext currentDevice)> DeviceSelected(DeviceInfoCapability fixedDeviceInfo)
        {
            bool deviceSelected = false;
            ApplicationService.DeviceMgr deviceMgr = ApplicationService.Instance.DeviceManager;
            IEnumerable<DeviceContext> watchingDevices = deviceMgr.DeviceHistoryList.Where(d => d.IsWatching);
            // The limit applies only to a device that is not already watched. For example, with
            // MaxOfWatchingDevices 3 and three watched devices, adding a fourth releases one,
            // while reselecting one of the three releases none.
            if (watchingDevices.Count() >= MaxOfWatchingDevices && !watchingDevices.Any(d => d.DeviceInfoCapability.UniqueId == fixedDeviceInfo.UniqueId))
            {
                // The descending order on SelectedDate makes FirstOrDefault pick the most recently
                // selected watched device, and that device is saved as no longer watched.
                DeviceContext deviceContextToRelease = watchingDevices.OrderByDescending(d => d.SelectedDate).FirstOrDefault();
                deviceContextToRelease.IsWatching = false;
                await deviceMgr.SaveDeviceContextAsync(deviceContextToRelease);
                deviceSelected = true;
            }

            var result = await TopViewModel.UpdateDeviceContext(fixedDeviceInfo, this.deviceImagePath, this.originalDeviceContext);
            // Since && binds tighter than ||, each line is its own case. A Scan or Copy error is
            // critical unless its minor code is TargetNotFound. A None error is critical unless it
            // is TargetNotFound or ConditionNotMatched. Errors for any other function never count,
            // so (Copy, TargetNotFound) is ignored, while (None, any other code) is critical.
            var criticalErrors = result?.Where(tuple => tuple.Item1 == Function.Scan && tuple.Item2.ElravoCoreErrorCode.GetMinorCode() != MinorCode.TargetNotFound ||
                                                        tuple.Item1 == Function.Copy && tuple.Item2.ElravoCoreErrorCode.GetMinorCode() != MinorCode.TargetNotFound ||
                                                        tuple.Item1 == Function.None && tuple.Item2.ElravoCoreErrorCode.GetMinorCode() != MinorCode.TargetNotFound && tuple.Item2.ElravoCoreErrorCode.GetMinorCode() != MinorCode.ConditionNotMatched);
            // A null result from the update means no critical error.
            var hasCriticalError = criticalErrors?.Any() ?? false;

            DeviceContext currentDevice = null;
            if (!hasCriticalError)
            {
                // Copies the manager's current device into the application-wide CurrentDevice,
                // whose serial number and model are read later when the license result is sent.
                ApplicationService.Instance.CurrentDevice = ApplicationService.Instance.DeviceManager.CurrentDevice.DeviceInfoCapability;
                currentDevice = ApplicationService.Instance.DeviceManager.CurrentDevice;
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "In DeviceSelected bplus task check start", 1u, null, LogOutput.oc(new object[] { deviceInfo?.ModelName, currentDevice }));
                if (this.serviceVisibilityChecker.CheckBPlusCountry(false))
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Debug, "In DeviceSelected bplus check will be called", 1u, null, LogOutput.oc(new object[] { deviceInfo?.ModelName, currentDevice }));
                    // ConfigureAwait(false) lets the rest of this method, including the return,
                    // continue off the captured context.
                    await this.serviceVisibilityChecker.CheckUserAuthenticationServiceAsync(currentDevice).ConfigureAwait(false);
                    LogOutput.LogWriteAsync(LogOutput.Event.Debug, "In DeviceSelected bplus check is called", 1u, null, LogOutput.oc(new object[] { deviceInfo?.ModelName, currentDevice }));
                }

                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "In DeviceSelected bplus task check end", 1u, null, LogOutput.oc(new object[] { deviceInfo?.ModelName, currentDevice }));
            }

            return (deviceSelected: deviceSelected, failedToSearch: hasCriticalError, currentDevice: currentDevice);
        }

        /// <summary>
        /// Any exception from the UI steps is swallowed, so the later steps in the try block, such
        /// as the relay notification, are skipped once one step throws. The finally block still
        /// dismisses the indicator, so it cannot stay on screen.
        /// </summary>
        private void DeviceSelectedCore(DeviceInfoCapability fixedDeviceInfo, IPrinterDriverRequiredDialogViewModel dialog, DeviceContext currentDevice)
        {
            try
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "In DeviceSelected tyr to update some info in UI Thread", 1u, null, LogOutput.oc(new object[] { deviceInfo?.ModelName, currentDevice }));
                this.indicator?.Dismiss();
                settingStoreService.SaveCurrentDeviceIcon(deviceImagePath);
                // The display object receives the new device info before its status is reset and
                // monitoring restarts, so polling uses the selected device.
                this.DeviceStatusDisplayObject.UpdateDeviceInfo(fixedDeviceInfo);
                this.DeviceStatusDisplayObject.InitDeviceStatus();
                this.StartMonitoringDeviceStatus();
                this.HomeButtonCollection = CreateHomeButtonCollection();
                this.updateBasketInIconAfterAddDevice = true;
                // Tells bindings to re-read these properties now that the device has changed.
                this.RaisePropertyChanged(() => this.IsScanKeySettingButtonVisible);
                this.RaisePropertyChanged(() => this.WorkflowCreationAvailability);
                this.RaisePropertyChanged(() => this.ShouldConfirmPassword);

                this.indicator?.Dismiss();
                if (this.service != null)
                {
                    this.service.Dismiss();
                }

                // Informs the relay service of the added device by its unique id, and only after
                // the UI refresh above has completed without an exception.
                Mvx.Resolve<IOperationRelayService>().OnDeviceAdded(fixedDeviceInfo.UniqueId);
            }
            catch
            {
            }

            finally
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "In DeviceSelected call indicator.Dismiss in finally", 1u, null, LogOutput.oc(new object[] { deviceInfo?.ModelName }));
                this.indicator?.Dismiss();
            }
        }

        /// <summary>
        /// Several DeviceSelectionInterrupted overloads exist, and the compiler picks one by
        /// argument types. This one shows the printer-driver-required dialog for the current device
        /// under the device-selection title.
        /// </summary>
        private void DeviceSelectionInterrupted(IPrinterDriverRequiredDialogViewModel dialogViewModel, DeviceContext currentDevice)
        {
            this._printerDriverRequiredDialogService.Show(currentDevice.DeviceInfoCapability, TopViewModel.cDeviceSelectionTitleID);
        }

        private void DeviceSelectionInterrupted(DeviceContext currentDevice, IInstallBridgeDialogService installBridgeDialogService)
        {
            this.selectDeviceInformationDialogService.Show(this.fixedDeviceInfo);
            // The setup log is cleared before new values are set, so nothing from an earlier setup
            // leaks into this upload.
            SetupLogInformation.Instance.Clear();
            // A Usb_PC_Scan connection is logged as USB_PC_SCAN, and every other interface is
            // logged as IPv4.
            SetupLogInformation.Instance.DeviceInterface = deviceInfo.ConnectionInfo.Interface == ConnectionType.Usb_PC_Scan ? SetupMethod.USB_PC_SCAN : SetupMethod.IPv4;
            SetupLogInformation.Instance.Connection = ConnectionResult.Success;
            SetupLogInformation.Instance.UploadDeviceLogIfNeeded(deviceInfo);
        }

        private void DeviceSelectionInterrupted(DeviceContext currentDevice, IInstallBridgeDialogService installBridgeDialogService, IFirmwareUpdateDialogService fwService)
        {
            installBridgeDialogService.Show(this.fixedDeviceInfo);
        }

        private void DeviceSelectionInterrupted(IFirmwareUpdateDialogService fwService)
        {
            // Uses the device held by the top status view model, not the currentDevice parameter.
            fwService.NotifyIfNeed(TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice);
        }

        private bool CheckServiceAvailabilityByCountryAndOs()
        {
            // The result depends only on whether the WebView2 runtime is installed.
            return serviceVisibilityChecker.IsWebView2RutimeInstalled();
        }

        private void RestorePreviousDeviceContextIfChanged()
        {
            // With no previous context there is nothing to restore, and monitoring is left as it
            // is.
            if (this.previousDeviceContext == null)
            {
                return;
            }

            try
            {
                this.DeviceStatusDisplayObject.UpdateDeviceInfo(this.previousDeviceContext.DeviceInfoCapability);
                this.StartMonitoringDeviceStatus();
            }
            catch (Exception ex)
            {
                // A restore failure is only logged, so the caller carries on with whatever device
                // the display object holds.
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, $"Failed to restore device monitoring: {ex}", 8u, null, null);
            }
        }

        private void ViewLoadedCommandCore(ICircleIndicatorDialogService indicator)
        {
            indicator.Dismiss();
        }

        private Task<(DeviceInfoCapability, string)> SearchDeviceAsync((bool, string) ip)
        {
            // Only the address part of the tuple is used. The blocking SearchDevice call runs on
            // the thread pool, so the caller is not held up during discovery.
            return Task.Run(() => SearchDevice(CreateDiscoverCondition(true, ip.Item2, null), null));
        }

        /// <summary>
        /// Being async void, this method cannot be awaited, and its exceptions do not reach the
        /// caller.
        /// </summary>
        private async void DeviceSelectedCommandCore(IFeatureCustomizeSettingService featureCustomizeSettingService, IDataStoreService featureCustomizeDataStore, bool requireOffering, bool requireBOCSetting)
        {
            FeatureCustomizeSetting featureCustomizeSetting = featureCustomizeSettingService.LoadSetting(featureCustomizeDataStore);
            if (!featureCustomizeSetting.DisableOfferSetting && requireOffering)
            {
                // The offering steps run only for a newly added or just-imported device.
                if (addDevice || deviceContext.IsJustImported)
                {
                    // In countries where the check passes, the offering notification is switched
                    // on directly, but only where auto-agreement applies. In all other countries
                    // the prepare dialog is shown instead.
                    if (Mvx.Resolve<IServiceVisibilityChecker>().CheckBPlusCountry(false))
                    {
                        if (Mvx.Resolve<IOfferingCapability>().IsAutoOfferingAgreeCountry())
                        {
                            ApplicationSettingService settingService = new ApplicationSettingService(this.settingStoreToXMLService);
                            Mvx.Resolve<IOfferingCapability>().SetOfferingNotificationSetting(settingService, true, true, string.Empty, false);
                        }
                    }
                    else
                    {
                        this.offeringPrepareDialogService.ShowDialog(true);
                    }
                    // Clearing the flag in both branches keeps an imported device from triggering
                    // the offering again.
                    deviceContext.IsJustImported = false;
                }
            }

            // The dialog is skipped only when both referral settings are true or when no log
            // setting is required.
            if ((featureCustomizeSetting.DisableServiceReferrals != true || featureCustomizeSetting.DisableBplusReferrals != true) && requireBOCSetting)
            {
                Mvx.Resolve<IBOCLogSettingInformationDialogService>().Show(PrivacyPolicyURLService.Url, deviceContext.DeviceInfoCapability);

                // プロダクトライセンス契約成立通知
                var lmsCode = this.displayStringService.GetString("APP_PP_DOCUMENT_ID_FORMAT") ?? "EulaPsWiniPSFirmLog_1_0_0_{0}(0)";
                // Because of the fallback literal, this check fails only when the lookup returns
                // an empty string.
                if (!string.IsNullOrEmpty(lmsCode))
                {
                    // Sends Concluded if the user agreed to the improvement program and
                    // NotConcluded otherwise. It includes the current device's serial number and
                    // model name and a UTC timestamp.
                    await Mvx.Resolve<ILicenseManagementSystemAccessService>().SendAsync(
                            ApplicationService.Instance.CurrentDevice.SerialNumber,
                            string.Empty,
                            lmsCode,
                            ApplicationService.Instance.UserAgreedToApplicationImprovementProgram
                                ? LMSResult.Concluded : LMSResult.NotConcluded,
                            DateTime.UtcNow,
                            ApplicationService.Instance.CurrentDevice.ModelName,
                            "PS_WIN_iPrintAndScan",
                            false)
                        .ConfigureAwait(continueOnCapturedContext: false);
                }
            }
        }
    }
}
