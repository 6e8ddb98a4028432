/*
 * Finds the full name of the local print queue whose port belongs to a USB-connected device. It is
 * an extension method on DeviceInfo, and a caller gets either that queue name or a thrown
 * exception.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Device.USB;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    internal static class DeviceInfoEx
    {
        public static string ResolvePrinterName(this DeviceInfo devInfo)
        {
            try
            {
                // Only USB devices are looked up. Any other interface falls through to the final
                // throw. Every exception raised inside the try, including the not-found one below,
                // is also caught there, so every failure reaches the caller as
                // NotSupportedException.
                if (ConnectionType.Usb == devInfo.ConnectionInfo.Interface)
                {
                    var rm = new Platform.Win32.PrinterDriverPortManager();
                    var usb = rm.GetUSBPortName(
                                devInfo.ConnectionInfo.VendorID, devInfo.ConnectionInfo.ProductID, devInfo.SerialNumber);
                    var lps = new System.Printing.LocalPrintServer();
                    foreach (var q in lps.GetPrintQueues())
                    {
                        // The port name built from vendor ID, product ID and serial number must
                        // equal the queue's port name exactly; string.Equals here is ordinal and
                        // case-sensitive.
                        if (q.QueuePort.Name.Equals(usb))
                        {
                            return q.FullName;
                        }
                    }
                    throw new System.InvalidOperationException("Associated Printer has not been found.");
                }
            }
            catch (System.Exception)
            {}
            throw new System.NotSupportedException("In current, this request has not been supported.");
        }
    }
}
