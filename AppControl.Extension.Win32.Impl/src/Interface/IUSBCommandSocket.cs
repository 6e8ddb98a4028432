using AppControl.Service;

namespace AppControl.Extension.Interface
{
    /// <summary>
    /// A command socket to a USB device, named by vendor ID, product ID and serial.
    /// </summary>
    public interface IUSBCommandSocket : ICommandSocket
    {
        bool Connect(int vendorID, int productID, string serial);
    }
}
