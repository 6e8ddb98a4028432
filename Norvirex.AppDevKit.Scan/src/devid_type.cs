namespace Norvirex.AppDevKit.Scan
{
    public enum devid_type
    {
        /// <summary>
        /// Zero means unknown, and later values run from 1 upward.
        /// </summary>
        DEVID_TYPE_UNKNOWN = 0, // Unknown
        /// <summary>
        /// Each ID kind pairs with a particular interface type.
        /// </summary>
        DEVID_TYPE_DEVICENAME, // For TCPIP   IEEE1284 Device Name
        DEVID_TYPE_USBID, //  For USBIP   usb   VID&  PID
         DEVID_TYPE_NETADDR, // For TCPIP   IP Address
        DEVID_TYPE_LOCATIONID, // For WINSTI  wia_DevPropPort
        DEVID_TYPE_USBPORTNAME, // For USBPORT USB port name
    }
}
