/*
 * Internal enum that maps a USB vendor name to its 16-bit ID.
 */
namespace Norvirex.AppDevKit.Discovery
{
    enum UsbVendor : ushort
    {
        JL = 0x34FA
    }
}
