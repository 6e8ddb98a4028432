/*
 * Switches a device's BOC log setting on or off, then lets the support-log helper upload an error
 * log if needed. Returns whether the setting completed.
 */
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;
using Elravo.UI.Core.Log;

namespace Elravo.UI.Core.Util
{
    public static class BOCStatusSetter
    {
        public static async Task<bool> Set(DeviceInfoCapability capability, bool status)
        {
            var completed = await new BocProvider(capability).SetBOCLogSettingAsync(status).ConfigureAwait(false);
            SupportProgramLogInformation.UploadErrorLogIfNeeded(capability, status);
            return completed;
        }
    }
}
