/*
 * Maps dial address types between the app's DataControlDialAddressType and the kit's
 * DialAddressType through one two-row table that both Convert overloads share.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class DataControlDialAddressTypeConverter
    {
        /// <summary>
        /// Only Notset and InternetFaxAddress have rows, and both sides use the same member names;
        /// a member added to either enum has no pairing until a row is added here.
        /// </summary>
        private static readonly Dictionary<DataControlDialAddressType, Norvirex.AppDevKit.DataControl.DialAddressType> convertTable =
            new Dictionary<DataControlDialAddressType, Norvirex.AppDevKit.DataControl.DialAddressType>()
            {
                {DataControlDialAddressType.Notset,  Norvirex.AppDevKit.DataControl.DialAddressType.Notset},
                {DataControlDialAddressType.InternetFaxAddress,  Norvirex.AppDevKit.DataControl.DialAddressType.InternetFaxAddress},
            };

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
