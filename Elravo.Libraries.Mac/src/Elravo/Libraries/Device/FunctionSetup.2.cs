/*
 * Simulates device setup by moving through SetupStage values. Each async method does its work
 * inside Task.Run, stores the new stage in currentStage and passes it to the callback, so the
 * callback runs on a thread-pool thread, not on the caller's thread. Initialize must be called
 * first: it stores the DeviceInfoCapability that CheckAvailabilityOfFunctions reads and sets the
 * starting stage to ModelInfo. Cancel and CancelMonitoring both reset the stage to None.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Device;
using Elravo.Libraries.Common.Device;

namespace Elravo.Libraries.Device
{
    public class FunctionSetup : DisposableBase, IFunctionsSetup
    {
        public SetupStage currentStage { get; set; }

        private DeviceInfoCapability deviceinfo;
        public DeviceInfoCapability DeviceInfo { get { return deviceinfo; } }
        
        /// <summary>
        /// Reports DriverInstall once and always completes with 0.
        /// </summary>
        public async Task<int> Associate(Action<SetupStage> callback, IntPtr wndHandle, string devicePackageFolder)
        {
            await Task.Run(() => {
                currentStage = SetupStage.DriverInstall;
                callback(currentStage);
            }).ConfigureAwait(false);
            return 0;
        }

        public async Task<bool> Cancel(Action<SetupStage> callback)
        {
            await Task.Run(() => {
                currentStage = SetupStage.None;
                callback(currentStage);
            }).ConfigureAwait(false);

            return true;
        }

        public async Task<bool> CancelMonitoring(Action<SetupStage> callback)
        {
            await Task.Run(() => {
                currentStage = SetupStage.None;
                callback(currentStage);
            }).ConfigureAwait(false);

            return true;
        }

        /// <summary>
        /// The callback fires one to three times and always in this order: DeviceInterfaceConfigure
        /// if Scan is listed, ApplicationConfigure if PostScript is listed, then Completed. A
        /// device listing both gets three calls; one listing neither gets only Completed.
        /// </summary>
        public async Task<bool> CheckAvailabilityOfFunctions(Action<SetupStage> callback, int timeoutMilliseconds, ExitRule ignoreExceptionUntilTimeout)
        {
            await Task.Run(() => {
                // DeviceInfo is only set by Initialize, so if Initialize was not called, the
                // exception thrown here reaches the caller through the await.
                var function = DeviceInfo.SupportedFunctionsList;
                if (function.Contains(DeviceInfoCapability.Types.SupportFunction.Scan))
                {
                    currentStage = SetupStage.DeviceInterfaceConfigure;
                    callback(currentStage);
                }

                if (function.Contains(DeviceInfoCapability.Types.SupportFunction.PostScript))
                {
                    currentStage = SetupStage.ApplicationConfigure;
                    callback(currentStage);
                }

                currentStage = SetupStage.Completed;
                callback(currentStage);
            }).ConfigureAwait(false);

            return true;
        }

        public void Initialize(DeviceInfoCapability deviceInfo)
        {
            deviceinfo = deviceInfo;
            // Sets the stage without invoking any callback, because Initialize takes none.
            currentStage = SetupStage.ModelInfo;
        }

        public async Task<bool> UpdateDeviceInfo(Action<SetupStage> callback, int timeoutMilliseconds)
        {
            await Task.Run(() => {
                return;
            }).ConfigureAwait(false);

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
