/*
 * Refreshes and activates a device context for the top screen. UpdateDeviceContext rebuilds the
 * device info with firmware and localization data, reads subscription status to decide whether the
 * buy-supplies button shows, and updates the context's functions. Unless scan is usable, it also
 * registers the context for status watching and stores it as current. UpdateDeviceInfoCapability
 * applies new capability data to the restored current device, CheckUserAthenticationService sets
 * the shared login and service-visibility flags, and WaitInitializationTask shows a progress
 * indicator until the pending device update finishes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.Libraries.Common.Umbrella;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel : DeviceStatusPollingViewModelBase,
        IPrintSourceDialogListener,
        IMessageDialogListener,
        ISelectDeviceDialogListener,
        ISelectWorkflowTemplateDialogListener,
        IWorkflowGuidanceDialogListener
    {
        private static async Task<List<Tuple<Function, ElravoErrorInfo>>> UpdateDeviceContext(DeviceInfoCapability deviceInfo, DeviceContext orgDeviceContext, string fileIconPath)
        {
            var deviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(deviceInfo, orgDeviceContext);

            // Check firmware
            var resultCheckFirmware = await RDI.Resolve<ILoadFirmware>().DoCheckFirmwareUpdate(deviceInfo);

            if (resultCheckFirmware == ElravoCoreErrorCode.RODEMCORE_ERROR_FIRMWARE_CAN_BE_UPDATE)
            {
                // The builder copies the existing info, so every later step sees the new-firmware
                // flag.
                deviceInfo = DeviceInfoCapability.CreateBuilder(deviceInfo).SetIsNewFirmware(true).Build();
            }

            // Because && binds tighter than ||, this matches a USB_DIRECT device that supports
            // GET_LOCALIZATION_COUNTRY, or any Network device whatever its function list.
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB_DIRECT
                && deviceInfo.SupportedFunctionsList.Contains(
                    DeviceInfoCapability.Types.SupportFunction.GET_LOCALIZATION_COUNTRY)
                || deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                // The provider is created with an 18000 ms (18 second) timeout, and its Item2 is
                // used for the query.
                var deviceStatusProvider =
                    DeviceStatusProvider2.Create(deviceInfo, CultureInfo.CurrentCulture,
                        TimeSpan.FromMilliseconds(18000), false).Result;
                var deviceService = await deviceStatusProvider.Item2.GetLocalizationCountry();
                // When the query yields no result or no country, the country falls back to "US".
                deviceInfo = DeviceInfoCapability.CreateBuilder(deviceInfo).SetLocalizationCountry(deviceService?.LocalizationCountry ?? "US").Build();
            }

            // Get "IsInSubscriptionMode"
            var deviceStatusProvider2 = DeviceStatusProvider2.Create(deviceInfo, CultureInfo.CurrentCulture,
                TimeSpan.FromMilliseconds(18000), false).Result;
            var deviceStatus = await deviceStatusProvider2.Item2.GetDeviceStatus(true);
            var isInSubscriptionMode = deviceStatus?.DeviceStatus?.SubscInformation?.InSubscriptionMode
                                                           ?.Contains("On");

            // Comparing the nullable result with true treats a missing subscription section as not
            // subscribed, so a null anywhere in the chain gives false.
            var inSubscriptionMode = isInSubscriptionMode == true;
            var basketInDialogService = Mvx.Resolve<IBasketInDialogService>();
            var canBasketIn = !RDI.Resolve<IFeatureCustomizeSettingService>().LoadSetting(Mvx.Resolve<IDataStoreService>()).DisableBasketInReferrals && basketInDialogService.IsSupportBasketInOrOnlineShop(deviceInfo);

            // The button shows only when the device is not in subscription mode and basket-in is
            // both enabled in settings and supported by the device.
            ApplicationService.Instance.IsShowBuySuppliesButton = !inSubscriptionMode && canBasketIn;

            var scanFunctionResult =
                await deviceContext.Update(deviceInfo, fileIconPath).ConfigureAwait(false);

            if (scanFunctionResult != null)
            {
                foreach (var item in scanFunctionResult)
                {
                    // In this case the method returns here, before status-monitor registration,
                    // persistence and SetCurrentDeviceContext are reached.
                    if (item.Item1 == Function.Scan && item.Item2.ElravoCoreErrorCode.GetMinorCode() != ElravoCoreErrorCode.ModelName.UNSUPPORTED)
                    {
                        return scanFunctionResult;
                    }
                }
            }

            // This is true only when a print capability exists and the results hold a Print entry
            // whose error is non-null with minor code UNSUPPORTED.
            var availablePrintFunction = deviceContext.PrintCapability != null && scanFunctionResult != null
                && scanFunctionResult.Any(item => item.Item1 == Function.Print && ((item.Item2 != null) && (item.Item2.ElravoCoreErrorCode.GetMinorCode() == ElravoCoreErrorCode.ModelName.UNSUPPORTED)));
            var isWatching = RDI.Resolve<IStatusMonitorImportService>().Register(deviceContext, availablePrintFunction);
            // A failed registration leaves IsWatching as it was rather than clearing it.
            if (isWatching) deviceContext.IsWatching = true;

            LogOutput.LogWriteAsync(
                LogOutput.Event.LOGGING,
                $"[IsWatching] UpdateDeviceContext decided IsWatching={deviceContext.IsWatching} (Register()={isWatching}). modelName={deviceContext.DeviceInfoCapability?.ModelName}, uniqueId={deviceContext.DeviceInfoCapability?.UniqueId}",
                4u,
                null,
                new object[] { deviceInfo?.ModelName, isWatching, deviceContext.IsWatching }).ConfigureAwait(false);

            // The context is persisted before it is made current, so the current device always
            // refers to the stored version.
            await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext);
            await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(deviceContext);

            LogOutput.LogWriteAsync(
                LogOutput.Event.LOGGING,
                $"[IsWatching] UpdateDeviceContext persisted. uniqueId={deviceContext.DeviceInfoCapability?.UniqueId}, IsWatching={deviceContext.IsWatching}",
                4u,
                null).ConfigureAwait(false);

            return scanFunctionResult;
        }

        private async Task UpdateDeviceInfoCapability(DeviceInfoCapability device)
        {
            // All updates are skipped when no current device can be restored.
            if (await this.RestoreDeviceManagerCurrentDeviceIfNeededAsync())
            {
                var deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;

                deviceContext.UpdateDeviceInfoCapability(device);
                deviceContext.UpdateIsHighEndModel();
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext);
                // The device checking task starts only after the updated context has been
                // persisted.
                await LaunchDeviceCheckingTask();
                ApplicationService.Instance.CurrentDevice = deviceContext.DeviceInfoCapability;

                await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(deviceContext);
                this.DeviceStatusDisplayObject.UpdateDeviceInfo(deviceContext.DeviceInfoCapability);
            }
        }

        private static async Task CheckUserAthenticationService()
        {
            UserAuthenticationService userAuthenticationService = UserAuthenticationService.Instance;
            IServiceVisibilityChecker serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();

            var deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            var serviceInfo = deviceContext?.ServiceInformation;

            // Devices with neither subscription nor B-plus capability skip straight to the login
            // check below.
            if (serviceInfo != null && (serviceInfo.HasSubscriptionServiceCapability || serviceInfo.HasBplusServiceCapability))
            {
                if (!Mvx.Resolve<IInternetService>().IsInternetAvailable())
                {
                    // Offline, the service is shown and B-plus enrollment is reset to false
                    // without querying the device.
                    userAuthenticationService.IsServiceVisivle = true;
                    userAuthenticationService.IsEnrollBPlus = false;
                }
                else
                {
                    var getDeviceStatusResult = await Task.Run(async () => await Mvx.Resolve<IElravoDeviceStatusProvider>().GetDeviceStatus(deviceContext, nameof(TopViewModel))).ConfigureAwait(false);

                    // A non-null status code other than "0" runs the full authentication check,
                    // while a missing code or "0" shows the service and checks only B-plus
                    // enrollment.
                    if (getDeviceStatusResult != null && getDeviceStatusResult.DeviceStatus?.StatusCode != null && getDeviceStatusResult.DeviceStatus.StatusCode != "0")
                    {
                        await serviceVisibilityChecker.CheckUserAuthenticationServiceAsync(deviceContext).ConfigureAwait(false);
                    }
                    else
                    {
                        userAuthenticationService.IsServiceVisivle = true;
                        await serviceVisibilityChecker.CheckBplusEnrolledAsync(deviceContext).ConfigureAwait(false);
                    }
                }
            }

            var accountBolToken =
                await serviceVisibilityChecker.GetBolAccountToken();
            // This runs for every device, so IsLoggedIn is true exactly when a non-empty account
            // token is returned.
            userAuthenticationService.IsLoggedIn = !string.IsNullOrEmpty(accountBolToken);
        }

        private async Task WaitInitializationTask()
        {
            // Once the device update task has finished, the method returns at once without showing
            // anything.
            if (!_deviceUpdateTask.IsCompleted)
            {
                var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                // The continuation closes the indicator whether the inner wait succeeds or fails.
                var task = Task.Run(WaitInitializationTaskInner).ContinueWith(_ =>
                    {
                        indicator.Close();
                    });

                // The task is started before Show, so the indicator is closed by the continuation
                // and not by this method.
                indicator.Show(this.displayStringService.GetString("APP_INITIALIZING_MESSAGE"), WindowStartupLocation.CenterOwner);
                await task;
            }
        }
    }
}
