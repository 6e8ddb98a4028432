/*
 * Registers or unregisters a list of push-scan settings on a device, given a window handle and
 * device info, and returns a PushScanSettingResult.
 */
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using System;
using System.Collections.Generic;

namespace Elravo.Libraries.Common.Device
{
    public interface IPushScanSetup
    {
        Task<PushScanSettingResult> SetupAsync(
            IntPtr wndHandle,
            List<PushScanSetting> pushScanSettings,
            DeviceInfoCapability devinfo,
            string displayName = null);

        Task<PushScanSettingResult> UnregisterAsync(
            IntPtr wndHandle,
            List<PushScanSetting> pushScanSettings,
            DeviceInfoCapability devinfo);
    }

    public enum PushScanSettingResult
    {
        Success,
        Cancel,
        Error,
        SuccessDepSetting,
        BadSetting,
        /// <summary>
        /// Failure equals Error (2), and FUNCTION_SETTING_SUCCESS and Ok both equal Success (0).
        /// </summary>
        Failure = Error,
        FUNCTION_SETTING_SUCCESS = Success,
        Ok = Success,
    }
}
