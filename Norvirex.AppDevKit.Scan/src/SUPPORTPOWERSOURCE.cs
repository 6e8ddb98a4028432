/*
 * One flag per power source the device supports: AC, USB, USB with capacitor, battery; each
 * marshals as a single byte, not a four-byte BOOL.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for power source supporetd setting.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SUPPORTPOWERSOURCE
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool ac;
        [MarshalAs(UnmanagedType.U1)]
        public bool usb;
        [MarshalAs(UnmanagedType.U1)]
        public bool usbWithCapacitor;
        [MarshalAs(UnmanagedType.U1)]
        public bool battery;
    }
}
