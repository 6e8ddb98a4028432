// Stand-in for the app's link to the tray notifier's operation relay (a gRPC client of 005's OperationRelayService, which lands with the notifier, issue 17): the reports reach no notifier and no relayed request arrives.
using System;
using Elravo.Common.Log;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Keeps the actions the app sets for requests relayed from the notifier (show a screen, induce, auto-repair
    /// setting) and logs the changes it would report to the notifier.
    /// </summary>
    public class OperationRelayServiceStandIn : IOperationRelayService
    {
        public Action<CommandLineOptions.ScreenIDs> ShowScreenAction { get; private set; }
        public Action<bool> AutoRepairConnectionSettingChangedAction { get; private set; }
        public Action<InduceParam> InduceAction { get; private set; }

        public void SetActionToShowScreen(Action<CommandLineOptions.ScreenIDs> action) => ShowScreenAction = action;
        public void SetActionOnAutoRepairConnectionSettingChanged(Action<bool> action) => AutoRepairConnectionSettingChangedAction = action;
        public void SetActionToInduce(Action<InduceParam> action) => InduceAction = action;

        public void OnResidentSettingChanged(bool ShouldResident) => Report($"resident setting {ShouldResident}");
        public void OnScanNotifySettingChanged() => Report("scan notify setting changed");
        public void OnDeviceDeleted(string unique_id) => Report($"device deleted {unique_id}");
        public void OnDeviceAdded(string unique_id) => Report($"device added {unique_id}");
        public void OnIsAgreeReceiveOfferingsChanged(bool isAgree) => Report($"agree receive offerings {isAgree}");
        public void OnOfferingInduceSuccess(string id) => Report($"offering induce success {id}");

        private static void Report(string change)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Default, $"Operation relay (no notifier link): {change}").ConfigureAwait(false);
        }
    }
}
