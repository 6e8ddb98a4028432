// Device kit lower layer (written from the kit's calls): finds the printer-driver port of a USB device. This build reaches no USB device and has no Windows spooler.
namespace Norvirex.Platform.Win32
{
    public class PrinterDriverPortManager
    {
        /// <summary>
        /// The spooler's port name (e.g. "USB001") of the device; null when it has none.
        /// </summary>
        public string GetUSBPortName(int vendorID, int productID, string serial)
        {
            return null;
        }

        public class PortInfo
        {
            public string HostName { get; set; }
            public string IPAddress { get; set; }
        }

        /// <summary>
        /// The network port of the spooler named portName; null when there is none.
        /// </summary>
        public PortInfo GetMatchedNetworkPortInfo(string portName)
        {
            return null;
        }
    }
}
