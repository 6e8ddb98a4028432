/*
 * Collects the capability objects for the speed and one-touch phone books from an IBrCapabilities.
 */
using System.Collections.Generic;

using Norvirex.DataControl;

namespace Norvirex.AppDevKit.DataControl
{
    internal static class ExtendCapabilities
    {
        /// <summary>
        /// Books are queried speed first, then one-touch. A null capabilities object gives an empty
        /// list, and a book whose caps are null is left out, so the list holds zero to two entries.
        /// </summary>
        internal static List<IBrPhoneBookCaps> GetPhoneBookCapsList(this IBrCapabilities capabilities)
        {
            var resultPhoneBookCapsList = new List<IBrPhoneBookCaps>();

            var types = new List<BrPhoneBookType> 
                {
                    BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED,
                    BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH
                };

            types.ForEach(phoenixPhoneBookType => 
                {
                    if (capabilities != null)
                    {
                        var phonebookCaps = capabilities.getPhoneBook(phoenixPhoneBookType);
                        if (phonebookCaps != null)
                        {
                            resultPhoneBookCapsList.Add(phonebookCaps);
                        }
                    }
                });

            return resultPhoneBookCapsList;
        }
    }
}
