using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MvvmCross.Platform.Exceptions;
using Newtonsoft.Json;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Controls;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Messages;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Functions;
using Elravo.Common.Info;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.ExternalWorkflowFile.Common;
using Elravo.Functions;
using Elravo.Functions.Device;
using Elravo.Functions.Print;
using Elravo.Functions.Scan;
using Elravo.Functions.Copy;
using ELRAVO.Libraries.Common;
using PrintingFunctionRule = Elravo.UI.Core.ValueObjects.PrintingFunctionRule;
using DeviceInfo = Elravo.Functions.Device.DeviceInfo;
using System.Runtime.CompilerServices;
using Elravo.UI.Core.Services.BlePairing;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel
        : DeviceStatusPollingViewModelBase,
          IPrintSourceDialogListener,
          IMessageDialogListener,
          ISelectDeviceDialogListener,
          ISelectWorkflowTemplateDialogListener,
          IWorkflowGuidanceDialogListener
    {
        /// <summary>
        /// Finish the connection of a device: load the feature customize settings, show follow-up pages and dialogs if required, and set the device as current.
        /// </summary>
        private async Task HandleConnectionSuccessfullCorrectly(bool addDevice, DeviceContext deviceContext)
        {
            IDataStoreService featureCustomizeDataStore = Mvx.Resolve<IDataStoreService>();
            var featureCustomizeSettingService = Elravo.Common.DI.RDI.Resolve<IFeatureCustomizeSettingService>();
            // The feature settings are read on a worker thread so the data store access does not
            // block the caller's thread.
            FeatureCustomizeSetting featureCustomizeSetting = await Task.Run(() =>
            {
                return featureCustomizeSettingService.GetFeatureCustomizeData(featureCustomizeDataStore);
            });
            //If deviceContext.DeviceInfoCapability is in the ThankyouPageService Device List, open webbrowser
            var r = await Mvx.Resolve<ICheckRequireBOCandThankyouPageService>().CheckAsync(deviceContext);
            // Item1 decides the thank-you page, Item2 whether the BOC setting dialog is needed.
            bool isThankyouPageService = r.Item1;
            bool requireBOCSetting = r.Item2;
            if (isThankyouPageService)
            {
                var service = new ThankyouPageURLService(Mvx.Resolve<ILocalizeService>());
                var webBrowser = Mvx.Resolve<IWebBrowserService>();
                webBrowser.Open(service.Url);
            }

            var offeringPrepareDialogService = Mvx.Resolve<IOfferingPrepareDialogService>();
            var offeringCapability = Mvx.Resolve<IOfferingCapability>();
            var notificationSetting = new ApplicationSettingService(settingStoreToXMLService).AppSetting.NotificationSetting;
            // The offering dialog is needed only when the user has not yet agreed to receive
            // offerings and the model supports it.
            bool requireOffering = !notificationSetting.IsAgreeReceiveOfferings
                && offeringCapability.IsSupportedModel(deviceContext.DeviceInfoCapability.ModelName);
            if (requireBOCSetting || requireOffering)
            {
                // The dialogs are queued on the main thread without waiting, so the device is
                // marked connected and made current below before they close.
                InvokeOnMainThread(() => ShowConnectedDeviceDialogs(addDevice, deviceContext, featureCustomizeSetting, requireBOCSetting, requireOffering, offeringPrepareDialogService, offeringCapability));
            }

            // Move deviceContext to Connected status.
            deviceContext.SetConnected();
            // Set Connected DeviceContext as current.
            await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(deviceContext);

        }

        /// <summary>
        /// Restore DeviceManager.CurrentDevice to current selected device in history list if needed.
        /// </summary>
        /// <returns>Task that represents the restore process. The result of the task is false only when failed to find current selected device in history list.</returns>
        private async Task<bool> RestoreDeviceManagerCurrentDeviceIfNeededAsync()
        {
            var dm = ApplicationService.Instance.DeviceManager;
            if (dm.CurrentDevice != null)
            {
                return true; // No need to restore.
            }

            // Find the selected device(== ApplicationService.Instance.CurrentDevice) in device list with comparing the UniqueId.
            var selectedDevice = ApplicationService.Instance.CurrentDevice;
            var device = selectedDevice == null ? null : dm.DeviceHistoryList.FirstOrDefault(d => d.DeviceInfoCapability.UniqueId == selectedDevice.UniqueId);
            if (device == null)
            {
                // Covers both a missing selected device and one whose UniqueId is absent from the
                // history list; the logged model name is null in the first case.
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, $"DeviceManager.CurrentDevice is null and the selected device is not found in history", LogOutput.TraceFlagUI,
                            null, selectedDevice?.ModelName);
                return false; // can not find the device
            }
            // The history entry, not a new context, becomes current, so state already held by that
            // context is kept.
            await dm.SetCurrentDeviceContext(device);
            LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, $"DeviceManager.CurrentDevice is restored from history", 1u,
                    null, selectedDevice.ModelName);

            return true;
        }

        /// <summary>
        /// If previousDeviceContext has different UniqueId from current device context, i.e. the device is changed within this page, restore the previous device context.<br/>If not, do nothing.
        /// </summary>
        /// <param name="previousDeviceContext"></param>
        /// <returns>Task that executes restore the context.</returns>
        private async Task RestorePreviousDeviceContextIfChanged(DeviceContext previousDeviceContext)
        {
            // Nothing is restored when the previous context or its DeviceInfoCapability is null.
            if (previousDeviceContext?.DeviceInfoCapability == null)
            {
                // No need to restore the device.
                return;
            }
            // Restore the DeviceManager.CurrentDevice.
            try
            {
                // A failure here is only logged so the ApplicationService.CurrentDevice restore
                // below still runs.
                await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(previousDeviceContext);
            }
            catch (Exception exception)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.DEBUG,
                    $"Failed to restore DeviceManager.CurrentDevice: {exception}", LogOutput.TraceFlagUI);
            }

            // This sample restores ApplicationService.CurrentDevice if the device is changed within this page.
            try
            {
                var previousDeviceUniqueId = previousDeviceContext.DeviceInfoCapability.UniqueId;
                // ApplicationService.CurrentDevice is replaced only when its UniqueId differs, so
                // returning to the same device does not navigate to the status page.
                if (ApplicationService.Instance.CurrentDevice?.UniqueId != previousDeviceUniqueId)
                {
                    ApplicationService.Instance.CurrentDevice = previousDeviceContext.DeviceInfoCapability;
                    // Navigate to status page
                    InvokeOnMainThread(() => ShowViewModel<StatusViewModel>());
                }
            }
            catch (Exception exception)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.DEBUG,
                    $"Failed to restore {nameof(ApplicationService)}.{nameof(ApplicationService.CurrentDevice)}: {exception}", LogOutput.TraceFlagUI);
            }
        }

        private async Task CheckImportWorkflow()
        {
            // CurrentDevice is read without a null check; only its DeviceInfo being null is
            // handled.
            var deviceInfo = DeviceStatusDisplayObject.CurrentDevice.DeviceInfo;
            if (deviceInfo != null)
            {
                var dataStoreService=Mvx.Resolve<IDataStoreService>();
                var importWorkflowDataStorage = dataStoreService.GetImportWorkflowDataDirectory();
                var fvisit= Mvx.Resolve<IFileVisitService>();
                // The directory listing runs on a worker thread; any result other than Success is
                // ignored without logging.
                var result = await Task.Run(() =>
                {
                    return fvisit.EnumerateFiles(importWorkflowDataStorage);
                });
                if (result.Error == FileSystemError.Success)
                {

                    // Only files whose extension is exactly ".bwfl" are passed on; the comparison
                    // is case-sensitive, so ".BWFL" is skipped. Each entry is cast to IFile, and
                    // an entry of another type gives a null reference there.
                    var files = result.Value.Where(f => System.IO.Path.GetExtension((f as IFile).Path) == ".bwfl");
                    if (files != null && files.Count() > 0)
                    {
                        ImportWorkflow(files, deviceInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Evaluate function availability and update <see cref="DeviceContext"/> states in this page after page appeared.
        /// </summary>
        /// <returns>Task that executes the evaluation.</returns>
        private async Task PostWorkOnPageAppeared()
        {
            switch (this.CurrentDeviceStatus)
            {
                // Do not check availability if the device was offline, because not all type of functions can check capability even if device is unreachable and it can make device state from offline to online temporarily.
                case DeviceStatusType.Offline:
                    // Evaluating an offline device could briefly show it as online, because some
                    // functions cannot check capability while the device is unreachable.
                    return; // No need to evaluate.

                default:
                    // Get current device context from device manager.
                    var deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
                    if (deviceContext == null)
                    {
                        // The current device is null when the selected device was never registered
                        // and connecting to it failed.
                        return; // It could be happened when selected device is not registered yet and connection is failed.
                    }
                    // Evaluate these 3 functions always, regardless whether the capabilities are already set or not.
                    List<Function> functions = new List<Function>();
                    // Print, Scan and Copy are added only while their capability is still null;
                    // once a capability is set, that function is not evaluated again by this
                    // method.
                    if (HasPrintFunction(deviceContext)
                        && deviceContext.PrintCapability == null)
                    {
                        functions.Add(Function.Print);
                    }
                    if (HasScanFunction(deviceContext)
                        && deviceContext.ScanCapability == null)
                    {
                        functions.Add(Function.Scan);
                    }
                    if (HasCopyFunction(deviceContext)
                        && deviceContext.CopyCapability == null)
                    {
                        functions.Add(Function.Copy);
                    }

                    // Subscription and BPlus are evaluated only for network connections; other
                    // interfaces skip them entirely.
                    if (deviceContext.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.Network)
                    {
                        var service = deviceContext.ServiceInformation;
                        if (service == null)
                        {

                            functions.Add(Function.SubscriptionService);
                            functions.Add(Function.BPlus);
                        }
                        else
                        {

                            DateTime date;
                            // UpdatedDate is parsed with the current culture and compared against
                            // local time, so the age depends on the same culture and clock having
                            // written it.
                            if (DateTime.TryParse(service.UpdatedDate, out date))
                            {

                                var span = DateTime.Now - date;
                                // Subscription and BPlus availability is evaluated again only when
                                // the stored UpdatedDate is at least 3 hours old, e.g. updated at
                                // 09:00 and checked at 12:00 or later. An UpdatedDate that fails
                                // to parse never causes evaluation here.
                                if (span.TotalHours >= 3)
                                {

                                    functions.Add(Function.SubscriptionService);
                                    functions.Add(Function.BPlus);
                                }
                            }
                        }
                    }

                    // With nothing to evaluate, neither the device manager is updated nor the home
                    // buttons are rebuilt.
                    if (functions.Count == 0)
                    {
                        return;
                    }
                    // Evaluate the device capability.
                    await deviceContext.EvaluateFunctionAvailabilityAsync(functions);

                    await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext);
                    // The home buttons are rebuilt after the update so they reflect the newly
                    // evaluated capabilities.
                    this.HomeButtonCollection = CreateHomeButtonCollection();
                    break;
            }
        }


        /// <summary>
        /// Check isTokenExpired.
        /// </summary>
        /// <returns>Task that executes the check.</returns>
        private async Task CheckForTokenExpired()
        {
            var authenticationService = Mvx.Resolve<IServiceVisibilityChecker>();
            var connected = Mvx.Resolve<IInternetService>().IsInternetAvailable();
            // Without internet access isTokenExpired is left unchanged.
            if (connected)
            {
                var token = await authenticationService.GetBolAccountToken();
                // The expiry check is made only when an account token exists; with a null or empty
                // token isTokenExpired keeps its previous value.
                if (!string.IsNullOrEmpty(token))
                {
                    isTokenExpired = await authenticationService.CheckTokenExpiredAsync();
                }
            }
        }
    }
}
