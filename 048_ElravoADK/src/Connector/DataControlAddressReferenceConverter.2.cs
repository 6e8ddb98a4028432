/*
 * Translates address-reference values between the descriptor enum in
 * Elravo.Common.Descriptor.Element and the AddressReference enum of the Norvirex data-control kit,
 * in both directions. Both overloads hand the same lookup table to GenericConverter.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.AppDevKit.DataControl;

namespace Elravo.ADK.Connector
{
	internal class DataControlAddressReferenceConverter
	{
		/// <summary>
		/// This one table serves both directions. Each key and each value appears once, so a lookup
		/// either way finds at most one entry. A value added to either enum needs a pair here
		/// before either overload can map it.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.DataControlAddressReference, AddressReference> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.DataControlAddressReference, AddressReference>
		{
			{ Elravo.Common.Descriptor.Element.DataControlAddressReference.DataControlAddressReferenceDestination, AddressReference.DataControlAddressReferenceDestination },
			{ Elravo.Common.Descriptor.Element.DataControlAddressReference.DataControlAddressReferenceReceived, AddressReference.DataControlAddressReferenceReceived },
			{ Elravo.Common.Descriptor.Element.DataControlAddressReference.DataControlAddressReferenceRelayInitiator, AddressReference.DataControlAddressReferenceRelayInitiator }
		};

		public static AddressReference Convert(Elravo.Common.Descriptor.Element.DataControlAddressReference dataControlAddressReference)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlAddressReference, AddressReference>(convertTable, dataControlAddressReference);
		}

		public static Elravo.Common.Descriptor.Element.DataControlAddressReference Convert(AddressReference addressReference)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlAddressReference, AddressReference>(convertTable, addressReference);
		}
	}
}
