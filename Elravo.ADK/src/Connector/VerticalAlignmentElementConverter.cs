/*
 * Converts vertical alignment between the descriptor's PrintScaling.Types.VerticalAlignment,
 * reached through the Types alias, and the kit's VerticalAlignment. One static table pairs Top,
 * Center and Bottom by name, and each Convert overload hands it to GenericConverter.
 */
using System.Collections.Generic;
using Types = Elravo.Common.Descriptor.Element.PrintScaling.Types;

namespace Elravo.ADK.Connector
{
    internal class VerticalAlignmentElementConverter
    {
        #region Private fields

        private static readonly Dictionary<Types.VerticalAlignment, Norvirex.AppDevKit.Common.VerticalAlignment> convertTable =
            new Dictionary<Types.VerticalAlignment, Norvirex.AppDevKit.Common.VerticalAlignment>()
            {
                { Types.VerticalAlignment.Top, Norvirex.AppDevKit.Common.VerticalAlignment.Top },
                { Types.VerticalAlignment.Center, Norvirex.AppDevKit.Common.VerticalAlignment.Center },
                { Types.VerticalAlignment.Bottom, Norvirex.AppDevKit.Common.VerticalAlignment.Bottom }
            };

        #endregion Private fields
        #region Public method

        public static Norvirex.AppDevKit.Common.VerticalAlignment Convert(Types.VerticalAlignment alignment)
        {
            return GenericConverter.Convert(convertTable, alignment);
        }

        /// <summary>
        /// Kit to descriptor: kit Bottom returns Types.VerticalAlignment.Bottom by matching the
        /// table's values. Nothing here catches a failed lookup.
        /// </summary>
        public static Types.VerticalAlignment Convert(Norvirex.AppDevKit.Common.VerticalAlignment alignment)
        {
            return GenericConverter.Convert(convertTable, alignment);
        }

        #endregion Public method
    }
}
