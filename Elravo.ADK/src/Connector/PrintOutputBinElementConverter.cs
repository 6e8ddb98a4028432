/*
 * Converts output bins between the element enum and the SDK enum, both overloads sharing one
 * ten-entry table read by key one way and by value the other.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    internal class PrintOutputBinElementConverter
    {
        public static PrintOutputBin Convert(Common.Descriptor.Element.PrintOutputBin bin)
        {
            return GenericConverter.Convert(convertTable, bin);
        }

        /// <summary>
        /// The reverse direction scans the table's values, so its cost grows with the table size.
        /// </summary>
        public static Common.Descriptor.Element.PrintOutputBin Convert(PrintOutputBin bin)
        {
            return GenericConverter.Convert(convertTable, bin);
        }

        /// <summary>
        /// Bins 1 to 7 and AutoSelect keep their names; LargeCapacity pairs with Lcc and
        /// BUILTIN_BIN with StandardBin, so SDK StandardBin converts back to BUILTIN_BIN. Bins
        /// outside the table throw ArgumentException.
        /// </summary>
        private static readonly Dictionary<Common.Descriptor.Element.PrintOutputBin, PrintOutputBin> convertTable = new Dictionary<Common.Descriptor.Element.PrintOutputBin, PrintOutputBin>
        {
            { Common.Descriptor.Element.PrintOutputBin.AutoSelect, PrintOutputBin.AutoSelect },
            { Common.Descriptor.Element.PrintOutputBin.Bin1, PrintOutputBin.Bin1 },
            { Common.Descriptor.Element.PrintOutputBin.Bin2, PrintOutputBin.Bin2 },
            { Common.Descriptor.Element.PrintOutputBin.Bin3, PrintOutputBin.Bin3 },
            { Common.Descriptor.Element.PrintOutputBin.Bin4, PrintOutputBin.Bin4 },
            { Common.Descriptor.Element.PrintOutputBin.Bin5, PrintOutputBin.Bin5 },
            { Common.Descriptor.Element.PrintOutputBin.Bin6, PrintOutputBin.Bin6 },
            { Common.Descriptor.Element.PrintOutputBin.Bin7, PrintOutputBin.Bin7 },
            { Common.Descriptor.Element.PrintOutputBin.LargeCapacity, PrintOutputBin.Lcc },
            { Common.Descriptor.Element.PrintOutputBin.BUILTIN_BIN, PrintOutputBin.StandardBin }
        };
    }
}
