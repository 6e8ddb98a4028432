using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Elravo.Common.DI;
using Elravo.UI.Core.Services;
using Elravo.UI.Grpc.PB;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

using TaskService = System.Threading.Tasks.Task;
using static Elravo.UI.Core.Services.CommandLineOptions;

namespace Elravo.Notifier.Services
{
    /// <summary>
    /// gRPC service that holds at most one pending operation for the running main process to pull,
    /// and forwards notifications from it to handlers registered through the SetActionOn methods.
    /// </summary>
    public class OperationRelayService : Elravo.UI.Grpc.PB.OperationRelayService.OperationRelayServiceBase
    {
        #region Initialization.

        /// <summary>
        /// The actions on register setting changed.
        /// </summary>
        private static Action<bool> actionResidentSettingChanged;

        /// <summary>
        /// The actions on scan notify setting changed.
        /// </summary>
        private static Action actionOnScanNotifySettingChanged;

        /// <summary>
        /// The actions on device added.
        /// </summary>
        private static Action<string> actionOnDeviceAdded;

        /// <summary>
        /// The actions on device deleted.
        /// </summary>
        private static Action<string> actionOnDeviceDeleted;

        /// <summary>
        /// The actions on isAgreeReceiveOfferings setting changed.
        /// </summary>
        private static Action<bool> actionOnIsAgreeReceiveOfferingsChanged;

        /// <summary>
        /// The actions on offering induced success.
        /// </summary>
        private static Action<string> actionOnOfferingInduceSuccess;

        /// <summary>
        /// The operation waiting to be retrieved by the main process.
        /// </summary>
        private static OperationToRelay _operationToRelay = new OperationToRelay();

        #endregion

        public override Task<OperationToRelay> Retrieve(Empty request, ServerCallContext context)
        {
            // The pending operation is copied and then replaced by an empty one, so each operation
            // is handed out to one Retrieve call only. A later Show or IsAutoRepairConnection call
            // overwrites any operation that was not yet retrieved.
            return TaskService.Run(() =>
            {
                // Copy before the reset, since the object returned to the caller must not be the
                // one later calls may replace.
                var result = new OperationToRelay(_operationToRelay);
                _operationToRelay = new OperationToRelay();
                return result;
            });
        }

        #region Command line function.

        /// <summary>
        /// Show a screen of main process.
        /// </summary>
        public void Show(ScreenIDs screenIDs)
        {
            // When the main process is already running, the request is left for it to collect
            // through Retrieve instead of starting a second instance.
            if (RDI.Resolve<IIPSProcessControlService>().IsDesktopExist())
            {
                _operationToRelay = new OperationToRelay()
                {
                    ScreenID = (int)screenIDs
                };
                // Return here so the process start below runs only when no instance was found.
                return;
            }

            // Every case appends one word, so args ends up as, for example, "--show
            // setting_devices". A ScreenIDs value with no case leaves just "--show " with nothing
            // after it.
            var args = "--show ";

            switch (screenIDs)
            {
                case ScreenIDs.home:
                    args += "home";
                    break;
                case ScreenIDs.setting_guidance:
                    args += "setting_guidance";
                    break;
                case ScreenIDs.setting_general:
                    args += "setting_general";
                    break;
                case ScreenIDs.setting_notification:
                    args += "setting_notification";
                    break;
                case ScreenIDs.setting_account:
                    args += "setting_account";
                    break;
                case ScreenIDs.setting_offerings:
                    args += "setting_offerings";
                    break;
                case ScreenIDs.setting_workflow:
                    args += "setting_workflow";
                    break;
                case ScreenIDs.setting_cloud:
                    args += "setting_cloud";
                    break;
                case ScreenIDs.setting_scan:
                    args += "setting_scan";
                    break;
                case ScreenIDs.setting_devices:
                    args += "setting_devices";
                    break;
            }

            // The result of Run is ignored, so a failed start is not reported to the caller.
            RunIPSService.Run(args);
        }

        /// <summary>
        /// Instruct to perform automatic reconnection.
        /// </summary>
        public bool IsAutoRepairConnection
        {
            set
            {
                // Only recorded while the main process is running; when it is not, the value is
                // dropped and nothing is started.
                if (RDI.Resolve<IIPSProcessControlService>().IsDesktopExist())
                {
                    _operationToRelay = new OperationToRelay()
                    {
                        IsAutoRepairConnection = value
                    };
                }

            }
        }

        #endregion

        #region Implementation of event notification.

        /// <summary>
        /// Set the action on resident setting changed.
        /// </summary>
        /// <param name="action">The action to notify that it has been changed.</param>
        public void SetActionOnRegisterSettingChanged(Action<bool> action)
        {
            // Assignment replaces any earlier handler, unlike the device added and deleted
            // setters, which combine handlers.
            actionResidentSettingChanged = action;
        }

