/*
 * Watches for print-job completion messages in the background and shows a print-finished notice in
 * the tray balloon. The constructor starts a loop on a thread-pool task. The loop waits for each
 * UDP message, refreshes the application's device list and checks that a watched device uses the
 * reported print queue and has a model that supports print-finish notices. It then raises the
 * notice on the UI dispatcher, but only when the print-result notification setting is on and the
 * monitor may stay resident at startup.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.Notifier.Services.DeviceManagement;
using Elravo.Notifier.Wpf.ViewModel.DataCollection;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using MvvmCross.Platform;

namespace Elravo.Notifier.Wpf.Service
{
    public class PrintFinishNotifyService
    {
        /// <summary>
        /// Consulted only in the device filter below, to check whether a device's model name
        /// supports print-finish notices.
        /// </summary>
        StatusMonitorImportService service = new StatusMonitorImportService();
        public PrintFinishNotifyService()
        {
            // Fire-and-forget: the task is not kept or awaited, so the loop runs for as long as
            // the receiver keeps working.
            Task.Run(()=>NotifyAsync());
        }

        private async Task NotifyAsync()
        {
            try
            {
            var receiveMessage = new ReceiveMessageSync();
            DeviceManagementService deviceManagementService;
            // The loop ends only when the receiver flags an exception; an exception thrown inside
            // one iteration is logged and the next message is awaited.
            while (!receiveMessage.IsException)
            {
                try
                {
                    var recieveFinished = await receiveMessage.RecieveUDPDataAsync();
                    if (recieveFinished)
                    {
                        var app = System.Windows.Application.Current as App;
                        deviceManagementService = app.deviceManagementService;
                        // Refresh runs before filtering so that a device added or changed since
                        // the last message can match the queue name.
                        deviceManagementService.Refresh();
                        // Messages for queues that no watched, supported device uses are dropped
                        // silently.
                        if (!deviceManagementService.GetAll()
                            .Where(d => d.IsWatching)
                            .Where(d => d.PrintCapability.QueueName == receiveMessage.PrinterQueName)
                            .Where(d => service.IsSupportPrintFinishNotice(d.DeviceInfo.ModelName))
                            .Any())
                            continue;
                        // Settings are read again for every message, so a changed notification
                        // option applies to the next job without a restart.
                        var notificationSetting = new ApplicationSettingService(
                            Mvx.Resolve<ISettingStoreToXMLService>())
                            .AppSetting.NotificationSetting;
                        var monitorSetting = new MonitorSettingService();
                        if (notificationSetting.IsNotifyPrintResult
                            && monitorSetting.CanResidentOnStartup)
                        {
                            // The balloon's view model belongs to the UI thread, so the call is
                            // marshalled through the dispatcher; if the DataContext is not a
                            // NotifyBalloonViewModel, nothing is shown.
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            (app.notifyBalloon.DataContext as NotifyBalloonViewModel)
                            ?.NotifyPrintFinish(
                                    receiveMessage.NotificationTitle,
                                    receiveMessage.JobName,
                                    receiveMessage.PrinterQueName,
                                    receiveMessage.IsCompletedPrint,
                                    receiveMessage.JobID));
                        }
                    }
                }
                catch (Exception e)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception in NotifyAsync loop.", LogOutput.ObjectContainer(e));
                }
            }
            }
            catch (Exception e)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception in NotifyAsync.", LogOutput.ObjectContainer(e));
            }
        }
    }
}
