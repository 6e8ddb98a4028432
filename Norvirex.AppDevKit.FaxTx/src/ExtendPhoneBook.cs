using Norvirex.DataControl;


namespace Norvirex.AppDevKit.FaxTx {
	internal static class ExtendPhoneBook {
		/// <summary>
		/// Returns a Norvirex.DataControl.IBrPhoneNumberCaps if capabilities of the Norvirex.DataControl.IBrPhoneBookCaps could not acquired.
		/// </summary>
		/// <returns>null is returned if the relevant capability cannot be acquired.</returns>
		internal static IBrPhoneNumberCaps GetPhoneNumberCaps(this IBrPhoneBookCaps phoneBookCaps) {
			// Only general phone books expose number capabilities; other kinds return null.
			if (phoneBookCaps is IBrGeneralPhoneBookCaps) {
				return ((IBrGeneralPhoneBookCaps)phoneBookCaps).getPhoneNumberCaps(null);
			}
			return null;
		}
	}
}