        /// <summary>
        /// Notify the resident setting has changed.
        /// </summary>
        /// <param name="ShuouldResident">The value of Boolean type.</param>
        /// <param name="context">The context of server call.</param>
        /// <returns>This function returns nothing.</returns>
        public override Task<Empty> OnResidentSettingChanged(BoolValue ShuouldResident, ServerCallContext context)
        {
            // The handler runs synchronously on the calling thread before the task is created, and
            // its exceptions propagate to the gRPC call. With no handler set, the call still
            // succeeds.
            actionResidentSettingChanged?.Invoke(ShuouldResident.Value);
            return TaskService.Run(() => { return new Empty(); });
        }

        /// <summary>
        /// Set the action on scan notify setting changed.
        /// </summary>
        /// <param name="action">The action to execute in the event of a notification.</param>
        public void SetActionOnScanNotifySettingChanged(Action action)
        {
            actionOnScanNotifySettingChanged = action;
        }

        /// <summary>
        /// Notify device scan has setting changed.
        /// </summary>
        /// <param name="request">Empty.</param>
        /// <param name="context">The context of server call.</param>
        /// <returns>This function returns nothing.</returns>
        public override Task<Empty> OnScanNotifySettingChanged(Empty request, ServerCallContext context)
        {
            actionOnScanNotifySettingChanged?.Invoke();
            return TaskService.Run(() => { return new Empty(); });
        }

        /// <summary>
        /// Set the action on device added.
        /// </summary>
        /// <param name="action">The action to execute in the event of a notification.</param>
        public void SetActionOnDeviceAdded(Action<string> action)
        {
            // Handlers accumulate with +=, so registering the same action twice makes it run twice
            // for every notification.
            actionOnDeviceAdded += action;
        }

        /// <summary>
        /// Notify device has added.
        /// </summary>
        /// <param name="request">The added device.</param>
        /// <param name="context">The context of server call.</param>
        /// <returns>This function returns nothing.</returns>
        public override Task<Empty> OnDeviceAdded(Device request, ServerCallContext context)
        {
            // Passes only the device UniqueId; the other fields of the request are not forwarded.
            actionOnDeviceAdded?.Invoke(request.UniqueId);
            return TaskService.Run(() => { return new Empty(); });
        }

        /// <summary>
        /// Set the action on device deleted.
        /// </summary>
        /// <param name="action">The action to execute in the event of a notification.</param>
        public void SetActionOnDeviceDeleted(Action<string> action)
        {
            // Accumulates like SetActionOnDeviceAdded, and there is no way here to remove a
            // handler.
            actionOnDeviceDeleted += action;
        }

        /// <summary>
        /// Notify device has deleted.
        /// </summary>
        /// <param name="request">The deleted device.</param>
        /// <param name="context">The context of server call.</param>
        /// <returns>This function returns nothing.</returns>
        public override Task<Empty> OnDeviceDeleted(Device request, ServerCallContext context)
        {
            actionOnDeviceDeleted?.Invoke(request.UniqueId);
            return TaskService.Run(() => { return new Empty(); });
        }

        /// <summary>
        /// Set the action on isAgreeReceiveOfferings setting changed.
        /// </summary>
        /// <param name="action">The action to execute in the event of a notification.</param>
        public void SetActionOnIsAgreeReceiveOfferingsChanged(Action<bool> action)
        {
            // Replaces any earlier handler.
            actionOnIsAgreeReceiveOfferingsChanged = action;
        }

        /// <summary>
        /// Notify the isAgreeReceiveOfferings has setting changed.
        /// </summary>
        /// <param name="request">The value of Boolean type.</param>
        /// <param name="context">The context of server call.</param>
        /// <returns>This function returns nothing.</returns>
        public override Task<Empty> OnIsAgreeReceiveOfferingsChanged(BoolValue request, ServerCallContext context)
        {
            actionOnIsAgreeReceiveOfferingsChanged?.Invoke(request.Value);
            return TaskService.Run(() => { return new Empty(); });
        }

        /// <summary>
        /// Set the action on offering induced success changed.
        /// </summary>
        /// <param name="action">The action to execute in the event of a notification.</param>
        public void SetActionOnOfferingInduceSuccessChanged(Action<string> action)
        {
            // Replaces any earlier handler.
            actionOnOfferingInduceSuccess = action;
        }

        /// <summary>
        /// Notify the offering has induced success.
        /// </summary>
        /// <param name="offeringId">The value of String type.</param>
        /// <param name="context">The context of server call.</param>
        /// <returns>This function returns nothing.</returns>
        public override Task<Empty> OnOfferingInduceSuccess(StringValue offeringId, ServerCallContext context)
        {
            actionOnOfferingInduceSuccess?.Invoke(offeringId.Value);
            return TaskService.Run(() => { return new Empty(); });
        }

        #endregion
    }
}
