/*
 * Converts print color settings between the element enum and the SDK enum through a shared table,
 * used forward by key and backward by value.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    internal class PrintColorElementConverter
    {
        public static PrintColor Convert(Common.Descriptor.Element.PrintColor color)
        {
            return GenericConverter.Convert(convertTable, color);
        }

        public static Common.Descriptor.Element.PrintColor Convert(PrintColor color)
        {
            return GenericConverter.Convert(convertTable, color);
        }

        /// <summary>
        /// AutoSelect, ColorOff, ColorOn and GrayScale pair by identical names; any value not
        /// listed throws ArgumentException in either direction.
        /// </summary>
        private static readonly Dictionary<Common.Descriptor.Element.PrintColor, PrintColor> convertTable = new Dictionary<Common.Descriptor.Element.PrintColor, PrintColor>
        {
            { Common.Descriptor.Element.PrintColor.AutoSelect, PrintColor.AutoSelect },
            { Common.Descriptor.Element.PrintColor.ColorOff, PrintColor.ColorOff },
            { Common.Descriptor.Element.PrintColor.ColorOn, PrintColor.ColorOn },
            { Common.Descriptor.Element.PrintColor.GrayScale, PrintColor.GrayScale }
        };
    }
}
