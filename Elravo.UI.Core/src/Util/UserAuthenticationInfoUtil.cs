/*
 * Clears either the temporary or the regular user authentication info on the current device
 * context, then hands the changed context to the device manager for saving.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.Util
{
    public class UserAuthenticationInfoUtil
    {
        public static void ClearTemporaryUserAuthenticationInfo()
        {
            var deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            deviceContext.TemporaryUserAuthenticationInfo = null;

            // The method does not wait for this task, so it returns before the device context
            // update has finished.
            Task.Run(async () =>
            {
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
            });
        }

        public static void ClearUserAuthenticationInfo()
        {
            var deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            deviceContext.UserAuthenticationInfo = null;

            // Saves the whole device context in the background, the same way the temporary-info
            // method does.
            Task.Run(async () =>
            {
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
            });
        }
    }
}
