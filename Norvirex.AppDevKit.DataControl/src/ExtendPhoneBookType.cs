/*
 * Converts between the device library's BrPhoneBookType and the data control PhoneBookType.
 */
using System.Collections.Generic;

using Norvirex.DataControl;

namespace Norvirex.AppDevKit.DataControl
{
    internal static class ExtendPhoneBookType
    {
        /// <summary>
        /// Only speed and one-touch map. Any other value returns null, which callers must check
        /// before using .Value.
        /// </summary>
        internal static PhoneBookType? ConvertToDataControlPhoneBookType(this BrPhoneBookType phoneBookType)
        {
            switch (phoneBookType)
            {
                case BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED:
                    return PhoneBookType.Speed;

                case BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH:
                    return PhoneBookType.OneTouch;

                default:
                    return null;
            }
        }

        /// <summary>
        /// All expands to speed then one-touch, the same order GetPhoneBookCapsList uses.
        /// Abbreviated, Unknown and any other value give an empty list rather than an error.
        /// </summary>
        internal static List<BrPhoneBookType> ConvertToPhoenixPhoneBookTypeList(this PhoneBookType dataConrolPhoneBookType)
        {
            var resultList = new List<BrPhoneBookType>();

            switch (dataConrolPhoneBookType)
            {
                case PhoneBookType.All:
                    resultList.Add(BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED);
                    resultList.Add(BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH);
                    break;

                case PhoneBookType.Speed:
                    resultList.Add(BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED);
                    break;

                case PhoneBookType.OneTouch:
                    resultList.Add(BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH);
                    break;
            }

            return resultList;
        }
    }
}
