/*
 * Converts printer supply types between the element enum and the SDK enum, both overloads sharing
 * one seven-entry table read through GenericConverter.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    internal class PrintSupplyTypeElementConverter
    {
        public static PrintSupplyType Convert(Common.Descriptor.Element.PrintSupplyType bin)
        {
            return GenericConverter.Convert(convertTable, bin);
        }

        /// <summary>
        /// Reverse direction: SDK Stapling comes back as Staple.
        /// </summary>
        public static Common.Descriptor.Element.PrintSupplyType Convert(PrintSupplyType bin)
        {
            return GenericConverter.Convert(convertTable, bin);
        }

        /// <summary>
        /// Staple pairs with Stapling, CARTRIDGE with Cartridge, SIMPLECARTRIDGE with
        /// SimpleCartridge and TANK with Tank; Unknown, None and OneSided keep their names. Any
        /// supply type outside these seven throws ArgumentException in either direction.
        /// </summary>
        private static readonly Dictionary<Common.Descriptor.Element.PrintSupplyType, PrintSupplyType> convertTable = new Dictionary<Common.Descriptor.Element.PrintSupplyType, PrintSupplyType>()
        {
            { Common.Descriptor.Element.PrintSupplyType.Unknown, PrintSupplyType.Unknown },
            { Common.Descriptor.Element.PrintSupplyType.None, PrintSupplyType.None },
            { Common.Descriptor.Element.PrintSupplyType.OneSided, PrintSupplyType.OneSided },
            { Common.Descriptor.Element.PrintSupplyType.Staple, PrintSupplyType.Stapling },
            { Common.Descriptor.Element.PrintSupplyType.CARTRIDGE, PrintSupplyType.Cartridge },
            { Common.Descriptor.Element.PrintSupplyType.SIMPLECARTRIDGE, PrintSupplyType.SimpleCartridge },
            { Common.Descriptor.Element.PrintSupplyType.TANK, PrintSupplyType.Tank }
        };
    }
}
