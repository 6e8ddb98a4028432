// Device kit lower layer (written from the kit's calls): USB printer-class interfaces of a device. This build reaches no USB device: Connect finds none and says so.
using System;

namespace Norvirex.Platform.Win32
{
    public enum Direction
    {
        Read,
        Write
    }

    /// <summary>
    /// One USB interface of the device named by vendor id, product id and serial number.
    /// The Windows driver interface is not part of this build, so no device is ever found:
    /// Connect returns false and the callers take their "device not found" path.
    /// </summary>
    public class BrUsbSocket
    {
        private readonly int[] _timeouts = new int[2];

        public bool IsConnected { get; private set; }

        public virtual bool Connect(int vendorID, int productID, string serial)
        {
            IsConnected = false;
            return false;
        }

        public void SetTimeout(int milisec, Direction direction)
        {
            _timeouts[(int)direction] = milisec;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (!IsConnected) throw new InvalidOperationException("USB socket is not connected.");
            return 0;
        }

        public int Write(byte[] buffer, int offset, int count)
        {
            if (!IsConnected) throw new InvalidOperationException("USB socket is not connected.");
            return 0;
        }

        public void Close()
        {
            IsConnected = false;
        }
    }

    public class BrUsbGenericSocket : BrUsbSocket
    {
        public static bool FindDevice(int vendorID, int productID, string serial)
        {
            return false;
        }
    }

    public class BrUsbPrintSocket : BrUsbSocket
    {
    }

    public class BrUsbScanSocket : BrUsbSocket
    {
    }

    public static class BrUsb
    {
        public static bool ValidateDeviceConnection(int vendorID, int productID, string serial)
        {
            return BrUsbGenericSocket.FindDevice(vendorID, productID, serial);
        }
    }
}
