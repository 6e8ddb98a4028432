/*
 * Maps fax dial prefix modes between the app's FaxTxDialPrefixMode and the kit's DialPrefixMode
 * through extension methods that share one table.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;
using Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK.Connector
{
    internal static class FaxTxDialPrefixModeElementConverter
    {
        /// <summary>
        /// User pairs with DialPrefix1 and Admin with DialPrefix2. The names do not show this
        /// pairing, so check this table rather than the names.
        /// </summary>
        private static readonly Dictionary<FaxTxDialPrefixMode, DialPrefixMode> convertTable =
            new Dictionary<FaxTxDialPrefixMode, DialPrefixMode>()
            {
                { FaxTxDialPrefixMode.User, DialPrefixMode.DialPrefix1 },
                { FaxTxDialPrefixMode.Admin, DialPrefixMode.DialPrefix2 },
            };

        public static DialPrefixMode Convert(this FaxTxDialPrefixMode faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }

        public static FaxTxDialPrefixMode Convert(this DialPrefixMode faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }
    }
}
