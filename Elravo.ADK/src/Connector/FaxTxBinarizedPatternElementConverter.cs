/*
 * Maps the fax binarization pattern between the app's FaxTxBinarizedPattern and the kit's
 * FaxImageBinarizationPattern through extension methods that share one table.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;
using Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK.Connector
{
    internal static class FaxTxBinarizedPatternElementConverter
    {
        /// <summary>
        /// Auto pairs with Auto and Text with TextPriority. These two rows are the whole mapping,
        /// so no other pattern has a counterpart on either side.
        /// </summary>
        private static readonly Dictionary<FaxTxBinarizedPattern, FaxImageBinarizationPattern> convertTable =
            new Dictionary<FaxTxBinarizedPattern, FaxImageBinarizationPattern>()
            {
                { FaxTxBinarizedPattern.Auto, FaxImageBinarizationPattern.Auto },
                { FaxTxBinarizedPattern.Text, FaxImageBinarizationPattern.TextPriority },
            };

        public static FaxImageBinarizationPattern Convert(this FaxTxBinarizedPattern binarizedPattern)
        {
            return GenericConverter.Convert(convertTable, binarizedPattern);
        }

        public static FaxTxBinarizedPattern Convert(this FaxImageBinarizationPattern binarizedPattern)
        {
            return GenericConverter.Convert(convertTable, binarizedPattern);
        }
    }
}
