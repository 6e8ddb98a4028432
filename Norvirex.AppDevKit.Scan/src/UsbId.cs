/*
 * USB vendor and product IDs, each a 16-bit unsigned value.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    public struct UsbId
    {
        public UInt16 idVendor;
        public UInt16 idProduct;
    }
}
