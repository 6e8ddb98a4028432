/*
 * Converts scan color modes between the descriptor's ScanColorType and the kit's ScanColor through
 * one static seven-entry table shared by both Convert overloads.
 */
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class ScanColorTypeElementConverter
    {
        #region Private fields

        /// <summary>
        /// Names differ on several rows: Binary pairs with BinaryI, COLORTYPE_TRUE_GRAY with
        /// TrueGray and COLORTYPE_AUTO with Auto, while BinaryA stays BinaryA. Undefine has its own
        /// entry, so it converts like any other value.
        /// </summary>
        private static readonly Dictionary<ScanColorType, ScanColor> convertTable =
                            new Dictionary<ScanColorType, ScanColor>()
        {
                { ScanColorType.Undefine, ScanColor.Undefine },
                { ScanColorType.Gray, ScanColor.Gray },
                { ScanColorType.Color, ScanColor.Color },
                { ScanColorType.Binary, ScanColor.BinaryI },
                { ScanColorType.BinaryA,ScanColor.BinaryA },
                { ScanColorType.COLORTYPE_TRUE_GRAY, ScanColor.TrueGray },
                { ScanColorType.COLORTYPE_AUTO, ScanColor.Auto }
        };

        #endregion Private fields
        #region Public method

        public static ScanColor Convert(ScanColorType color)
        {
            return GenericConverter.Convert(convertTable, color);
        }

        /// <summary>
        /// Kit to descriptor: kit BinaryI returns ScanColorType.Binary, found by matching the
        /// table's values.
        /// </summary>
        public static ScanColorType Convert(ScanColor color)
        {
            return GenericConverter.Convert(convertTable, color);
        }

        #endregion Public method
    }
}
