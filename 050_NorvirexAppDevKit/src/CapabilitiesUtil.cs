/*
 * Extension helpers over the capability interfaces. One collects the phone-book capabilities for
 * the GENERAL and REMOTE_MACHINE types, in that order. The other reaches phone-number capabilities
 * only through a general phone-book capability object.
 */
using System.Collections.Generic;

using Norvirex.DataControl;

namespace Norvirex.AppDevKit
{
    static class ExtendCapabilities
    {
        internal static List<IBrPhoneBookCaps> GetPhoneBookCapsList(this IBrCapabilities capabilities)
        {
            List<IBrPhoneBookCaps> resultPhoneBookCapsList = new List<IBrPhoneBookCaps>();
            List<BrPhoneBookType> phoenixPhoneBookTypeList = new List<BrPhoneBookType>() { BrPhoneBookType.GENERAL, BrPhoneBookType.REMOTE_MACHINE };
            phoenixPhoneBookTypeList.ForEach((BrPhoneBookType phoenixPhoneBookType) =>
            {
                // A null capabilities object yields an empty list instead of an exception, and a
                // type with no phone book is skipped, so the list may be shorter.
                if (capabilities != null)
                {
                    IBrPhoneBookCaps phoenixPhoneBookCaps = capabilities.getPhoneBook(phoenixPhoneBookType);
                    if (phoenixPhoneBookCaps != null)
                    {
                        resultPhoneBookCapsList.Add(phoenixPhoneBookCaps);
                    }
                }
            });
            return resultPhoneBookCapsList;
        }
    }

    static class ExtendPhoneBook
    {
        internal static IBrPhoneNumberCaps GetPhoneNumberCaps(this IBrPhoneBookCaps phoneBookCaps)
        {
            // Any other phone-book kind, and null, returns null. The general kind is queried with
            // a null argument.
            if (phoneBookCaps is IBrGeneralPhoneBookCaps)
            {
                return ((IBrGeneralPhoneBookCaps)phoneBookCaps).getPhoneNumberCaps(null);
            }
            return null;
        }
    }
}
