/*
 * Registers or removes push scan settings for a device through an IPushScanSetup resolved from the
 * container, with one flag choosing which. The public methods call the virtual PushScanSetupAsync,
 * which subclasses can override. Any exception is caught there, stored as the last error, logged,
 * and turned into an Error result instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Device;
using Elravo.Libraries.Common.Device;

namespace Elravo.Functions.Device
{
    public class PushScanSetup : ErrorBase
    {
        protected override FunctionCode FunctionCode
        {
            get { return FunctionCode.CommonCore; }
        }

        public async Task<PushScanSettingResult> SetPushScanSettings(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability deviceInfo, bool register = true, string displayName = null)
        {
            try
            {
                return await PushScanSetupAsync(wndHandle, pushScanSettings, deviceInfo, register, displayName);
            }
            catch (Exception exception)
            {
                // Every exception is converted with this class's CommonCore function code and no
                // major or minor code, then stored so callers can read it through
                // GetLastErrorInfo.
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, FunctionCode, MajorCode.None, MinorCode.None));

                if (register)
                {
                    // The log write is awaited synchronously with Wait before returning; only the
                    // message text differs between the registration and unregistration branches.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "", LogOutput.TypeDebug, GetLastErrorInfo(), LogOutput.ObjectContainer(deviceInfo, pushScanSettings)).Wait();
                }
                else
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "Unregister Method", LogOutput.TypeDebug, GetLastErrorInfo(), LogOutput.ObjectContainer(deviceInfo, pushScanSettings)).Wait();
                }
            }

            // Reached only after an exception; successful calls return from inside the try.
            return PushScanSettingResult.Error;
        }

        public async Task<PushScanSettingResult> UnregisterPushScanSettings(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability deviceInfo)
        {
            // Reuses the registration path with the flag off, and displayName stays null because
            // only SetupAsync receives it.
            return await SetPushScanSettings(wndHandle, pushScanSettings, deviceInfo, false);
        }

        /// <summary>
        /// デバイスのプッシュスキャン機能を設定する処理
        /// </summary>
        protected virtual async Task<PushScanSettingResult> PushScanSetupAsync(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability deviceInfo, bool register = true, string displayName = null)
        {
            // The manager is resolved on every call rather than kept in a field, so a resolution
            // failure is also caught by the caller's handler.
            var pushScanSetupManager = RDI.Resolve<IPushScanSetup>();
            if (register)
            {
                // プッシュスキャン機能の登録を行う
                return  await pushScanSetupManager.SetupAsync(wndHandle, pushScanSettings, deviceInfo, displayName);
            }
            else
            {
                // プッシュスキャン機能の登録解除を行う
                return await pushScanSetupManager.UnregisterAsync(wndHandle, pushScanSettings, deviceInfo);
            }
        }
    }
}
