/*
 * Converts layout directions between the descriptor's LayoutDirection and the kit's
 * PrintLayoutDirection. It pairs the four same-named members in one static table that both
 * overloads read.
 */
using Norvirex.AppDevKit.Print;
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class LayoutDirectionElementConverter
    {
        #region Private fields

        private static readonly Dictionary<LayoutDirection, PrintLayoutDirection> convertTable =
            new Dictionary<LayoutDirection, PrintLayoutDirection>()
            {
                { LayoutDirection.RightDown, PrintLayoutDirection.RightDown },
                { LayoutDirection.DownRight, PrintLayoutDirection.DownRight },
                { LayoutDirection.LeftDown,PrintLayoutDirection.LeftDown },
                { LayoutDirection.DownLeft, PrintLayoutDirection.DownLeft }
            };

        #endregion Private fields
        #region Public method

        public static PrintLayoutDirection Convert(LayoutDirection direction)
        {
            return GenericConverter.Convert(convertTable, direction);
        }

        /// <summary>
        /// Kit to descriptor: PrintLayoutDirection.DownLeft returns LayoutDirection.DownLeft
        /// through a match on the table's values. Any lookup exception propagates to the caller.
        /// </summary>
        public static LayoutDirection Convert(PrintLayoutDirection direction)
        {
            return GenericConverter.Convert(convertTable, direction);
        }

        #endregion Public method
    }
}
