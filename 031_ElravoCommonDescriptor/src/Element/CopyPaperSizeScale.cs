namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// Members are numbered explicitly from 1, and the values are exchanged between programs, so
    /// reordering or inserting members changes their meaning. default(CopyPaperSizeScale) is 0,
    /// which names no member.
    /// </summary>
    public enum CopyPaperSizeScale
    {
        PAPERSIZESCALE_198_4TIMES6_TO_A4 = 1,
        PAPERSIZESCALE_186_4TIMES6_TO_LETTER,
        PAPERSIZESCALE_141_A5_TO_A4,
        PAPERSIZESCALE_100,
        PAPERSIZESCALE_97_LETTER_TO_A4,
        PAPERSIZESCALE_93_A4_TO_LETTER,
        PAPERSIZESCALE_69_A4_TO_A5,
        PAPERSIZESCALE_47_A4_TO_4TIMES6,
        PAPERSIZESCALE_46_LETTER_TO_4TIMES6,
        /// <summary>
        /// This member is 10; the value 11 is skipped, so HAGAKI_TO_A4 is 12.
        /// </summary>
        PAPERSIZESCALE_240_PHOTOL_TO_A4,
        PAPERSIZESCALE_204_HAGAKI_TO_A4 = 12,
        PAPERSIZESCALE_141_A4_TO_A3,
        PAPERSIZESCALE_130_LETTER_TO_Ledger,
        PAPERSIZESCALE_123_A4_TO_B4,
        PAPERSIZESCALE_123_A5_TO_B5,
        PAPERSIZESCALE_115_B4_TO_A3,
        /// <summary>
        /// This member is 18; the value 19 is skipped, so EXECUTIVE_TO_LETTER is 20.
        /// </summary>
        PAPERSIZESCALE_115_B5_TO_A4,
        PAPERSIZESCALE_104_EXECUTIVE_TO_LETTER = 20,
        PAPERSIZESCALE_86_A3_TO_B4,
        PAPERSIZESCALE_86_A4_TO_B5,
        PAPERSIZESCALE_85_LETTER_TO_EXECUTIVE,
        PAPERSIZESCALE_83_LEGAL_TO_A4,
        PAPERSIZESCALE_81_B4_TO_A4,
        PAPERSIZESCALE_81_B5_TO_A5,
        PAPERSIZESCALE_78_LEGAL_TO_LETTER,
        /// <summary>
        /// Some members carry only a number and no paper pair in their name; this one is 28.
        /// </summary>
        PAPERSIZESCALE_78,
        PAPERSIZESCALE_69_A3_TO_A4,
        PAPERSIZESCALE_69_B4_TO_B5,
        PAPERSIZESCALE_64_LEDGER_TO_Letter,
        PAPERSIZESCALE_46_A4_TO_HAGAKI,
        PAPERSIZESCALE_40_A4_T_PHOTOL,
        PAPERSIZESCALE_113_PHOTOL_TO_HAGAKI,
        /// <summary>
        /// This is the last member, so it is 35.
        /// </summary>
        PAPERSIZESCALE_83,
        // Named by Elravo.ADK (037/048) and not held above
        A3_2Over = 36,
        A3_4Over = 37,
        A3_A4 = 38,
        A3_A5 = 39,
        A4_2Over = 40,
        A4_3Over = 41,
        A4_A3 = 42,
        A4_A5 = 43,
        A5_A3 = 44,
        A5_A4 = 45,
        AZ_5 = 46,
        AZ_6 = 47,
        CreateCdCover = 48,
        Custom = 49,
        Free3slices = 50,
        PUW = 51,
        SlideAB = 52,
        _100 = PAPERSIZESCALE_100,
        _115 = 53,
        _122 = 54,
        _141 = 55,
        _163 = 56,
        _16K_8K = 57,
        _16K_A4 = 58,
        _16K_A5 = 59,
        _3_2over = 60,
        _3_4over = 61,
        _70 = 62,
        _81 = 63,
        _86 = 64,
        _8K_16K = 65,
        _8K_16KWide = 66,
        _8K_A5 = 67,

    }
}
