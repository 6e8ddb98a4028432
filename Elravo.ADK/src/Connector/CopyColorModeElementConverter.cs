/*
 * Maps copy colour settings between the app's CopyColorMode and the kit's BrColorMode in both
 * directions through one two-row table, and reports whether a BrColorMode has a counterpart.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyColorModeElementConverter
    {
        /// <summary>
        /// Keyed by CopyColorMode, and both Convert overloads pass this same table, so one row
        /// serves both directions.
        /// </summary>
        private static readonly Dictionary<CopyColorMode, BrColorMode> convertTable =
            new Dictionary<CopyColorMode, BrColorMode>
            {
                { CopyColorMode.ColorModeColor, BrColorMode.Color },
                { CopyColorMode.ColorModeMonochrome, BrColorMode.BlackAndWhite }
            };

        public static CopyColorMode Convert(BrColorMode colorMode)
        {
            return GenericConverter.Convert(convertTable, colorMode);
        }

        public static BrColorMode Convert(CopyColorMode colorMode)
        {
            return GenericConverter.Convert(convertTable, colorMode);
        }

        /// <summary>
        /// Searches the table's values: Color and BlackAndWhite give true, and any other
        /// BrColorMode gives false.
        /// </summary>
        public static bool IsSupportedParam(BrColorMode param)
        {
            return convertTable.ContainsValue(param);
        }
    }
}
