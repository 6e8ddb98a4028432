using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Grpc.PB;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MvvmCross.Platform;

namespace Elravo.UI.Grpc;

/// <summary>
/// The main app's link to the tray notifier's OperationRelayService (the notifier hosts it in GrpcServer): reports the
/// app's changes to the notifier, and, once an action is set, pulls the operation the notifier holds for the app
/// (Retrieve) every second and runs it. While the notifier is not running, a report is logged and dropped.
/// </summary>
public class OperationRelayClient : IOperationRelayService
{
    private static readonly TimeSpan CallTimeout = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan RetrieveInterval = TimeSpan.FromSeconds(1);

    private readonly OperationRelayService.OperationRelayServiceClient client;
    private Action<CommandLineOptions.ScreenIDs> actionToShowScreen;
    private Action<bool> actionOnAutoRepairConnectionSettingChanged;
    private Action<InduceParam> actionToInduce;
    private Timer retrieveTimer;

    public OperationRelayClient() : this(GrpcService.CreateChannel())
    {
    }

    public OperationRelayClient(ChannelBase channel)
    {
        client = new OperationRelayService.OperationRelayServiceClient(channel);
    }

    public void SetActionToShowScreen(Action<CommandLineOptions.ScreenIDs> action)
    {
        actionToShowScreen = action;
        StartRetrieving();
    }

    public void SetActionOnAutoRepairConnectionSettingChanged(Action<bool> action)
    {
        actionOnAutoRepairConnectionSettingChanged = action;
        StartRetrieving();
    }

    public void SetActionToInduce(Action<InduceParam> action)
    {
        actionToInduce = action;
        StartRetrieving();
    }

    public void OnResidentSettingChanged(bool ShouldResident) =>
        Report(nameof(OnResidentSettingChanged), () => client.OnResidentSettingChanged(new BoolValue { Value = ShouldResident }, deadline: Deadline()));

    public void OnScanNotifySettingChanged() =>
        Report(nameof(OnScanNotifySettingChanged), () => client.OnScanNotifySettingChanged(new Empty(), deadline: Deadline()));

    public void OnDeviceDeleted(string unique_id) =>
        Report(nameof(OnDeviceDeleted), () => client.OnDeviceDeleted(new Device { UniqueId = unique_id }, deadline: Deadline()));

    public void OnDeviceAdded(string unique_id) =>
        Report(nameof(OnDeviceAdded), () => client.OnDeviceAdded(new Device { UniqueId = unique_id }, deadline: Deadline()));

    public void OnIsAgreeReceiveOfferingsChanged(bool isAgree) =>
        Report(nameof(OnIsAgreeReceiveOfferingsChanged), () => client.OnIsAgreeReceiveOfferingsChanged(new BoolValue { Value = isAgree }, deadline: Deadline()));

    public void OnOfferingInduceSuccess(string id) =>
        Report(nameof(OnOfferingInduceSuccess), () => client.OnOfferingInduceSuccess(new StringValue { Value = id }, deadline: Deadline()));

    private static DateTime Deadline() => DateTime.UtcNow + CallTimeout;

    private static void Report(string name, Action call)
    {
        try
        {
            call();
        }
        catch (RpcException ex)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.ERROR, $"Operation relay {name} not delivered: {ex.StatusCode}").ConfigureAwait(false);
        }
    }

    private void StartRetrieving()
    {
        lock (client)
        {
            retrieveTimer ??= new Timer(_ => Retrieve(), null, RetrieveInterval, Timeout.InfiniteTimeSpan);
        }
    }

    /// <summary>
    /// Runs the operation the notifier holds: a screen to show (then, as at start-up, the offer the notifier wrote to
    /// the induce file), or the auto-repair setting. The next pull is due a second after this one ends.
    /// </summary>
    private void Retrieve()
    {
        try
        {
            var operation = client.Retrieve(new Empty(), deadline: Deadline());
            if (operation.IsAutoRepairConnection.HasValue)
            {
                actionOnAutoRepairConnectionSettingChanged?.Invoke(operation.IsAutoRepairConnection.Value);
            }
            if (operation.ScreenID.HasValue)
            {
                actionToShowScreen?.Invoke((CommandLineOptions.ScreenIDs)operation.ScreenID.Value);
                var induceParam = Mvx.Resolve<IInduceService>().GetInduceParamFromFile();
                if (induceParam != null)
                {
                    actionToInduce?.Invoke(induceParam);
                }
            }
        }
        catch (RpcException)
        {
            // The notifier is not running (or not yet): nothing to run.
        }
        finally
        {
            retrieveTimer.Change(RetrieveInterval, Timeout.InfiniteTimeSpan);
        }
    }
}
