/*
 * Builds a Dial from a BrVcard. Telephone numbers win: if the card has any, its mail addresses are
 * ignored and the entry is typed DialNumber.
 */
using System;

using Norvirex.DataControl;

namespace Norvirex.AppDevKit.DataControl
{
    internal static class ExtendVcard
    {
        internal static Dial ConvertToDial(this BrVcard vcard)
        {
            var tels = vcard.getTel();
            var emails = vcard.getEmail();

            string dial1 = null;
            string dial2 = null;
            string mail = null;
            var addressType = DialAddressType.DialNumber;

            // 電話帳のどの型の宛先データがあるか調査してDialに格納
            if (tels != null && tels.Count > 0)
            {
                // Index 1 fills DialNumber1 and index 2 fills DialNumber2. A repeated index
                // overwrites the earlier number, and any other index throws
                // NotImplementedException.
                foreach (var tel in tels)
                {
                    var index = tel.getIndex();
                    var number = tel.getNumber(null);

                    if (index == 1)
                    {
                        dial1 = number;
                    }

                    else if (index == 2)
                    {
                        dial2 = number;
                    }

                    else
                    {
                        throw new NotImplementedException("Unreachable code.");
                    }
                }

                addressType = DialAddressType.DialNumber;
            }

            else if (emails != null && emails.Count > 0)
            {
                // Only the first mail address is used; further ones are dropped.
                mail = emails[0].getAddress(null);
                addressType = DialAddressType.MailAddress;
            }

            else
            {
                // A card with neither numbers nor mail addresses throws NotImplementedException.
                throw new NotImplementedException("Unreachable code.");
            }

            // The result is nullable. Reading .Value below throws InvalidOperationException when
            // the card's book is neither speed nor one-touch.
            var phoebookType = vcard.getPhoneBookType().ConvertToDataControlPhoneBookType();

            return new Dial
            {
                Name = vcard.getName(""),
                PhonicName = vcard.getSortString(""),
                DialNumber1 = dial1,
                DialNumber2 = dial2,
                MailAddress = mail,
                AddressType = addressType,
                PhoneBook = phoebookType.Value
            };
        }
    }
}
