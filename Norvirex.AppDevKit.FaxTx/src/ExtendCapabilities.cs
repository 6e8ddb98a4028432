/*
 * Collects the phone book capabilities a device reports for the speed and one-touch book types
 * into one list, adding only the types for which the device returns a non-null capability object.
 */
using Norvirex.DataControl;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.FaxTx {
	internal static class ExtendCapabilities {
		/// <summary>
		/// Returns a list of Norvirex.DataControl.IBrPhoneBookCaps
		/// </summary>
		/// <returns>null is returned if the relevant capability cannot be acquired.</returns>
		internal static List<IBrPhoneBookCaps> GetPhoneBookCapsList(this IBrCapabilities capabilities) {
			List<IBrPhoneBookCaps> resultPhoneBookCapsList = new List<IBrPhoneBookCaps>();
			// The order is fixed: the speed book comes first, then the one-touch book. A null
			// capabilities object gives an empty list, not null.
			new List<BrPhoneBookType>() { BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED, BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH }.ForEach(delegate (BrPhoneBookType phoenixPhoneBookType) {
				if (capabilities != null) {
					IBrPhoneBookCaps addPhoneBookCaps = capabilities.getPhoneBook(phoenixPhoneBookType);
					if (addPhoneBookCaps != null) {
						resultPhoneBookCapsList.Add(addPhoneBookCaps);
					}
				}
			});
			return resultPhoneBookCapsList;
		}
	}
}
