/*
 * Converts scan-area units between the descriptor's ScanArea.Types.ScanUnit, aliased as Types, and
 * the kit's ScanArea.ScanUnit. It pairs Mm, MDpi and Pixel by name in one table that both
 * overloads read.
 */
using Norvirex.AppDevKit.Scan;
using System.Collections.Generic;
using Types = Elravo.Common.Descriptor.Element.ScanArea.Types;

namespace Elravo.ADK.Connector
{
    internal class ScanUnitElementConverter
    {
        #region Private fields

        private static readonly Dictionary<Types.ScanUnit, ScanArea.ScanUnit> convertTable =
                            new Dictionary<Types.ScanUnit, ScanArea.ScanUnit>()
        {
                { Types.ScanUnit.Mm, ScanArea.ScanUnit.Mm },
                { Types.ScanUnit.MDpi, ScanArea.ScanUnit.MDpi },
                { Types.ScanUnit.Pixel,ScanArea.ScanUnit.Pixel }
        };

        #endregion Private fields
        #region Public method

        /// <summary>
        /// The return type is fully qualified to name the kit's ScanArea, while the Types alias
        /// covers the descriptor side. For example, Types.ScanUnit.Pixel gives
        /// ScanArea.ScanUnit.Pixel.
        /// </summary>
        public static Norvirex.AppDevKit.Scan.ScanArea.ScanUnit Convert(Types.ScanUnit unit)
        {
            return GenericConverter.Convert(convertTable, unit);
        }

        public static Types.ScanUnit Convert(Norvirex.AppDevKit.Scan.ScanArea.ScanUnit unit)
        {
            return GenericConverter.Convert(convertTable, unit);
        }

        #endregion Public method
    }
}
