/*
 * Maps print color enums between Elravo and the kit through one four-entry table. Elravo-to-kit
 * conversion uses a key lookup, and kit-to-Elravo conversion uses the reverse value search. Each
 * kit value appears once, so the reverse lookup is unambiguous, and a value outside the table
 * throws ArgumentException.
 */
using System;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    class PrintColorElementConverter
    {
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.PrintColor, Norvirex.AppDevKit.Print.PrintColor> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.PrintColor, Norvirex.AppDevKit.Print.PrintColor>()
        {
            {Elravo.Common.Descriptor.Element.PrintColor.UnknownPrintColor, Norvirex.AppDevKit.Print.PrintColor.Unknown},
            {Elravo.Common.Descriptor.Element.PrintColor.Color, Norvirex.AppDevKit.Print.PrintColor.Color},
            {Elravo.Common.Descriptor.Element.PrintColor.Gray, Norvirex.AppDevKit.Print.PrintColor.Gray},
            {Elravo.Common.Descriptor.Element.PrintColor.BlackWhite, Norvirex.AppDevKit.Print.PrintColor.BlackWhite},
        };

        public static Norvirex.AppDevKit.Print.PrintColor Convert(Elravo.Common.Descriptor.Element.PrintColor color)
        {
            return GenericConverter.Convert(convertTable, color);
        }

        public static Elravo.Common.Descriptor.Element.PrintColor Convert(Norvirex.AppDevKit.Print.PrintColor color)
        {
            // Overload resolution picks this method by the kit parameter type, which makes
            // GenericConverter search values instead of keys.
            return GenericConverter.Convert(convertTable, color);
        }
    }
}
