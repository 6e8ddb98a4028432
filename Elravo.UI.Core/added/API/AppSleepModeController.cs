// Written from its callers (TopViewModel.cs's item command): which of the app's background functions run; push scan
// is the device's push-workflow registration, renewed when the function starts again.
using System.Collections.Generic;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.API.Shared
{
    public class AppSleepModeController
    {
        public enum Task
        {
            Push_scan,
        }

        private readonly HashSet<Task> stopped = new HashSet<Task>();

        public static AppSleepModeController Instance { get; } = new AppSleepModeController();

        public bool IsRunning(Task task)
        {
            lock (this.stopped)
            {
                return !this.stopped.Contains(task);
            }
        }

        public void StopAppFunction(Task task)
        {
            lock (this.stopped)
            {
                this.stopped.Add(task);
            }
        }

        /// <summary>
        /// Starts a stopped function again: push scan registers the current device's push workflows anew.
        /// </summary>
        public void StartAppFunction(Task task)
        {
            lock (this.stopped)
            {
                if (!this.stopped.Remove(task))
                {
                    return;
                }
            }

            if (task == Task.Push_scan)
            {
                PushFunctionService.RegisterPushWorkflowDevice(ApplicationService.Instance.DeviceManager.CurrentDevice);
            }
        }
    }
}
