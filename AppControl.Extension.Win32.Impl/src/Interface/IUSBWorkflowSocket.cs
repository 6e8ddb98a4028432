namespace AppControl.Extension.Interface
{
    /// <summary>
    /// Tells a USB device whether the workflow service is running.
    /// </summary>
    public interface IUSBWorkflowSocket
    {
        bool NotifyServiceStatusStart(int vendorID, int productID, string serial);
        bool NotifyServiceStatusStop(int vendorID, int productID, string serial);
    }
}
