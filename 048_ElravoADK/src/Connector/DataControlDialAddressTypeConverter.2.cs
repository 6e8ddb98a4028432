/*
 * Maps the descriptor's dial address type to the kit's DialAddressType and back, using one
 * two-entry table for both directions. The kit names drop the DialAddressType infix, so the
 * descriptor's Fax member pairs with DataControlFax.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.AppDevKit.DataControl;

namespace Elravo.ADK.Connector
{
	internal class DataControlDialAddressTypeConverter
	{
		/// <summary>
		/// Both overloads read this table. C# picks the overload by argument type, so the forward
		/// call passes the descriptor value and the reverse call passes the kit value.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.DataControlDialAddressType, DialAddressType> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.DataControlDialAddressType, DialAddressType>
		{
			{ Elravo.Common.Descriptor.Element.DataControlDialAddressType.DataControlDialAddressTypeFax, DialAddressType.DataControlFax },
			{ Elravo.Common.Descriptor.Element.DataControlDialAddressType.DataControlDialAddressTypeIFax, DialAddressType.DataControlIFax }
		};

		public static DialAddressType Convert(Elravo.Common.Descriptor.Element.DataControlDialAddressType dataControlDialAddressType)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlDialAddressType, DialAddressType>(convertTable, dataControlDialAddressType);
		}

		public static Elravo.Common.Descriptor.Element.DataControlDialAddressType Convert(DialAddressType dialAddressType)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlDialAddressType, DialAddressType>(convertTable, dialAddressType);
		}
	}
}
