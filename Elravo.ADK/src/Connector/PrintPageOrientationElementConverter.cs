/*
 * Converts page orientation between the element enum and the SDK enum in both directions via
 * GenericConverter and a shared table.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    internal class PrintPageOrientationElementConverter
    {
        /// <summary>
        /// Forward lookup by key; an orientation missing from the table throws ArgumentException.
        /// </summary>
        public static PrintPageOrientation Convert(Common.Descriptor.Element.PrintPageOrientation orientation)
        {
            return GenericConverter.Convert(convertTable, orientation);
        }

        public static Common.Descriptor.Element.PrintPageOrientation Convert(PrintPageOrientation orientation)
        {
            return GenericConverter.Convert(convertTable, orientation);
        }

        /// <summary>
        /// Four pairs with matching names: Portrait, Landscape and their Reverse forms. Keeping the
        /// values distinct keeps the reverse scan unambiguous.
        /// </summary>
        private static readonly Dictionary<Common.Descriptor.Element.PrintPageOrientation, PrintPageOrientation>  convertTable = new Dictionary<Common.Descriptor.Element.PrintPageOrientation, PrintPageOrientation>
        {
            { Common.Descriptor.Element.PrintPageOrientation.Portrait, PrintPageOrientation.Portrait },
            { Common.Descriptor.Element.PrintPageOrientation.Landscape, PrintPageOrientation.Landscape },
            { Common.Descriptor.Element.PrintPageOrientation.ReversePortrait, PrintPageOrientation.ReversePortrait },
            { Common.Descriptor.Element.PrintPageOrientation.ReverseLandscape, PrintPageOrientation.ReverseLandscape }
        };
    }
}
