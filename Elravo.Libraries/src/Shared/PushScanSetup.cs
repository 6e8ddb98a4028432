/*
 * Satisfies IPushScanSetup without doing any work: both setup and unregistration return an
 * already-completed task carrying SuccessDepSetting, ignoring the window handle, settings list,
 * device info and display name.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Device;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Elravo.Libraries.Shared
{
    public class PushScanSetup : IPushScanSetup
    {
        public Task<PushScanSettingResult> SetupAsync(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo, string displayName = null)
        {
            return Task.FromResult(PushScanSettingResult.SuccessDepSetting);
        }

        public Task<PushScanSettingResult> UnregisterAsync(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo)
        {
            return Task.FromResult(PushScanSettingResult.SuccessDepSetting);
        }
    }
}
