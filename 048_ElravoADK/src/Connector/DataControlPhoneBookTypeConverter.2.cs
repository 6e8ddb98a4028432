/*
 * Converts phone-book types between the descriptor enum and the kit's PhoneBookType enum, both
 * ways, with one static three-pair table passed to GenericConverter. The pairs match member by
 * member: Common to Common, Indiv to Indiv and II to II.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.AppDevKit.DataControl;

namespace Elravo.ADK.Connector
{
	internal class DataControlPhoneBookTypeConverter
	{
		/// <summary>
		/// Shared by both Convert overloads. Each side holds distinct values, so the reverse lookup
		/// cannot hit two entries.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.DataControlPhoneBookType, PhoneBookType> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.DataControlPhoneBookType, PhoneBookType>
		{
			{ Elravo.Common.Descriptor.Element.DataControlPhoneBookType.DataControlPhoneBookTypeCommon, PhoneBookType.DataControlPhoneBookTypeCommon },
			{ Elravo.Common.Descriptor.Element.DataControlPhoneBookType.DataControlPhoneBookTypeIndiv, PhoneBookType.DataControlPhoneBookTypeIndiv },
			{ Elravo.Common.Descriptor.Element.DataControlPhoneBookType.DataControlPhoneBookTypeII, PhoneBookType.DataControlPhoneBookTypeII }
		};

		public static PhoneBookType Convert(Elravo.Common.Descriptor.Element.DataControlPhoneBookType dataControlPhoneBookType)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlPhoneBookType, PhoneBookType>(convertTable, dataControlPhoneBookType);
		}

		public static Elravo.Common.Descriptor.Element.DataControlPhoneBookType Convert(PhoneBookType phoneBookType)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlPhoneBookType, PhoneBookType>(convertTable, phoneBookType);
		}

	}
}
