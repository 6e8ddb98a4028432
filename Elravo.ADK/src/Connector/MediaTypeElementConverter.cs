/*
 * Both Convert overloads share one table, reading it forward from the element type to the SDK type
 * and backward by scanning its values, so adding a pair extends both directions at once.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Maps print media types both ways: the six Auto* types and the papers a device offers. Any
    /// other media type from either side throws ArgumentException during conversion.
    /// </summary>
    internal class MediaTypeElementConverter
    {
        /// <summary>
        /// The element-side media type is the dictionary key, so this direction is a direct lookup.
        /// </summary>
        public static PrintMediaType Convert(Common.Descriptor.Element.PrintMediaType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        /// <summary>
        /// The reverse lookup scans the table's values linearly and returns the element type paired
        /// with the SDK type.
        /// </summary>
        public static Common.Descriptor.Element.PrintMediaType Convert(PrintMediaType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        /// <summary>
        /// Values must stay distinct, because the reverse conversion returns only the first pair it
        /// finds. The capitalised element names pair with mixed-case SDK names as they stand, e.g.
        /// ENVELOPE to Envelope.
        /// </summary>
        private static readonly Dictionary<Common.Descriptor.Element.PrintMediaType, PrintMediaType> convertTable = new Dictionary<Common.Descriptor.Element.PrintMediaType, PrintMediaType>
        {
            { Common.Descriptor.Element.PrintMediaType.AutoCoated, PrintMediaType.AutoCoated },
            { Common.Descriptor.Element.PrintMediaType.AutoHeavy, PrintMediaType.AutoHeavy },
            { Common.Descriptor.Element.PrintMediaType.AutoLight, PrintMediaType.AutoLight },
            { Common.Descriptor.Element.PrintMediaType.AutoPlain, PrintMediaType.AutoPlain },
            { Common.Descriptor.Element.PrintMediaType.AutoRegular, PrintMediaType.AutoRegular },
            { Common.Descriptor.Element.PrintMediaType.AutoSelect, PrintMediaType.AutoSelect },
            { Common.Descriptor.Element.PrintMediaType.INKJET_PAPER, PrintMediaType.InkjetPaper },
            { Common.Descriptor.Element.PrintMediaType.GLOSSY_PAPER, PrintMediaType.GlossyPaper },
            { Common.Descriptor.Element.PrintMediaType.BR_PHOTO_PAPER, PrintMediaType.BrPhotoPaper },
            { Common.Descriptor.Element.PrintMediaType.ENVELOPE, PrintMediaType.Envelope },
            { Common.Descriptor.Element.PrintMediaType.PRINTALBE_LABEL, PrintMediaType.PrintableLabel }
        };
    }
}
