/*
 * Runs a button-registered workflow as a push scan. It fixes the scan type to ScanKey, looks the
 * workflow up in the button-registration data directory, and rewrites "Button" in the workflow
 * name.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services.PushScan
{
    public class PushButtonWorkflowService : PushWorkflowService
    {
        public PushButtonWorkflowService(DeviceInfoCapability deviceInfoCapability, string workflowId) : base(deviceInfoCapability, workflowId, ScanType.ScanKey)
        {
        }

        public override IDirectory GetWorkflowDataDirectory()
        {
            var dataStore = new DataStoreService();
            return dataStore.GetButtonRegistrationDataDirectory();
        }

        public override string ConvertWorkflowName(string name)
        {
            // Every occurrence is replaced; e.g. "Button2" becomes the display name, a space and
            // "2".
            return name.Replace("Button", displayNameService.GetButtonRegistration() + " ");
        }
    }
}
