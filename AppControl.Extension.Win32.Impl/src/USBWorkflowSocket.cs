/*
 * Reports the workflow service as running or stopped to the USB device picked by vendor ID,
 * product ID and serial, through one static platform call.
 */
namespace AppControl.Extension.Win32.Impl
{
    public class USBWorkflowSocket : Interface.IUSBWorkflowSocket
    {
        public bool NotifyServiceStatusStart(int vendorID, int productID, string serial)
        {
            // Returns the platform call's result as is.
            return Norvirex.Platform.Win32.BrUsbWorkflowSocket.NotifyServiceStatus(vendorID, productID, serial, Norvirex.Platform.Win32.WorkflowServiceStatus.Running);
        }

        public bool NotifyServiceStatusStop(int vendorID, int productID, string serial)
        {
            return Norvirex.Platform.Win32.BrUsbWorkflowSocket.NotifyServiceStatus(vendorID, productID, serial, Norvirex.Platform.Win32.WorkflowServiceStatus.Stopped);
        }
    }
}
