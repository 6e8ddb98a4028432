/*
 * Translates paper size scale values between the descriptor CopyPaperSizeScale and the device-side
 * BrPaperSizeScale through one static table shared by both Convert overloads. IsSupportedParam
 * first rejects four device values in an explicit switch and then accepts only values present in
 * the table. Because of that order, SlideAB converts in both directions yet is reported
 * unsupported.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyPaperSizeScaleElementConverter
    {

        /// <summary>
        /// Most pairs link same-named members, but some do not: descriptor Free3slices pairs with
        /// device Free4slices, _8K_16K with _8K_A4, and _8K_16KWide with _8K_16K. Read each pair
        /// rather than assuming a name match, and keep device values unique so the reverse
        /// direction stays unambiguous.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyPaperSizeScale, BrPaperSizeScale> convertTable =
            new Dictionary<CopyPaperSizeScale, BrPaperSizeScale>
            {
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A5_A4,    BrPaperSizeScale.A5_A4 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A5_A3,    BrPaperSizeScale.A5_A3 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A4_A5,    BrPaperSizeScale.A4_A5 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A4_A3,    BrPaperSizeScale.A4_A3 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A3_A5,    BrPaperSizeScale.A3_A5 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A3_A4,    BrPaperSizeScale.A3_A4 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._100,      BrPaperSizeScale._100 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._70,       BrPaperSizeScale._70 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._81,       BrPaperSizeScale._81 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._86,       BrPaperSizeScale._86 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._115,      BrPaperSizeScale._115 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._122,      BrPaperSizeScale._122 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._141,      BrPaperSizeScale._141 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._163,      BrPaperSizeScale._163 },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A4_3Over, BrPaperSizeScale.A4_3Over },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A3_4Over, BrPaperSizeScale.A3_4Over },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A4_2Over, BrPaperSizeScale.A4_2Over },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A3_2Over, BrPaperSizeScale.A3_2Over },
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Free3slices, BrPaperSizeScale.Free4slices},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.CreateCdCover, BrPaperSizeScale.CreateCdCover},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._3_4over, BrPaperSizeScale._3_4over},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._3_2over, BrPaperSizeScale._3_2over},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Custom, BrPaperSizeScale.Custom},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.PUW, BrPaperSizeScale.PUW},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.AZ_5, BrPaperSizeScale.AZ_5},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.AZ_6, BrPaperSizeScale.AZ_6},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._8K_A5, BrPaperSizeScale._8K_A5},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._8K_16K, BrPaperSizeScale._8K_A4},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._8K_16KWide, BrPaperSizeScale._8K_16K},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._16K_A5, BrPaperSizeScale._16K_A5},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._16K_A4, BrPaperSizeScale._16K_A4},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale._16K_8K, BrPaperSizeScale._16K_8K},
                { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.SlideAB, BrPaperSizeScale.SlideAB},
            };

        /// <summary>
        /// Both directions share convertTable, so a pair edited there changes this overload and its
        /// counterpart together.
        /// </summary>
        public static CopyPaperSizeScale Convert(BrPaperSizeScale paperSizeScale)
            => GenericConverter.Convert(convertTable, paperSizeScale);

        public static BrPaperSizeScale Convert(CopyPaperSizeScale paperSizeScale)
            => GenericConverter.Convert(convertTable, paperSizeScale);

        public static bool IsSupportedParam(BrPaperSizeScale param)
        {
            // SlideAB is a table value, so this case alone makes it unsupported; SlidingC4,
            // _8K_Wide and _16K_Wide have no pair in convertTable and are rejected here before the
            // lookup.
            switch (param)
            {
                case BrPaperSizeScale.SlideAB:
                case BrPaperSizeScale.SlidingC4:
                case BrPaperSizeScale._8K_Wide:
                case BrPaperSizeScale._16K_Wide:
                    return false;
                // Breaking out of the switch, rather than returning, is what routes every unlisted
                // value to the ContainsValue check.
                default:
                    break;
            }
            // For example BrPaperSizeScale._100 returns true, and Free4slices returns true because
            // it is the device side of the Free3slices pair; a device value with no pair returns
            // false.
            return convertTable.ContainsValue(param);
        }
    }
}
