/*
 * Translates paper sizes between the app's descriptor enum and the kit's enum, using one
 * hand-written table for both directions. The two using aliases declared inside the namespace take
 * precedence over the same-named types imported by the file-level using directives, so the bare
 * name MediaSize below always means the app's enum. Each Convert overload hands that table and its
 * argument to GenericConverter. C# picks the overload from the argument's static enum type, so the
 * caller chooses the direction simply by which kind of value it holds. Nothing here modifies the
 * table after it is built, so every call reads the same rows.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    using ADKMediaSize = Norvirex.AppDevKit.Common.MediaSize;
    using MediaSize = Elravo.Common.Descriptor.Element.MediaSize;

    /// <summary>
    /// Maps paper sizes both ways. The two enums share the name MediaSize, so aliases are used to
    /// tell them apart. Sizes not in the table throw ArgumentException instead of falling back to a
    /// default.
    /// </summary>
    internal class MediaSizeElementConverter
    {
        /// <summary>
        /// App-to-kit direction. The argument is a key of convertTable, and the result comes from
        /// that key's row. For example, MediaSize.MEDIASIZE_ISO_B5 gives
        /// ADKMediaSize.Iso_B5_176x250mm, and MediaSize.Size5x7 gives ADKMediaSize.Na_5x7_5x7in.
        /// </summary>
        public static ADKMediaSize Convert(MediaSize size)
        {
            // convertTable is a static field, so the runtime builds it before this call can read
            // it, even though it is declared further down. A repeated key in its initializer would
            // make Dictionary.Add throw during that setup, and every later use of the class would
            // then fail with TypeInitializationException.
            return GenericConverter.Convert(convertTable, size);
        }

        /// <summary>
        /// Kit-to-app direction. When the argument is typed as the Norvirex enum, overload
        /// resolution picks this method instead of the one above. The answer comes from the row
        /// whose value matches, so ADKMediaSize.Tabloid gives MediaSize.MEDIASIZE_NA_LEDGER and
        /// ADKMediaSize.LPhoto gives MediaSize.MEDIASIZE_NA_PHOTOL.
        /// </summary>
        public static MediaSize Convert(ADKMediaSize size)
        {
            // Dictionary rejects duplicate keys, but it never checks values. Nothing at startup
            // stops two rows from sharing one kit size, so whoever adds a row must check by hand
            // that the kit value on the right is not already used.
            return GenericConverter.Convert(convertTable, size);
        }

        /// <summary>
        /// Entries pair values of the same name, except JapanAEnvelope, which maps to the SDK's
        /// JapanASize, and the sizes the kit reports for a device, which pair with the app's names
        /// for them. The reverse lookup finds the SDK value by scanning, so each SDK size may
        /// appear only once. A second key mapped to one SDK size would make the reverse direction
        /// return whichever comes first. An SDK size with no row here throws ArgumentException
        /// when converted back.
        /// </summary>
        private static readonly Dictionary<MediaSize, ADKMediaSize> convertTable = new Dictionary<MediaSize, ADKMediaSize>
        {
            { MediaSize.AEnvelope, ADKMediaSize.AEnvelope },
            { MediaSize.AFourSize, ADKMediaSize.AFourSize },
            { MediaSize.AFourTab, ADKMediaSize.AFourTab },
            { MediaSize.AOneSize, ADKMediaSize.AOneSize },
            { MediaSize.ATenSize, ADKMediaSize.ATenSize },
            { MediaSize.ATwoSize, ADKMediaSize.ATwoSize },
            { MediaSize.AZeroSize, ADKMediaSize.AZeroSize },
            { MediaSize.BEnvelope, ADKMediaSize.BEnvelope },
            { MediaSize.BFiveSize, ADKMediaSize.BFiveSize },
            { MediaSize.BFourSize, ADKMediaSize.BFourSize },
            { MediaSize.BOneSize, ADKMediaSize.BOneSize },
            { MediaSize.BSixSize, ADKMediaSize.BSixSize },
            { MediaSize.BThreeSize, ADKMediaSize.BThreeSize },
            { MediaSize.BTwoSize, ADKMediaSize.BTwoSize },
            { MediaSize.BZeroSize, ADKMediaSize.BZeroSize },
            { MediaSize.C3Envelope, ADKMediaSize.C3Envelope },
            { MediaSize.C4Envelope, ADKMediaSize.C4Envelope },
            { MediaSize.C5Envelope, ADKMediaSize.C5Envelope },
            { MediaSize.C6EEnvelope, ADKMediaSize.C6EEnvelope },
            { MediaSize.C6Envelope, ADKMediaSize.C6Envelope },
            { MediaSize.C7SixPapers, ADKMediaSize.C7SixPapers },
            { MediaSize.CCoinEnvelope, ADKMediaSize.CCoinEnvelope },
            { MediaSize.CSize, ADKMediaSize.CSize },
            { MediaSize.D10Envelope, ADKMediaSize.D10Envelope },
            { MediaSize.D12Envelope, ADKMediaSize.D12Envelope },
            { MediaSize.D6EnvelopeLong, ADKMediaSize.D6EnvelopeLong },
            { MediaSize.DEnvelope, ADKMediaSize.DEnvelope },
            { MediaSize.DemyPaper, ADKMediaSize.DemyPaper },
            { MediaSize.Exec, ADKMediaSize.Exec },
            { MediaSize.ExecJPaper, ADKMediaSize.ExecJPaper },
            { MediaSize.Folio, ADKMediaSize.Folio },
            { MediaSize.Free230x320mm, ADKMediaSize.Free230x320mm },
            { MediaSize.Free23x32, ADKMediaSize.Free23x32 },
            { MediaSize.Free35mmFilmHolder, ADKMediaSize.Free35mmFilmHolder },
            { MediaSize.JAvagakiPostcard, ADKMediaSize.JAvagakiPostcard },
            { MediaSize.JChoNaiEnvelope, ADKMediaSize.JChoNaiEnvelope },
            { MediaSize.JChoNaiEnvelope3, ADKMediaSize.JChoNaiEnvelope3 },
            { MediaSize.JChoNaiEnvelope4, ADKMediaSize.JChoNaiEnvelope4 },
            { MediaSize.JDaiKoPaper, ADKMediaSize.JDaiKoPaper },
            { MediaSize.JDoubleHagakiPostcard, ADKMediaSize.JDoubleHagakiPostcard },
            { MediaSize.JHagakiPostcard, ADKMediaSize.JHagakiPostcard },
            { MediaSize.JHagakiPostcard2, ADKMediaSize.JHagakiPostcard2 },
            { MediaSize.JKakuNaiEnvelope1, ADKMediaSize.JKakuNaiEnvelope1 },
            { MediaSize.JKakuNaiEnvelope2, ADKMediaSize.JKakuNaiEnvelope2 },
            { MediaSize.JKakuNaiEnvelope3, ADKMediaSize.JKakuNaiEnvelope3 },
            { MediaSize.JKakuNaiEnvelope4, ADKMediaSize.JKakuNaiEnvelope4 },
            { MediaSize.JKakuNaiEnvelope5, ADKMediaSize.JKakuNaiEnvelope5 },
            { MediaSize.JKakuNaiEnvelope7, ADKMediaSize.JKakuNaiEnvelope7 },
            { MediaSize.JKakuNaiEnvelope8, ADKMediaSize.JKakuNaiEnvelope8 },
            { MediaSize.JYouNaiEnvelope3, ADKMediaSize.JYouNaiEnvelope3 },
            { MediaSize.JYouNaiEnvelope4, ADKMediaSize.JYouNaiEnvelope4 },
            { MediaSize.JapanAEnvelope, ADKMediaSize.JapanASize },
            { MediaSize.JapanBEnvelope, ADKMediaSize.JapanBEnvelope },
            { MediaSize.KahuSize, ADKMediaSize.KahuSize },
            { MediaSize.KakuSize, ADKMediaSize.KakuSize },
            { MediaSize.KakuSizeLong, ADKMediaSize.KakuSizeLong },
            { MediaSize.LgBDWPaper, ADKMediaSize.LgBDWPaper },
            { MediaSize.LgDHLPhotoPaper89x166, ADKMediaSize.LgDHLPhotoPaper89x166 },
            { MediaSize.LgDWPaper, ADKMediaSize.LgDWPaper },
            { MediaSize.LgLtrDWPaper, ADKMediaSize.LgLtrDWPaper },
            { MediaSize.MonarchEnvelope, ADKMediaSize.MonarchEnvelope },
            { MediaSize.PRC1Envelope, ADKMediaSize.PRC1Envelope },
            // the other sizes the kit reports for a device, under the app's names for them
            { MediaSize.MEDIASIZE_ISO_A3, ADKMediaSize.A3 },
            { MediaSize.MEDIASIZE_ISO_A5, ADKMediaSize.A5 },
            { MediaSize.MEDIASIZE_ISO_A6, ADKMediaSize.A6 },
            { MediaSize.MEDIASIZE_ISO_A7, ADKMediaSize.A7 },
            { MediaSize.MEDIASIZE_ISO_A8, ADKMediaSize.A8 },
            { MediaSize.MEDIASIZE_ISO_A9, ADKMediaSize.A9 },
            { MediaSize.MEDIASIZE_ISO_B0, ADKMediaSize.B0 },
            { MediaSize.MEDIASIZE_ISO_B1, ADKMediaSize.B1 },
            { MediaSize.MEDIASIZE_ISO_B2, ADKMediaSize.B2 },
            { MediaSize.MEDIASIZE_ISO_B3, ADKMediaSize.B3 },
            { MediaSize.MEDIASIZE_ISO_B4, ADKMediaSize.B4 },
            { MediaSize.MEDIASIZE_ISO_B5, ADKMediaSize.Iso_B5_176x250mm },
            { MediaSize.MEDIASIZE_ISO_B6, ADKMediaSize.Iso_B6_125x176mm },
            { MediaSize.MEDIASIZE_ISO_B7, ADKMediaSize.B7 },
            { MediaSize.MEDIASIZE_ISO_B8, ADKMediaSize.B8 },
            { MediaSize.MEDIASIZE_ISO_B9, ADKMediaSize.B9 },
            { MediaSize.MEDIASIZE_ISO_B10, ADKMediaSize.B10 },
            { MediaSize.MEDIASIZE_JIS_B0, ADKMediaSize.JISB0 },
            { MediaSize.MEDIASIZE_JIS_B1, ADKMediaSize.JISB1 },
            { MediaSize.MEDIASIZE_JIS_B2, ADKMediaSize.JISB2 },
            { MediaSize.MEDIASIZE_JIS_B3, ADKMediaSize.JISB3 },
            { MediaSize.MEDIASIZE_JIS_B4, ADKMediaSize.JISB4 },
            { MediaSize.MEDIASIZE_JIS_B5, ADKMediaSize.JISB5 },
            { MediaSize.MEDIASIZE_JIS_B6, ADKMediaSize.JISB6 },
            { MediaSize.MEDIASIZE_JIS_B7, ADKMediaSize.JISB7 },
            { MediaSize.MEDIASIZE_JIS_B8, ADKMediaSize.JISB8 },
            { MediaSize.MEDIASIZE_JIS_B9, ADKMediaSize.JISB9 },
            { MediaSize.MEDIASIZE_JIS_B10, ADKMediaSize.JISB10 },
            { MediaSize.MEDIASIZE_ISO_C0, ADKMediaSize.C0 },
            { MediaSize.MEDIASIZE_ISO_C1, ADKMediaSize.C1 },
            { MediaSize.MEDIASIZE_ISO_C2, ADKMediaSize.C2 },
            { MediaSize.MEDIASIZE_ISO_C3, ADKMediaSize.C3 },
            { MediaSize.MEDIASIZE_ISO_C4, ADKMediaSize.C4 },
            { MediaSize.MEDIASIZE_ISO_C6, ADKMediaSize.C6 },
            { MediaSize.MEDIASIZE_ISO_C7, ADKMediaSize.C7 },
            { MediaSize.MEDIASIZE_ISO_C8, ADKMediaSize.C8 },
            { MediaSize.MEDIASIZE_ISO_C9, ADKMediaSize.C9 },
            { MediaSize.MEDIASIZE_ISO_C10, ADKMediaSize.C10 },
            { MediaSize.MEDIASIZE_NA_LETTER, ADKMediaSize.Letter },
            { MediaSize.MEDIASIZE_NA_LEGAL, ADKMediaSize.Legal },
            { MediaSize.MEDIASIZE_NA_LEDGER, ADKMediaSize.Tabloid },
            { MediaSize.MEDIASIZE_NA_STATEMENT, ADKMediaSize.Statement },
            { MediaSize.MEDIASIZE_NA_INDEX4x6, ADKMediaSize.Na_Index_4x6_4x6in },
            { MediaSize.Size5x7, ADKMediaSize.Na_5x7_5x7in },
            { MediaSize.MEDIASIZE_NA_FOOLSCAP, ADKMediaSize.Na_Foolscap_8_5x13in },
            { MediaSize.MEDIASIZE_NA_PHOTOL, ADKMediaSize.LPhoto },
            { MediaSize.MEDIASIZE_NA_PHOTO2L, ADKMediaSize.TwoLPhoto },
            { MediaSize.MEDIASIZE_BUSINESS_CARD, ADKMediaSize.BusinessCard },
            { MediaSize.JapaneseEnvChouNo4, ADKMediaSize.Chou4Envelope }
        };
    }
}
