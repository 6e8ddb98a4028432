/*
 * Returns phone number caps only for a general phone book caps object, passing null to
 * getPhoneNumberCaps. Any other caps type, or a null input, yields null.
 */
using Norvirex.DataControl;

namespace Norvirex.AppDevKit.DataControl
{
    internal static class ExtendPhoneBook
    {
        internal static IBrPhoneNumberCaps GetPhoneNumberCaps(this IBrPhoneBookCaps phoneBookCaps)
        {
            if (phoneBookCaps is IBrGeneralPhoneBookCaps)
            {
                return ((IBrGeneralPhoneBookCaps)phoneBookCaps).getPhoneNumberCaps(null);
            }

            else
            {
                return null;
            }
        }
    }
}
