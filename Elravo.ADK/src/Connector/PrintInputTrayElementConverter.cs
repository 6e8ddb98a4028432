/*
 * Translates paper input trays between the element enum and the SDK enum, with both Convert
 * overloads reading the same table through GenericConverter, forward by key and backward by value.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    internal class PrintInputTrayElementConverter
    {
        /// <summary>
        /// Throws ArgumentException for element trays outside the table.
        /// </summary>
        public static PrintInputTray Convert(Common.Descriptor.Element.PrintInputTray tray)
        {
            return GenericConverter.Convert(convertTable, tray);
        }

        public static Common.Descriptor.Element.PrintInputTray Convert(PrintInputTray tray)
        {
            return GenericConverter.Convert(convertTable, tray);
        }

        /// <summary>
        /// Most pairs share a name, but LargeCapacity maps to LCC, MANUAL_TRAY to ManualTray, TRAY5
        /// to Tray5 and DEFAULT_TRAY to DefaultTray. LCC, LCC1 and LCC2 are separate SDK values, so
        /// SDK LCC converts back to LargeCapacity, not LCC1.
        /// </summary>
        private static readonly Dictionary<Common.Descriptor.Element.PrintInputTray, PrintInputTray> convertTable = new Dictionary<Common.Descriptor.Element.PrintInputTray, PrintInputTray>
        {
            { Common.Descriptor.Element.PrintInputTray.Auto, PrintInputTray.Auto },
            { Common.Descriptor.Element.PrintInputTray.LCC1, PrintInputTray.LCC1 },
            { Common.Descriptor.Element.PrintInputTray.LCC2, PrintInputTray.LCC2 },
            { Common.Descriptor.Element.PrintInputTray.Tray1, PrintInputTray.Tray1 },
            { Common.Descriptor.Element.PrintInputTray.Tray2, PrintInputTray.Tray2 },
            { Common.Descriptor.Element.PrintInputTray.Tray3, PrintInputTray.Tray3 },
            { Common.Descriptor.Element.PrintInputTray.Tray4, PrintInputTray.Tray4 },
            { Common.Descriptor.Element.PrintInputTray.MultiPurpose, PrintInputTray.MultiPurpose },
            { Common.Descriptor.Element.PrintInputTray.LargeCapacity, PrintInputTray.LCC },
            { Common.Descriptor.Element.PrintInputTray.MANUAL_TRAY, PrintInputTray.ManualTray },
            { Common.Descriptor.Element.PrintInputTray.TRAY5, PrintInputTray.Tray5 },
            { Common.Descriptor.Element.PrintInputTray.DEFAULT_TRAY, PrintInputTray.DefaultTray }
        };
    }
}
