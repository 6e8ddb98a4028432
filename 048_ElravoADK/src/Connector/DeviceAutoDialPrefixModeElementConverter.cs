/*
 * Converts the automatic dial prefix mode between the descriptor enum and BrDeviceDialPrefixMode,
 * pairing FromOutside, FromLocal, FromLong and FromInternational with Outside, Local, Long and
 * International. The class is static and both Convert methods are extension methods, so a caller
 * can write mode.Convert() on either enum and get the other.
 */
using System.Collections.Generic;
using Norvirex.Common.Device;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal static class DeviceAutoDialPrefixModeElementConverter
    {
        static readonly Dictionary<DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode> convertTable;
        static DeviceAutoDialPrefixModeElementConverter()
        {
            convertTable = new Dictionary<DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode>
            {
                {DeviceAutoDialPrefixMode.FromOutside, BrDeviceDialPrefixMode.Outside},
                {DeviceAutoDialPrefixMode.FromLocal, BrDeviceDialPrefixMode.Local},
                {DeviceAutoDialPrefixMode.FromLong, BrDeviceDialPrefixMode.Long},
                {DeviceAutoDialPrefixMode.FromInternational, BrDeviceDialPrefixMode.International}
            };
        }

        /// <summary>
        /// The two extension methods extend different enum types, so any call matches exactly one
        /// of them.
        /// </summary>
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
