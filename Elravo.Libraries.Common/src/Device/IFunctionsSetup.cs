/*
 * Drives setup of a device's print and scan functions: initialize with device info, associate,
 * refresh device info, check that functions are available, and cancel. Progress is reported as
 * SetupStage values through callbacks.
 */
using Elravo.Common.Descriptor.Device;
using System;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Device
{
    public enum SetupStage
    {
        /// <summary>
        /// Canceled is -1 and Error is 0. Preparing is 1, and the names after it count up by one,
        /// from Started at 2 to ModelInfo at 21.
        /// </summary>
        Canceled = -1,
        Error = 0,
        Preparing = 1,
        Started,
        PrintSetupCompleted,
        ScanSetupCompleted,
        Completed,
        Associate,
        EnableFunctions,
        PrintFunction,
        ScanFunction,
        Confirm_Available,
        Initialize,
        Print_Available,
        Scan_Available,
        StartAssociate,
        Input,
        None,
        Print,
        ApplicationConfigure,
        DeviceInterfaceConfigure,
        DriverInstall,
        ModelInfo,
        /// <summary>
        /// These are aliases: Cancel and Cancelled equal Canceled (-1), Fault equals Error (0), and
        /// Finish and Success equal Completed (5).
        /// </summary>
        Cancel = Canceled,
        Cancelled = Canceled,
        Finish = Completed,
        Fault = Error,
        Success = Completed,
    }

    public interface IFunctionsSetup
    {
        SetupStage currentStage { get; set; }
        DeviceInfoCapability DeviceInfo { get; }

        void Initialize(DeviceInfoCapability deviceInfo);
        Task<int> Associate(Action<SetupStage> callback, IntPtr wndHandle, string devicePackageFolder);
        Task<bool> UpdateDeviceInfo(Action<SetupStage> callback, int timeoutMilliseconds);
        Task<bool> CheckAvailabilityOfFunctions(Action<SetupStage> callback, int timeoutMilliseconds, ExitRule ignoreExceptionUntilTimeout);
        Task<bool> Cancel(Action<SetupStage> callback);
        Task<bool> CancelMonitoring(Action<SetupStage> callback);

        void Dispose();
    }
}
