/*
 * Maps auto dial prefix modes between the app's DeviceAutoDialPrefixMode and the kit's
 * BrDeviceDialPrefixMode through extension methods, so a value of either type can call Convert on
 * itself; one eleven-row table serves both directions.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;
using Norvirex.Common.Device;


namespace Elravo.ADK.Connector
{
    /// <summary>
    /// OFF pairs with BrDeviceDialPrefixMode.None, while DeviceAutoDialPrefixMode.None pairs with
    /// NotUse, so matching members by name would give the wrong mode. Likewise, ON pairs with
    /// BR_DEVICE_DIAL_PREFIX_MODE_AUTO, UNKNOWN with NOT_SPECIFIED and DefaultMode with
    /// DEFAULT_MODE. ALWAYS, OnlyPbx and ReplacePbxOnly match their counterparts by meaning despite
    /// the differing case.
    /// </summary>
    internal static class DeviceAutoDialPrefixModeElementConverter
    {
        /// <summary>
        /// Unspecified pairs with OtherSetting, None with NotUse, and Dp1 and Dp2 with DialPrefix1
        /// and DialPrefix2; the modes a device reports pair with the app's of the same meaning.
        /// </summary>
        private static readonly Dictionary<DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode> convertTable =
            new Dictionary<DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode>()
            {
                { DeviceAutoDialPrefixMode.Unspecified, BrDeviceDialPrefixMode.OtherSetting },
                { DeviceAutoDialPrefixMode.None, BrDeviceDialPrefixMode.NotUse },
                { DeviceAutoDialPrefixMode.Dp1, BrDeviceDialPrefixMode.DialPrefix1 },
                { DeviceAutoDialPrefixMode.Dp2, BrDeviceDialPrefixMode.DialPrefix2 },
                { DeviceAutoDialPrefixMode.UNKNOWN, BrDeviceDialPrefixMode.NOT_SPECIFIED },
                { DeviceAutoDialPrefixMode.OFF, BrDeviceDialPrefixMode.None },
                { DeviceAutoDialPrefixMode.ON, BrDeviceDialPrefixMode.BR_DEVICE_DIAL_PREFIX_MODE_AUTO },
                { DeviceAutoDialPrefixMode.ALWAYS, BrDeviceDialPrefixMode.Always },
                { DeviceAutoDialPrefixMode.OnlyPbx, BrDeviceDialPrefixMode.OnlyPbx },
                { DeviceAutoDialPrefixMode.ReplacePbxOnly, BrDeviceDialPrefixMode.ReplacePbxOnly },
                { DeviceAutoDialPrefixMode.DefaultMode, BrDeviceDialPrefixMode.DEFAULT_MODE },
            };

        public static BrDeviceDialPrefixMode Convert(this DeviceAutoDialPrefixMode faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }

        public static DeviceAutoDialPrefixMode Convert(this BrDeviceDialPrefixMode faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }
    }
}
