/*
 * Maps the descriptor's automatic dial-prefix mode to the device-level BrDeviceDialPrefixMode from
 * Norvirex.Common.Device, and back. The FaxTx dial-prefix converter in this namespace targets the
 * kit's DialPrefixMode instead.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.Common.Device;

namespace Elravo.ADK.Connector
{
	internal class DeviceAutoDialPrefixModeElementConverter
	{
		/// <summary>
		/// Holds four pairs (Auto, None, NoSelect and Off), each matched to the
		/// BrDeviceDialPrefixMode member with the same suffix. Both overloads read this one table.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode>
		{
			{ Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.DeviceAutoDialPrefixModeAuto, BrDeviceDialPrefixMode.BrDeviceDialPrefixModeAuto },
			{ Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.DeviceAutoDialPrefixModeNone, BrDeviceDialPrefixMode.BrDeviceDialPrefixModeNone },
			{ Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.DeviceAutoDialPrefixModeNoSelect, BrDeviceDialPrefixMode.BrDeviceDialPrefixModeNoSelect },
			{ Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.DeviceAutoDialPrefixModeOff, BrDeviceDialPrefixMode.BrDeviceDialPrefixModeOff }
		};

		public static BrDeviceDialPrefixMode Convert(Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode faxTxResolution)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode>(convertTable, faxTxResolution);
		}

		/// <summary>
		/// In the reverse direction a device mode is looked up in the same table, so
		/// BrDeviceDialPrefixModeOff pairs with DeviceAutoDialPrefixModeOff.
		/// </summary>
		public static Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode Convert(BrDeviceDialPrefixMode faxTxResolution)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode, BrDeviceDialPrefixMode>(convertTable, faxTxResolution);
		}

	}
}
