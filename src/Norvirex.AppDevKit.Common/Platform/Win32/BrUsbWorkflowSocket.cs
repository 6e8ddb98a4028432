// Device kit lower layer (written from the kit's calls): the workflow (scan-to-PC) channel of a USB device. This build reaches no USB device.
namespace Norvirex.Platform.Win32
{
    public enum WorkflowServiceStatus
    {
        Running,
        Stopped
    }

    public class WorkflowInformation
    {
        public bool SupportWorkflow { get; set; }
    }

    public class ButtonRegistrationInformation
    {
        public int ButtonNumForButtonRegistration { get; set; }
    }

    /// <summary>
    /// With no USB device reachable, nothing is notified and nothing is supported.
    /// </summary>
    public static class BrUsbWorkflowSocket
    {
        public static bool NotifyServiceStatus(int vendorID, int productID, string serial, WorkflowServiceStatus status)
        {
            return BrUsbGenericSocket.FindDevice(vendorID, productID, serial);
        }

        public static WorkflowInformation GetWorkflowInformation(int vendorID, int productID, string serial)
        {
            return new WorkflowInformation { SupportWorkflow = false };
        }

        public static bool IsWorkflowFunctionRequested(int vendorID, int productID, string serial)
        {
            return false;
        }

        public static ButtonRegistrationInformation GetButtonRegistrationInformation(int vendorID, int productID, string serial)
        {
            return new ButtonRegistrationInformation { ButtonNumForButtonRegistration = 0 };
        }
    }
}
