/*
 * Converts scan paper sources between the descriptor's ScanPaperSource and the kit's
 * Scan.ScanPaperSource. The two types share a simple name, so the kit side is written fully
 * qualified throughout. One five-entry table serves both directions.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class ScanPaperSourceElementConverter
    {
        #region Private fields

        /// <summary>
        /// AdfAuto, AdfADuplex, FrontGlass, AdfSimplex and AdfDuplex pair by name. AdfADuplex and
        /// AdfDuplex are separate entries on both sides and must stay separate, or the reverse
        /// lookup would lose one of them.
        /// </summary>
        private static readonly Dictionary<ScanPaperSource, Norvirex.AppDevKit.Scan.ScanPaperSource> convertTable =
            new Dictionary<ScanPaperSource, Norvirex.AppDevKit.Scan.ScanPaperSource>()
            {
                { ScanPaperSource.AdfAuto, Norvirex.AppDevKit.Scan.ScanPaperSource.AdfAuto },
                { ScanPaperSource.AdfADuplex, Norvirex.AppDevKit.Scan.ScanPaperSource.AdfADuplex },
                { ScanPaperSource.FrontGlass, Norvirex.AppDevKit.Scan.ScanPaperSource.FrontGlass },
                { ScanPaperSource.AdfSimplex, Norvirex.AppDevKit.Scan.ScanPaperSource.AdfSimplex },
                { ScanPaperSource.AdfDuplex, Norvirex.AppDevKit.Scan.ScanPaperSource.AdfDuplex },
            };

        #endregion Private fields
        #region Public method

        public static Norvirex.AppDevKit.Scan.ScanPaperSource Convert(ScanPaperSource source)
        {
            return GenericConverter.Convert(convertTable, source);
        }

        /// <summary>
        /// Kit to descriptor: kit FrontGlass returns ScanPaperSource.FrontGlass. Lookup exceptions
        /// propagate to the caller.
        /// </summary>
        public static ScanPaperSource Convert(Norvirex.AppDevKit.Scan.ScanPaperSource source)
        {
            return GenericConverter.Convert(convertTable, source);
        }

        #endregion Public method
    }
}
