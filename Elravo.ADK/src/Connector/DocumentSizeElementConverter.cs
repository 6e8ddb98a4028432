/*
 * Translates paper and page sizes between the descriptor's DocumentSize enum and the kit's
 * DocumentSize enum. A single static dictionary, keyed by the descriptor value, serves both
 * directions. The first Convert overload looks a descriptor size up by key, and the second hands a
 * kit size to GenericConverter against the same table so it is resolved by value. The table is
 * built once, when the class is first touched, and holds no per-call state, so conversions need no
 * setup. Names do not always line up across the two enums, so the table, not the names, decides
 * each pairing.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Holds no instance state. Every member is static and reads the one shared table, so there is
    /// nothing to construct before calling Convert.
    /// </summary>
    internal class DocumentSizeElementConverter
    {
        #region Private fields

        /// <summary>
        /// Several A4 and B4 variants land on distinct kit members: ISO_A4 goes to A4, A4 goes to
        /// DINA4 and JISA4 goes to JISA4; JIS_B4 goes to B4, SizeB4 to JISB4 and ISO_B4 to DINB4.
        /// Likewise NA_LETTER goes to Letter but Letter goes to USLetter. Keys must be unique,
        /// since a duplicate makes the initializer throw and every later use of the class fail with
        /// TypeInitializationException. Each kit value also appears once, keeping the reverse
        /// lookup to one answer. A new size needs a member in both enums and one entry here.
        /// </summary>
        private static readonly Dictionary<DocumentSize, Norvirex.AppDevKit.Common.DocumentSize> convertTable =
            new Dictionary<DocumentSize, Norvirex.AppDevKit.Common.DocumentSize>()
            {
                // The descriptor's ISO A4, which the kit's fax page builder takes as A4
                { DocumentSize.ISO_A4, Norvirex.AppDevKit.Common.DocumentSize.A4 },
                // the app's standard sizes, as the kit names them
                { DocumentSize.ISO_A3, Norvirex.AppDevKit.Common.DocumentSize.A3 },
                { DocumentSize.ISO_A5, Norvirex.AppDevKit.Common.DocumentSize.A5 },
                { DocumentSize.ISO_A6, Norvirex.AppDevKit.Common.DocumentSize.A6 },
                { DocumentSize.JIS_B4, Norvirex.AppDevKit.Common.DocumentSize.B4 },
                { DocumentSize.JIS_B5, Norvirex.AppDevKit.Common.DocumentSize.B5 },
                { DocumentSize.JIS_B6, Norvirex.AppDevKit.Common.DocumentSize.B6 },
                { DocumentSize.NA_LETTER, Norvirex.AppDevKit.Common.DocumentSize.Letter },
                { DocumentSize.NA_LEGAL, Norvirex.AppDevKit.Common.DocumentSize.Legal },
                { DocumentSize.NA_LEDGER, Norvirex.AppDevKit.Common.DocumentSize.Ledger },
                { DocumentSize.NA_EXECUTIVE, Norvirex.AppDevKit.Common.DocumentSize.Executive },
                { DocumentSize.NA_FOLIO, Norvirex.AppDevKit.Common.DocumentSize.Folio },
                { DocumentSize.NA_PHOTO_L, Norvirex.AppDevKit.Common.DocumentSize.L },
                { DocumentSize.NA_PHOTO_2L, Norvirex.AppDevKit.Common.DocumentSize.TwoL },
                { DocumentSize.PHOTO, Norvirex.AppDevKit.Common.DocumentSize.Photo },
                { DocumentSize.INDEXCARD5x8, Norvirex.AppDevKit.Common.DocumentSize.IndexCard },
                { DocumentSize.HAGAKI, Norvirex.AppDevKit.Common.DocumentSize.PostCard },
                { DocumentSize.POSTCARD2, Norvirex.AppDevKit.Common.DocumentSize.PostCard2 },
                { DocumentSize.BUSINESS_CARD, Norvirex.AppDevKit.Common.DocumentSize.BCard60x90 },
                { DocumentSize.BCARD90X60, Norvirex.AppDevKit.Common.DocumentSize.BCard90x60 },
                { DocumentSize.MEXICANLEGAL, Norvirex.AppDevKit.Common.DocumentSize.MexicanLegal },
                { DocumentSize.INDIALEGAL, Norvirex.AppDevKit.Common.DocumentSize.IndiaLegal },
                { DocumentSize.LONGPAPER_NARROW, Norvirex.AppDevKit.Common.DocumentSize.LongPaperNarrow },
                { DocumentSize.LONGPAPER_WIDE, Norvirex.AppDevKit.Common.DocumentSize.LongPaperWide },
                // the fax's page sizes, which the kit names apart from the sizes above
                { DocumentSize.Letter, Norvirex.AppDevKit.Common.DocumentSize.USLetter },
                { DocumentSize.JISA4, Norvirex.AppDevKit.Common.DocumentSize.JISA4 },
                { DocumentSize.A4, Norvirex.AppDevKit.Common.DocumentSize.DINA4 },
                { DocumentSize.SizeB4, Norvirex.AppDevKit.Common.DocumentSize.JISB4 },
                { DocumentSize.ISO_B4, Norvirex.AppDevKit.Common.DocumentSize.DINB4 },
                { DocumentSize.Tabloid, Norvirex.AppDevKit.Common.DocumentSize.Tabloid },
                { DocumentSize.NotSet, Norvirex.AppDevKit.Common.DocumentSize.NotSet },
                { DocumentSize.Unknown, Norvirex.AppDevKit.Common.DocumentSize.Unknown },
                { DocumentSize.Unspecified, Norvirex.AppDevKit.Common.DocumentSize.Unspecified },
                { DocumentSize.Max, Norvirex.AppDevKit.Common.DocumentSize.Max },
                { DocumentSize.Min, Norvirex.AppDevKit.Common.DocumentSize.Min },
                { DocumentSize.Auto, Norvirex.AppDevKit.Common.DocumentSize.Auto },
                { DocumentSize.Custom, Norvirex.AppDevKit.Common.DocumentSize.Custom },
                { DocumentSize.Custom_47x94, Norvirex.AppDevKit.Common.DocumentSize.Custom_47x94 },
                { DocumentSize.Custom_A4Longer, Norvirex.AppDevKit.Common.DocumentSize.Custom_A4Longer },
                { DocumentSize.Custom_LetterLonger, Norvirex.AppDevKit.Common.DocumentSize.Custom_LetterLonger },
                { DocumentSize.Custom_C5, Norvirex.AppDevKit.Common.DocumentSize.Custom_C5 },
                { DocumentSize.Custom_C6, Norvirex.AppDevKit.Common.DocumentSize.Custom_C6 },
                { DocumentSize.Custom_DL, Norvirex.AppDevKit.Common.DocumentSize.Custom_DL },
                { DocumentSize.Custom_Executive, Norvirex.AppDevKit.Common.DocumentSize.Custom_Executive },
                { DocumentSize.Custom_FD, Norvirex.AppDevKit.Common.DocumentSize.Custom_FD },
                { DocumentSize.Custom_FE, Norvirex.AppDevKit.Common.DocumentSize.Custom_FE },
                { DocumentSize.Custom_FF, Norvirex.AppDevKit.Common.DocumentSize.Custom_FF },
                { DocumentSize.Custom_FF8, Norvirex.AppDevKit.Common.DocumentSize.Custom_FF8 },
                { DocumentSize.Custom_Folio, Norvirex.AppDevKit.Common.DocumentSize.Custom_Folio },
                { DocumentSize.Custom_K16_195x267, Norvirex.AppDevKit.Common.DocumentSize.Custom_K16_195x267 },
                { DocumentSize.Custom_K16_197x273, Norvirex.AppDevKit.Common.DocumentSize.Custom_K16_197x273 },
                { DocumentSize.Custom_LGL, Norvirex.AppDevKit.Common.DocumentSize.Custom_LGL },
                { DocumentSize.Custom_SP_15x21, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_15x21 },
                { DocumentSize.Custom_SP_16x23, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_16x23 },
                { DocumentSize.Custom_SP_32x45, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_32x45 },
                { DocumentSize.Custom_SP_35x45, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_35x45 },
                { DocumentSize.Custom_SP_42x59, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_42x59 },
                { DocumentSize.Custom_SP_45x32, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_45x32 },
                { DocumentSize.Custom_SP_46x64, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_46x64 },
                { DocumentSize.Custom_SP_54x39, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_54x39 },
                { DocumentSize.Custom_SP_64x46, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_64x46 },
                { DocumentSize.Custom_SP_94x128, Norvirex.AppDevKit.Common.DocumentSize.Custom_SP_94x128 },
                { DocumentSize.Custom_ST_14, Norvirex.AppDevKit.Common.DocumentSize.Custom_ST_14 },
                { DocumentSize.Custom_Statement, Norvirex.AppDevKit.Common.DocumentSize.Custom_Statement },
                { DocumentSize.Custom_SuperB, Norvirex.AppDevKit.Common.DocumentSize.Custom_SuperB },
                { DocumentSize.Custom_Tabloid, Norvirex.AppDevKit.Common.DocumentSize.Custom_Tabloid },
                { DocumentSize.Custom_C_650655, Norvirex.AppDevKit.Common.DocumentSize.Custom_C_650655 },
                { DocumentSize.Custom_CA5_148x210, Norvirex.AppDevKit.Common.DocumentSize.Custom_CA5_148x210 },
                { DocumentSize.Custom_DD, Norvirex.AppDevKit.Common.DocumentSize.Custom_DD },
                { DocumentSize.Custom_JB4_257x364, Norvirex.AppDevKit.Common.DocumentSize.Custom_JB4_257x364 },
                { DocumentSize.Custom_JB5_182x257, Norvirex.AppDevKit.Common.DocumentSize.Custom_JB5_182x257 },
                { DocumentSize.Custom_A2, Norvirex.AppDevKit.Common.DocumentSize.Custom_A2 },
                { DocumentSize.Custom_LGLExtra, Norvirex.AppDevKit.Common.DocumentSize.Custom_LGLExtra },
                { DocumentSize.Custom_LetterExtra, Norvirex.AppDevKit.Common.DocumentSize.Custom_LetterExtra },
                { DocumentSize.Custom_TabloidExtra, Norvirex.AppDevKit.Common.DocumentSize.Custom_TabloidExtra },
                { DocumentSize.Custom_SuperBExtra, Norvirex.AppDevKit.Common.DocumentSize.Custom_SuperBExtra },
                { DocumentSize.Custom_A3DoubleSheet, Norvirex.AppDevKit.Common.DocumentSize.Custom_A3DoubleSheet },
                { DocumentSize.Custom_Oficio, Norvirex.AppDevKit.Common.DocumentSize.Custom_Oficio },
                { DocumentSize.Custom_Postcard, Norvirex.AppDevKit.Common.DocumentSize.Custom_Postcard },
                { DocumentSize.Custom_ReplyPostcard, Norvirex.AppDevKit.Common.DocumentSize.Custom_ReplyPostcard },
                { DocumentSize.Custom_SuperBA3Rotate, Norvirex.AppDevKit.Common.DocumentSize.Custom_SuperBA3Rotate },
                { DocumentSize.Custom_LetterR, Norvirex.AppDevKit.Common.DocumentSize.Custom_LetterR },
                { DocumentSize.Custom_Legal48, Norvirex.AppDevKit.Common.DocumentSize.Custom_Legal48 },
                { DocumentSize.Custom_8K398x546, Norvirex.AppDevKit.Common.DocumentSize.Custom_8K398x546 },
                { DocumentSize.Custom_30x20, Norvirex.AppDevKit.Common.DocumentSize.Custom_30x20 },
                { DocumentSize.Custom_30_5x21, Norvirex.AppDevKit.Common.DocumentSize.Custom_30_5x21 },
                { DocumentSize.Custom_31x22, Norvirex.AppDevKit.Common.DocumentSize.Custom_31x22 },
                { DocumentSize.Custom_Index3x5, Norvirex.AppDevKit.Common.DocumentSize.Custom_Index3x5 },
                { DocumentSize.Custom_Index4x6, Norvirex.AppDevKit.Common.DocumentSize.Custom_Index4x6 },
                { DocumentSize.Custom_Photo5x7, Norvirex.AppDevKit.Common.DocumentSize.Custom_Photo5x7 },
                { DocumentSize.Custom_Photo8x10, Norvirex.AppDevKit.Common.DocumentSize.Custom_Photo8x10 },
                { DocumentSize.Custom_Photo2L, Norvirex.AppDevKit.Common.DocumentSize.Custom_Photo2L },
                { DocumentSize.Custom_Envelope10, Norvirex.AppDevKit.Common.DocumentSize.Custom_Envelope10 },
                { DocumentSize.Custom_EnvelopeMonarch, Norvirex.AppDevKit.Common.DocumentSize.Custom_EnvelopeMonarch },
                { DocumentSize.Custom_A6, Norvirex.AppDevKit.Common.DocumentSize.Custom_A6 },
            };

        #endregion Private fields
        #region Public method

        /// <summary>
        /// Descriptor to kit, taken from the key side of the table. For example, DocumentSize.A4
        /// yields the kit's DINA4, not its A4, and DocumentSize.Custom_A6 yields Custom_A6. Markers
        /// such as NotSet, Auto and Custom pass through as the kit members of the same name; they
        /// are not resolved to a concrete size.
        /// </summary>
        public static Norvirex.AppDevKit.Common.DocumentSize Convert(DocumentSize size)
        {
            // A descriptor value with no entry here has no kit counterpart. What happens then is
            // left to GenericConverter, and this method neither catches nor replaces its outcome.
            return GenericConverter.Convert(convertTable, size);
        }

        /// <summary>
        /// Kit to descriptor: the kit size is matched against the table's values and the paired key
        /// comes back. For example, the kit's A4 returns ISO_A4 and the kit's DINA4 returns
        /// DocumentSize.A4. Because each kit value sits in only one entry, the match never has to
        /// choose between two keys.
        /// </summary>
        public static DocumentSize Convert(Norvirex.AppDevKit.Common.DocumentSize size)
        {
            // This uses the same table as the forward overload, so editing an entry changes both
            // directions at once. Any exception raised in the lookup reaches the caller unwrapped.
            return GenericConverter.Convert(convertTable, size);
        }

        #endregion Public method
    }
}
