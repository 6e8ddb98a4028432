/*
 * Maps phone book types between the app's DataControlPhoneBookType and the kit's PhoneBookType,
 * passing the one table to GenericConverter for either direction.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class DataControlPhoneBookTypeConverter
    {
        /// <summary>
        /// Three rows: Unknown, Abbreviated and OneTouch. Each pairs the prefixed app name with the
        /// kit's short name. Keys must be distinct, since the collection initializer adds each row
        /// and a repeated key throws when the class is first used.
        /// </summary>
        private static readonly Dictionary<DataControlPhoneBookType, Norvirex.AppDevKit.DataControl.PhoneBookType> convertTable =
            new Dictionary<DataControlPhoneBookType, Norvirex.AppDevKit.DataControl.PhoneBookType>()
            {
                {DataControlPhoneBookType.DataControlPhoneBookTypeUnknown,  Norvirex.AppDevKit.DataControl.PhoneBookType.Unknown},
                {DataControlPhoneBookType.DataControlPhoneBookTypeAbbreviated,  Norvirex.AppDevKit.DataControl.PhoneBookType.Abbreviated},
                {DataControlPhoneBookType.DataControlPhoneBookTypeOneTouch,  Norvirex.AppDevKit.DataControl.PhoneBookType.OneTouch},
            };

        public static Norvirex.AppDevKit.DataControl.PhoneBookType Convert(DataControlPhoneBookType dataControlPhoneBookType)
        {
            return GenericConverter.Convert(convertTable, dataControlPhoneBookType);
        }

        public static DataControlPhoneBookType Convert(Norvirex.AppDevKit.DataControl.PhoneBookType phoneBookType)
        {
            return GenericConverter.Convert(convertTable, phoneBookType);
        }
    }
}
