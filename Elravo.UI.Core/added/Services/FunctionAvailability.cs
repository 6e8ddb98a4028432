// Written from their callers (TopViewModel.HomeButtons.cs's function buttons): the check that the device can run the function of a
// pressed button, reported through the messenger, and the background runner that the unawaited checks go through.
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// The device could not run the function: it answered with the error.
    /// </summary>
    public class FunctionUnavailableMessage : MvxMessage
    {
        public FunctionUnavailableMessage(object sender, Function function, ElravoErrorInfo errorInfo)
            : base(sender)
        {
            this.Function = function;
            this.ErrorInfo = errorInfo;
        }

        public Function Function { get; }

        public ElravoErrorInfo ErrorInfo { get; }
    }

    public static class FunctionAvailabilityExtensions
    {
        /// <summary>
        /// Asks the device for the function; when it answers with an error, a FunctionUnavailableMessage is published.
        /// </summary>
        public static async Task CheckFunctionAvailability(this IFunctionListService service, DeviceInfoCapability device, Function function, IMvxMessenger messenger)
        {
            if (device is null)
            {
                return;
            }

            var context = ApplicationService.Instance.DeviceManager.GetDeviceContext(device);
            var failed = (await context.EvaluateFunctionAvailabilityAsync(new System.Collections.Generic.List<Function> { function }))
                .FirstOrDefault(r => r.Item1 == function && r.Item2 != null && r.Item2.ElravoCoreErrorCode != ElravoCoreErrorCode.RD_CORE_NORMAL_END);
            if (failed != null)
            {
                messenger?.Publish(new FunctionUnavailableMessage(service, function, failed.Item2));
            }
        }
    }
}

namespace Elravo.UI.Core.Log
{
    public static class LogUtils
    {
        /// <summary>
        /// Runs the work in the background without waiting for it; a failure is logged.
        /// </summary>
        public static void PushAsyncTask(Func<Task> work)
        {
            Task.Run(work).ContinueWith(
                t => LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "A background task failed", LogOutput.ObjectContainer(t.Exception)),
                TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}

namespace Elravo.UI.Core.Log
{
    public static class LogOutputExtensions
    {
        /// <summary>
        /// Writes the event with its sender and the objects that go with it (the named-argument form the view models
        /// call); it is LogOutput.WriteAsync with the message, the sender and the objects.
        /// </summary>
        public static Task WriteAsync(this LogOutput log, LogOutput.Event logEvent, string message, object sender = null, object[] additionalObjects = null)
            => log.WriteAsync(logEvent, message, sender, additionalObjects);
    }
}
