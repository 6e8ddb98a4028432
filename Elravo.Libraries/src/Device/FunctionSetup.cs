/*
 * Drives a device-setup sequence in which each step records the current SetupStage and reports it
 * to the caller's callback from a thread-pool task. Initialize stores the device capability data
 * and sets the EnableFunctions stage. CheckAvailabilityOfFunctions later reads that data to decide
 * which function stages to report. Cancel and CancelMonitoring both report the Cancel stage, and
 * UpdateDeviceInfo completes with true without invoking its callback.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Libraries.Common.Device;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;

namespace Elravo.Libraries.Device
{
    public class FunctionSetup : Elravo.Common.Base.DisposableBase, IFunctionsSetup
    {
        /// <summary>
        /// Shared by every step: each one overwrites it just before invoking its callback, so it
        /// holds the last stage set.
        /// </summary>
        public SetupStage currentStage { get; set; }
        private DeviceInfoCapability deviceinfo;
        public DeviceInfoCapability DeviceInfo { get { return deviceinfo; } }

        public async Task<int> Associate(System.Action<SetupStage> callback, System.IntPtr wndHandle, string devicePackageFolder)
        {
            await Task.Run(() =>
            {
                // This Lib doesnt have special process to associate.
                currentStage = SetupStage.Associate;
                callback(currentStage);
            }).ConfigureAwait(false);
            return 0;
        }

        public async Task<bool> Cancel(System.Action<SetupStage> callback)
        {
            await Task.Run(() =>
            {
                currentStage = SetupStage.Cancel;
                callback(currentStage);
            }).ConfigureAwait(false);
            return true;
        }

        public async Task<bool> CancelMonitoring(System.Action<SetupStage> callback)
        {
            await Task.Run(() =>
            {
                currentStage = SetupStage.Cancel;
                callback(currentStage);
            }).ConfigureAwait(false);
            return true;
        }

        public async Task<bool> CheckAvailabilityOfFunctions(
            System.Action<SetupStage> callback, int timeoutMilliseconds, ExitRule ignoreExceptionUntilTimeout)
        {
            await Task.Run(() =>
            {
                // Initialize must have run first; otherwise DeviceInfo is null, this line throws
                // inside the task, and the awaited call faults. Example: a list holding only SCAN
                // makes the callback receive ScanFunction and then Finish, while PRINT and SCAN
                // together give PrintFunction, ScanFunction, Finish.
                IList<SupportFunction> supportFunctions = DeviceInfo.SupportedFunctionsList;
                if (supportFunctions.Contains(SupportFunction.PRINT))
                {
                    currentStage = SetupStage.PrintFunction;
                    callback(currentStage);
                }

                if (supportFunctions.Contains(SupportFunction.SCAN))
                {
                    currentStage = SetupStage.ScanFunction;
                    callback(currentStage);
                }

                // Finish is reported whatever the list contains, including when it is empty.
                currentStage = SetupStage.Finish;
                callback(currentStage);
            }).ConfigureAwait(false);
            return true;
        }

        public void Initialize(DeviceInfoCapability deviceInfo)
        {
            this.deviceinfo = deviceInfo;
            currentStage = SetupStage.EnableFunctions;
        }

        public async Task<bool> UpdateDeviceInfo(System.Action<SetupStage> callback, int timeoutMilliseconds)
        {
            await Task.Run(() =>
            {
                return;
            }).ConfigureAwait(false);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing of its own to release, so disposal only forwards to the base class.
            base.Dispose(disposing);
        }
    }
}
