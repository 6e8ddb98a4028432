/*
 * Converts the dial address type between the descriptor enum and AppDevKit DialAddressType using a
 * two-entry static table of same-named members, AnyMethod and PublicLine. Both Convert overloads
 * hand the table and the value to GenericConverter, so a new member on either enum has a
 * counterpart only once a pair is added here.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class DataControlDialAddressTypeConverter
    {
        static readonly Dictionary<DataControlDialAddressType, Norvirex.AppDevKit.DataControl.DialAddressType> convertTable;

        static DataControlDialAddressTypeConverter()
        {
            convertTable = new Dictionary<DataControlDialAddressType, Norvirex.AppDevKit.DataControl.DialAddressType>
            {
                {DataControlDialAddressType.AnyMethod, Norvirex.AppDevKit.DataControl.DialAddressType.AnyMethod},
                {DataControlDialAddressType.PublicLine, Norvirex.AppDevKit.DataControl.DialAddressType.PublicLine}
            };
        }

        public static Norvirex.AppDevKit.DataControl.DialAddressType Convert(DataControlDialAddressType dataControlDialAddressType)
        {
            return GenericConverter.Convert(convertTable, dataControlDialAddressType);
        }

        public static DataControlDialAddressType Convert(Norvirex.AppDevKit.DataControl.DialAddressType dialAddressType)
        {
            return GenericConverter.Convert(convertTable, dialAddressType);
        }
    }
}
