/*
 * Translates copy paper sizes between the descriptor CopyPaperSize and the device-side BrPaperSize
 * through one static table that both Convert overloads pass to GenericConverter. IsSupportedParam
 * consults the same table but treats one listed size, PwhName, as unsupported. As a result, the
 * values that convert and the values reported as supported differ by that one entry.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyPaperSizeElementConverter
    {

        /// <summary>
        /// Unknown and Custom are listed like ordinary sizes, so they convert in both directions
        /// and count as supported; each pair links same-named members.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyPaperSize, BrPaperSize> convertTable =
            new Dictionary<CopyPaperSize, BrPaperSize>
            {
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Unknown, BrPaperSize.Unknown },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.A5,      BrPaperSize.A5 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.A4,      BrPaperSize.A4 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.A6,      BrPaperSize.A6 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.A3,      BrPaperSize.A3 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.A2,      BrPaperSize.A2 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.B5,      BrPaperSize.B5 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.B4,      BrPaperSize.B4 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.B3,      BrPaperSize.B3 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.B2,      BrPaperSize.B2 },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Statement, BrPaperSize.Statement },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.PwhName, BrPaperSize.PwhName },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Legal,   BrPaperSize.Legal },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Letter,  BrPaperSize.Letter },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Tabloid, BrPaperSize.Tabloid },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Oficio,  BrPaperSize.Oficio },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Folio,   BrPaperSize.Folio },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Custom,  BrPaperSize.Custom },
                { Elravo.Common.Descriptor.Element.CopyPaperSize.Foolscap, BrPaperSize.Foolscap },
                { Elravo.Common.Descriptor.Element.CopyPaperSize._8K,     BrPaperSize._8K },
                { Elravo.Common.Descriptor.Element.CopyPaperSize._16K,    BrPaperSize._16K },
            };

        public static CopyPaperSize Convert(BrPaperSize paperSize)
            => GenericConverter.Convert(convertTable, paperSize);

        public static BrPaperSize Convert(CopyPaperSize paperSize)
            => GenericConverter.Convert(convertTable, paperSize);

        public static bool IsSupportedParam(BrPaperSize param)
        {
            // PwhName stays in convertTable, so both Convert overloads still map it, but this
            // check rejects it before the table is consulted.
            if (param == BrPaperSize.PwhName)
            {
                return false;
            }
            // For example BrPaperSize.A4 is a table value and returns true; a device value with no
            // pair returns false.
            return convertTable.ContainsValue(param);
        }
    }
}
