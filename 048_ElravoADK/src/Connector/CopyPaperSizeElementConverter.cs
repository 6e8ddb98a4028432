/*
 * Two-way converters between the core descriptor enums (Elravo.Common.Descriptor.Element) and the
 * device kit enums (Norvirex.DataControl) for copy settings: paper size, scaled paper size, paper
 * type, quality, color and mono background removal, a five-step selection and the enlarge/reduce
 * type. Each class keeps one static readonly dictionary keyed by the descriptor value. Both
 * Convert overloads pass that same table and the input to GenericConverter: one goes from device
 * to descriptor, the other from descriptor to device. IsSupportedParam tells whether a device
 * value is among the table's values. Two of the classes first turn down particular device values
 * before that check. The tables are built once at type initialization and are not changed
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    // 利用可能な用紙サイズの一覧は、ADKから取得できない（値の意味が不明）ため、未対応とした：
    // BrPaperSize.A3_NOBIN
    // BrPaperSize.A4_NOBIN
    // BrPaperSize.A5_NOBIN
    // BrPaperSize.B4_NOBIN
    // BrPaperSize.B5_NOBIN
    // BrPaperSize.LEDGER_NOBIN
    // BrPaperSize.LETTER_NOBIN
    // BrPaperSize.LEGAL_NOBIN
    // BrPaperSize.ELONG_ENV
    // BrPaperSize.ELONG_ENV_NOBIN
    // BrPaperSize.ROTATE_ELONG_ENV
    // BrPaperSize.ROTATE_ELONG_ENV_NOBIN
    // 用紙サイズ[自由]はファーストビット拡張を使って指定しているので除外
    internal class CopyPaperSizeElementConverter
    {
        /// <summary>
        /// Maps each descriptor paper size to one device size, and every device value appears only
        /// once, so a lookup from the device side has one candidate. To add a size, add a pair
        /// here; both Convert overloads and IsSupportedParam pick it up with no other change.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyPaperSize, Norvirex.DataControl.BrPaperSize> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopyPaperSize, Norvirex.DataControl.BrPaperSize>
        {
            { Elravo.Common.Descriptor.Element.CopyPaperSize.A3, Norvirex.DataControl.BrPaperSize.A3 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.A4, Norvirex.DataControl.BrPaperSize.A4 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.A5, Norvirex.DataControl.BrPaperSize.A5 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.A6, Norvirex.DataControl.BrPaperSize.A6 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.B4, Norvirex.DataControl.BrPaperSize.B4 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.B5, Norvirex.DataControl.BrPaperSize.B5 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Folio, Norvirex.DataControl.BrPaperSize.FOLIO },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Ledger, Norvirex.DataControl.BrPaperSize.LEDGER },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Legal, Norvirex.DataControl.BrPaperSize.LEGAL },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Letter, Norvirex.DataControl.BrPaperSize.LETTER },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Statement, Norvirex.DataControl.BrPaperSize.STATEMENT },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.B6, Norvirex.DataControl.BrPaperSize.B6 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Executive, Norvirex.DataControl.BrPaperSize.EXECUTIVE },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Post, Norvirex.DataControl.BrPaperSize.POST },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Tabloid, Norvirex.DataControl.BrPaperSize.TABLOID },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Statement2, Norvirex.DataControl.BrPaperSize.STATEMENT2 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.IsoB5, Norvirex.DataControl.BrPaperSize.ISO_B5 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.Com10, Norvirex.DataControl.BrPaperSize.COM_10 },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.MonarchEnv, Norvirex.DataControl.BrPaperSize.MONARCH_ENV },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.DlEnv, Norvirex.DataControl.BrPaperSize.DL_ENV },
            { Elravo.Common.Descriptor.Element.CopyPaperSize.C5Env, Norvirex.DataControl.BrPaperSize.C5_ENV }
        };
        /// <summary>
        /// Device-to-descriptor direction: the device value is sought among the table's values. For
        /// example, BrPaperSize.LETTER pairs with CopyPaperSize.Letter, and BrPaperSize.COM_10
        /// pairs with CopyPaperSize.Com10.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopyPaperSize Convert(Norvirex.DataControl.BrPaperSize paperSize)
        {
            return GenericConverter.Convert(CopyPaperSizeElementConverter.convertTable, paperSize);
        }
        /// <summary>
        /// Descriptor-to-device direction, a key lookup in the same table; for example,
        /// CopyPaperSize.IsoB5 gives BrPaperSize.ISO_B5.
        /// </summary>
        public static Norvirex.DataControl.BrPaperSize Convert(Elravo.Common.Descriptor.Element.CopyPaperSize paperSize)
        {
            return GenericConverter.Convert(CopyPaperSizeElementConverter.convertTable, paperSize);
        }
        /// <summary>
        /// Tells whether a size reported by the device has a descriptor counterpart. ContainsValue
        /// walks the whole table, so the cost grows with the number of pairs.
        /// </summary>
        public static bool IsSupportedParam(Norvirex.DataControl.BrPaperSize param)
        {
            // USER_DEFINED is turned down before the table is consulted. It therefore stays
            // unsupported even if a pair with that device value were added to the table.
            if (param == Norvirex.DataControl.BrPaperSize.USER_DEFINED)
            {
                return false;
            }

            // For example, BrPaperSize.A4 is a table value, so the result is true;
            // BrPaperSize.A3_NOBIN has no pair, so the result is false.
            return CopyPaperSizeElementConverter.convertTable.ContainsValue(param);
        }
    }

    // 利用可能な用紙サイズの一覧は、ADKから取得できない（値の意味が不明）ため、未対応とした：
    // BrPaperSizeScale.AB_NONSTANDARD
    // BrPaperSizeScale.DEFINED_SIZE
    internal class CopyPaperSizeScaleElementConverter
    {
        /// <summary>
        /// Scaled paper sizes: a longer list than the plain sizes, including the folio combinations
        /// and the Kakuyou, You, Chokei and Hagaki entries. Names do not always match across the
        /// two enums, for example Chokei3 pairs with CHOUKEI_3, so each new entry must be paired by
        /// hand. Each device value occurs once.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyPaperSizeScale, Norvirex.DataControl.BrPaperSizeScale> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopyPaperSizeScale, Norvirex.DataControl.BrPaperSizeScale>
        {
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A3, Norvirex.DataControl.BrPaperSizeScale.A3 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A4, Norvirex.DataControl.BrPaperSizeScale.A4 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A5, Norvirex.DataControl.BrPaperSizeScale.A5 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A6, Norvirex.DataControl.BrPaperSizeScale.A6 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.B4, Norvirex.DataControl.BrPaperSizeScale.B4 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.B5, Norvirex.DataControl.BrPaperSizeScale.B5 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.B6, Norvirex.DataControl.BrPaperSizeScale.B6 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A3Folio, Norvirex.DataControl.BrPaperSizeScale.A3_FOLIO },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.B4Folio, Norvirex.DataControl.BrPaperSizeScale.B4_FOLIO },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.LetterFolio, Norvirex.DataControl.BrPaperSizeScale.LETTER_FOLIO },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Ledger, Norvirex.DataControl.BrPaperSizeScale.LEDGER },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.LegalFolio, Norvirex.DataControl.BrPaperSizeScale.LEGAL_FOLIO },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Letter, Norvirex.DataControl.BrPaperSizeScale.LETTER },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Statement, Norvirex.DataControl.BrPaperSizeScale.STATEMENT },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Folio, Norvirex.DataControl.BrPaperSizeScale.FOLIO },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Executive, Norvirex.DataControl.BrPaperSizeScale.EXECUTIVE },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.MonarchEnv, Norvirex.DataControl.BrPaperSizeScale.MONARCH_ENV },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.A3MoreBeyondDef, Norvirex.DataControl.BrPaperSizeScale.A3_MORE_BEYOND_DEF },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Post, Norvirex.DataControl.BrPaperSizeScale.POST },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.DlEnv, Norvirex.DataControl.BrPaperSizeScale.DL_ENV },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.DefinedSize, Norvirex.DataControl.BrPaperSizeScale.DEFINED_SIZE },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.C5Env, Norvirex.DataControl.BrPaperSizeScale.C5_ENV },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.IsoB5, Norvirex.DataControl.BrPaperSizeScale.ISO_B5 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Kakuyou7, Norvirex.DataControl.BrPaperSizeScale.KAKUYOU_7 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Kakuyou8, Norvirex.DataControl.BrPaperSizeScale.KAKUYOU_8 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.InchStdNonStandard, Norvirex.DataControl.BrPaperSizeScale.INCH_STD_NONSTANDARD },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Kakuyou20, Norvirex.DataControl.BrPaperSizeScale.KAKUYOU_20 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.You4, Norvirex.DataControl.BrPaperSizeScale.YOU_4 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Chokei3, Norvirex.DataControl.BrPaperSizeScale.CHOUKEI_3 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Chokei3Nariawase, Norvirex.DataControl.BrPaperSizeScale.CHOUKEI_3_NARIAWASE },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Chokei4, Norvirex.DataControl.BrPaperSizeScale.CHOUKEI_4 },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.Hagaki, Norvirex.DataControl.BrPaperSizeScale.HAGAKI },
            { Elravo.Common.Descriptor.Element.CopyPaperSizeScale.AbNonStandard, Norvirex.DataControl.BrPaperSizeScale.AB_NONSTANDARD }
        };
        /// <summary>
        /// Device-to-descriptor direction. The table passed here still holds pairs for the four
        /// values that IsSupportedParam refuses, for example BrPaperSizeScale.DEFINED_SIZE with
        /// CopyPaperSizeScale.DefinedSize.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopyPaperSizeScale Convert(Norvirex.DataControl.BrPaperSizeScale paperSizeScale)
        {
            return GenericConverter.Convert(CopyPaperSizeScaleElementConverter.convertTable, paperSizeScale);
        }
        /// <summary>
        /// Descriptor-to-device direction; for example, CopyPaperSizeScale.Chokei3Nariawase gives
        /// BrPaperSizeScale.CHOUKEI_3_NARIAWASE.
        /// </summary>
        public static Norvirex.DataControl.BrPaperSizeScale Convert(Elravo.Common.Descriptor.Element.CopyPaperSizeScale paperSizeScale)
        {
            return GenericConverter.Convert(CopyPaperSizeScaleElementConverter.convertTable, paperSizeScale);
        }
        /// <summary>
        /// Support is narrower than the table here: a device value must be a table value and must
        /// not be one of the four cases below.
        /// </summary>
        public static bool IsSupportedParam(Norvirex.DataControl.BrPaperSizeScale param)
        {
            // All four cases below have pairs in the table, yet the switch returns false for them
            // before ContainsValue runs. If a case is removed here, that value becomes supported
            // at once, because its pair is already present.
            switch(param)
            {
                case Norvirex.DataControl.BrPaperSizeScale.AB_NONSTANDARD:
                case Norvirex.DataControl.BrPaperSizeScale.A3_MORE_BEYOND_DEF:
                case Norvirex.DataControl.BrPaperSizeScale.DEFINED_SIZE:
                case Norvirex.DataControl.BrPaperSizeScale.INCH_STD_NONSTANDARD:
                    return false;
            }
            // Any other value is supported only if it is a table value. For example, HAGAKI gives
            // true, and a device value with no pair gives false.
            return CopyPaperSizeScaleElementConverter.convertTable.ContainsValue(param);
        }
    }

    // すべての BrPaperType を網羅せず
    internal class CopyPaperTypeElementConverter
    {
        /// <summary>
        /// Only four paper types are mapped, so any other BrPaperType reported by the device is
        /// unsupported by this class.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyPaperType, Norvirex.DataControl.BrPaperType> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopyPaperType, Norvirex.DataControl.BrPaperType>
        {
            { Elravo.Common.Descriptor.Element.CopyPaperType.Plain, Norvirex.DataControl.BrPaperType.PLAIN },
            { Elravo.Common.Descriptor.Element.CopyPaperType.ColorPlain, Norvirex.DataControl.BrPaperType.COLOR_PLAIN },
            { Elravo.Common.Descriptor.Element.CopyPaperType.Thick, Norvirex.DataControl.BrPaperType.THICK },
            { Elravo.Common.Descriptor.Element.CopyPaperType.Thick2, Norvirex.DataControl.BrPaperType.THICK2 }
        };
        /// <summary>
        /// Device-to-descriptor direction; for example, BrPaperType.THICK2 gives
        /// CopyPaperType.Thick2.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopyPaperType Convert(Norvirex.DataControl.BrPaperType paperType)
        {
            return GenericConverter.Convert(CopyPaperTypeElementConverter.convertTable, paperType);
        }
        /// <summary>
        /// Descriptor-to-device direction; for example, CopyPaperType.ColorPlain gives
        /// BrPaperType.COLOR_PLAIN.
        /// </summary>
        public static Norvirex.DataControl.BrPaperType Convert(Elravo.Common.Descriptor.Element.CopyPaperType paperType)
        {
            return GenericConverter.Convert(CopyPaperTypeElementConverter.convertTable, paperType);
        }
        /// <summary>
        /// True only for PLAIN, COLOR_PLAIN, THICK and THICK2, the four values in the table.
        /// </summary>
        public static bool IsSupportedParam(Norvirex.DataControl.BrPaperType param)
        {
            return CopyPaperTypeElementConverter.convertTable.ContainsValue(param);
        }
    }

    internal class CopyQualityElementConverter
    {
        /// <summary>
        /// Photo pairs with TEXT_PHOTO, so a device reporting TEXT_PHOTO is read back as Photo.
        /// Only TEXT_PHOTO and TEXT count as supported.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyQuality, Norvirex.DataControl.BrCopyQuality> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopyQuality, Norvirex.DataControl.BrCopyQuality>
        {
            { Elravo.Common.Descriptor.Element.CopyQuality.Photo, Norvirex.DataControl.BrCopyQuality.TEXT_PHOTO },
            { Elravo.Common.Descriptor.Element.CopyQuality.Text, Norvirex.DataControl.BrCopyQuality.TEXT }
        };
        /// <summary>
        /// Device-to-descriptor direction; for example, BrCopyQuality.TEXT gives CopyQuality.Text.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopyQuality Convert(Norvirex.DataControl.BrCopyQuality quality)
        {
            return GenericConverter.Convert(CopyQualityElementConverter.convertTable, quality);
        }
        /// <summary>
        /// Descriptor-to-device direction; for example, CopyQuality.Photo gives
        /// BrCopyQuality.TEXT_PHOTO.
        /// </summary>
        public static Norvirex.DataControl.BrCopyQuality Convert(Elravo.Common.Descriptor.Element.CopyQuality quality)
        {
            return GenericConverter.Convert(CopyQualityElementConverter.convertTable, quality);
        }
        public static bool IsSupportedParam(Norvirex.DataControl.BrCopyQuality param)
        {
            return CopyQualityElementConverter.convertTable.ContainsValue(param);
        }
    }

    // BrRemoveBackgroundColor.BR_REMOVE_AUTO_NON_DETECT
    internal class CopyRemoveBackgroundColorElementConverter
    {
        /// <summary>
        /// Light pairs with the device HIGH_LEVEL value and Dark with LOW_LEVEL, so the names run
        /// in opposite directions on the two sides; keep this pairing when adding levels. On maps
        /// to BR_REMOVE_AUTO_COLOR and Off to BR_REMOVE_AUTO_DETECT_OFF.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor, Norvirex.DataControl.BrRemoveBackgroundColor> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor, Norvirex.DataControl.BrRemoveBackgroundColor>
        {
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.On, Norvirex.DataControl.BrRemoveBackgroundColor.BR_REMOVE_AUTO_COLOR },
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.Off, Norvirex.DataControl.BrRemoveBackgroundColor.BR_REMOVE_AUTO_DETECT_OFF },
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.Light, Norvirex.DataControl.BrRemoveBackgroundColor.BR_REMOVE_AUTO_HIGH_LEVEL },
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.Dark, Norvirex.DataControl.BrRemoveBackgroundColor.BR_REMOVE_AUTO_LOW_LEVEL }
        };
        /// <summary>
        /// Device-to-descriptor direction; for example, BR_REMOVE_AUTO_LOW_LEVEL gives
        /// CopyRemoveBackgroundColor.Dark.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor Convert(Norvirex.DataControl.BrRemoveBackgroundColor removeBackgroundColor)
        {
            return GenericConverter.Convert(CopyRemoveBackgroundColorElementConverter.convertTable, removeBackgroundColor);
        }
        public static Norvirex.DataControl.BrRemoveBackgroundColor Convert(Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor removeBackgroundColor)
        {
            return GenericConverter.Convert(CopyRemoveBackgroundColorElementConverter.convertTable, removeBackgroundColor);
        }
        public static bool IsSupportedParam(Norvirex.DataControl.BrRemoveBackgroundColor param)
        {
            // Only the four table values give true; BR_REMOVE_AUTO_NON_DETECT and any other
            // unlisted value give false.
            return CopyRemoveBackgroundColorElementConverter.convertTable.ContainsValue(param);
        }
    }

    internal class CopyRemoveBackgroundMonoElementConverter
    {
        /// <summary>
        /// The same opposite naming as the color table: Light2 and Light3 pair with HIGH_LEVEL_2
        /// and HIGH_LEVEL_3, Dark2 and Dark3 with LOW_LEVEL_2 and LOW_LEVEL_3, and Mono with
        /// BR_REMOVE_AUTO_MONO_OFF.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono, Norvirex.DataControl.BrRemoveBackgroundMono> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono, Norvirex.DataControl.BrRemoveBackgroundMono>
        {
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Light2, Norvirex.DataControl.BrRemoveBackgroundMono.BR_REMOVE_AUTO_MONO_HIGH_LEVEL_2 },
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Light3, Norvirex.DataControl.BrRemoveBackgroundMono.BR_REMOVE_AUTO_MONO_HIGH_LEVEL_3 },
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Dark3, Norvirex.DataControl.BrRemoveBackgroundMono.BR_REMOVE_AUTO_MONO_LOW_LEVEL_3 },
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Dark2, Norvirex.DataControl.BrRemoveBackgroundMono.BR_REMOVE_AUTO_MONO_LOW_LEVEL_2 },
            { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Mono, Norvirex.DataControl.BrRemoveBackgroundMono.BR_REMOVE_AUTO_MONO_OFF }
        };
        /// <summary>
        /// Device-to-descriptor direction; for example, BR_REMOVE_AUTO_MONO_OFF gives
        /// CopyRemoveBackgroundMono.Mono.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono Convert(Norvirex.DataControl.BrRemoveBackgroundMono removeBackgroundMono)
        {
            return GenericConverter.Convert(CopyRemoveBackgroundMonoElementConverter.convertTable, removeBackgroundMono);
        }
        public static Norvirex.DataControl.BrRemoveBackgroundMono Convert(Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono removeBackgroundMono)
        {
            return GenericConverter.Convert(CopyRemoveBackgroundMonoElementConverter.convertTable, removeBackgroundMono);
        }
        public static bool IsSupportedParam(Norvirex.DataControl.BrRemoveBackgroundMono param)
        {
            // True only for the five device values listed in the table.
            return CopyRemoveBackgroundMonoElementConverter.convertTable.ContainsValue(param);
        }
    }

    internal class CopySelection5ElementConverter
    {
        /// <summary>
        /// Five-step scale: Low1, Low2, Standard, High1 and High2. Standard pairs with
        /// BR_SEL_NORMAL, which is the only pair whose names differ.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopySelection5, Norvirex.DataControl.BrSelection5> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopySelection5, Norvirex.DataControl.BrSelection5>
        {
            { Elravo.Common.Descriptor.Element.CopySelection5.Low1, Norvirex.DataControl.BrSelection5.BR_SEL_LOW_1 },
            { Elravo.Common.Descriptor.Element.CopySelection5.Low2, Norvirex.DataControl.BrSelection5.BR_SEL_LOW_2 },
            { Elravo.Common.Descriptor.Element.CopySelection5.High1, Norvirex.DataControl.BrSelection5.BR_SEL_HIGH_1 },
            { Elravo.Common.Descriptor.Element.CopySelection5.High2, Norvirex.DataControl.BrSelection5.BR_SEL_HIGH_2 },
            { Elravo.Common.Descriptor.Element.CopySelection5.Standard, Norvirex.DataControl.BrSelection5.BR_SEL_NORMAL }
        };
        /// <summary>
        /// Device-to-descriptor direction; for example, BR_SEL_NORMAL gives
        /// CopySelection5.Standard.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopySelection5 Convert(Norvirex.DataControl.BrSelection5 selection5)
        {
            return GenericConverter.Convert(CopySelection5ElementConverter.convertTable, selection5);
        }
        public static Norvirex.DataControl.BrSelection5 Convert(Elravo.Common.Descriptor.Element.CopySelection5 selection5)
        {
            return GenericConverter.Convert(CopySelection5ElementConverter.convertTable, selection5);
        }
        public static bool IsSupportedParam(Norvirex.DataControl.BrSelection5 param)
        {
            // True only for the five BR_SEL values in the table.
            return CopySelection5ElementConverter.convertTable.ContainsValue(param);
        }
    }

    internal class CopyEnlargeReduceTypeElementConverter
    {
        /// <summary>
        /// Unchanged pairs with NOCHANGE; Enlarge and Reduce have the same names on both sides.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyEnlargeReduceType, Norvirex.DataControl.BrEnlargeReduceType> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.CopyEnlargeReduceType, Norvirex.DataControl.BrEnlargeReduceType>
        {
            { Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.Enlarge, Norvirex.DataControl.BrEnlargeReduceType.ENLARGE },
            { Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.Reduce, Norvirex.DataControl.BrEnlargeReduceType.REDUCE },
            { Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.Unchanged, Norvirex.DataControl.BrEnlargeReduceType.NOCHANGE }
        };
        /// <summary>
        /// Device-to-descriptor direction; for example, BrEnlargeReduceType.NOCHANGE gives
        /// CopyEnlargeReduceType.Unchanged.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.CopyEnlargeReduceType Convert(Norvirex.DataControl.BrEnlargeReduceType type)
        {
            return GenericConverter.Convert(CopyEnlargeReduceTypeElementConverter.convertTable, type);
        }
        public static Norvirex.DataControl.BrEnlargeReduceType Convert(Elravo.Common.Descriptor.Element.CopyEnlargeReduceType type)
        {
            return GenericConverter.Convert(CopyEnlargeReduceTypeElementConverter.convertTable, type);
        }
        public static bool IsSupportedParam(Norvirex.DataControl.BrEnlargeReduceType param)
        {
            // Three device values are supported; any other gives false.
            return CopyEnlargeReduceTypeElementConverter.convertTable.ContainsValue(param);
        }
    }
}
