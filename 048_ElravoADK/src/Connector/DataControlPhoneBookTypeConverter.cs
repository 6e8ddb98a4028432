/*
 * Converts the phone book type between the descriptor enum and AppDevKit PhoneBookType for
 * SpeedDial_1Touch, SpeedDial_2Touch and SpeedDial. Each maps to the same-named member, and one
 * static table backs both Convert overloads.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class DataControlPhoneBookTypeConverter
    {
        static readonly Dictionary<DataControlPhoneBookType, Norvirex.AppDevKit.DataControl.PhoneBookType> convertTable;

        static DataControlPhoneBookTypeConverter()
        {
            // Values on the right must stay distinct; if two keys shared one value, a lookup from
            // the AppDevKit side could not tell which key was meant.
            convertTable = new Dictionary<DataControlPhoneBookType, Norvirex.AppDevKit.DataControl.PhoneBookType>
            {
                {DataControlPhoneBookType.SpeedDial_1Touch, Norvirex.AppDevKit.DataControl.PhoneBookType.SpeedDial_1Touch},
                {DataControlPhoneBookType.SpeedDial_2Touch, Norvirex.AppDevKit.DataControl.PhoneBookType.SpeedDial_2Touch},
                {DataControlPhoneBookType.SpeedDial, Norvirex.AppDevKit.DataControl.PhoneBookType.SpeedDial}
            };
        }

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
