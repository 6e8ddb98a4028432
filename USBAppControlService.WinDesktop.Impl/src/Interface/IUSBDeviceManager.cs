namespace USBAppControlService.Interface
{
    /// <summary>
    /// Queries a USB device, named by vendor ID, product ID and serial, for its workflow functions.
    /// </summary>
    public interface IUSBDeviceManager
    {
        bool FindDevice(int vendorID, int productID, string serial);
        bool IsWorkflowFunctionSupported(int vendorID, int productID, string serial);
        bool IsWorkflowFunctionRequested(int vendorID, int productID, string serial);
        bool IsButtonWorkflowFunctionSupported(int vendorID, int productID, string serial);
    }
}
