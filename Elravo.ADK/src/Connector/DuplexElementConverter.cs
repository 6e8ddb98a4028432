/*
 * Converts duplex settings between the descriptor's Duplex enum and the kit's Duplex enum in both
 * directions. One three-entry table pairs LongEdge, ShortEdge and Off by name.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class DuplexElementConverter
    {
        #region Private fields

        private static readonly Dictionary<Duplex, Norvirex.AppDevKit.Common.Duplex> convertTable =
            new Dictionary<Duplex, Norvirex.AppDevKit.Common.Duplex>()
            {
                { Duplex.LongEdge, Norvirex.AppDevKit.Common.Duplex.LongEdge },
                { Duplex.ShortEdge, Norvirex.AppDevKit.Common.Duplex.ShortEdge },
                { Duplex.Off, Norvirex.AppDevKit.Common.Duplex.Off },
            };

        #endregion Private fields
        #region Public method

        public static Norvirex.AppDevKit.Common.Duplex Convert(Duplex duplex)
        {
            return GenericConverter.Convert(convertTable, duplex);
        }

        /// <summary>
        /// Kit to descriptor: the kit value is found among the table's values, e.g. kit ShortEdge
        /// returns Duplex.ShortEdge. Lookup exceptions propagate to the caller.
        /// </summary>
        public static Duplex Convert(Norvirex.AppDevKit.Common.Duplex duplex)
        {
            return GenericConverter.Convert(convertTable, duplex);
        }

        #endregion Public method
    }
}
