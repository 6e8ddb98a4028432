/*
 * Converts layout types between the descriptor's LayoutType and the kit's PrintLayout. One static
 * table of seven same-named entries is read by key in one overload and by value in the other.
 */
using Norvirex.AppDevKit.Print;
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class LayoutTypeElementConverter
    {
        #region Private fields

        /// <summary>
        /// A member of either enum left out of this table has no conversion in either direction,
        /// since both overloads read only these seven pairs.
        /// </summary>
        private static readonly Dictionary<LayoutType, PrintLayout> convertTable =
            new Dictionary<LayoutType, PrintLayout>()
            {
                { LayoutType.Type1, PrintLayout.Type1 },
                { LayoutType.Type2, PrintLayout.Type2 },
                { LayoutType.Type4, PrintLayout.Type4 },
                { LayoutType.Type9, PrintLayout.Type9 },
                { LayoutType.Type16, PrintLayout.Type16 },
                { LayoutType.Type2X1, PrintLayout.Type2X1 },
                { LayoutType.Type2X2, PrintLayout.Type2X2 },
            };

        #endregion Private fields
        #region Public method

        public static PrintLayout Convert(LayoutType layout)
        {
            return GenericConverter.Convert(convertTable, layout);
        }

        public static LayoutType Convert(PrintLayout layout)
        {
            return GenericConverter.Convert(convertTable, layout);
        }

        #endregion Public method
    }
}
