// Norvirex.Common.Device piece used by printing (written from the kit's calls): paper sizes in inches.
using System;
using System.Collections.Generic;

namespace Norvirex.Common.Device
{
    /// <summary>
    /// Portrait paper sizes: millimetres as the size names give them, inches derived from those.
    /// </summary>
    public static class BrInchSize
    {
        private static readonly Dictionary<BrMediaSize, (double W, double H)> Millimeters = new Dictionary<BrMediaSize, (double, double)>
        {
            { BrMediaSize.Iso_A3_210x297mm, (297, 420) },
            { BrMediaSize.Iso_A4_210x297mm, (210, 297) },
            { BrMediaSize.Iso_A5_148x210mm, (148, 210) },
            { BrMediaSize.Iso_A6_105x148mm, (105, 148) },
            { BrMediaSize.Iso_B4_250x353mm, (250, 353) },
            { BrMediaSize.Iso_B5_176x250mm, (176, 250) },
            { BrMediaSize.Iso_B6_125x176mm, (125, 176) },
            { BrMediaSize.Iso_B7_88x125mm, (88, 125) },
            { BrMediaSize.Jis_B4_257x364mm, (257, 364) },
            { BrMediaSize.Jis_B5_182x257mm, (182, 257) },
            { BrMediaSize.Jis_B6_128x182mm, (128, 182) },
            { BrMediaSize.Iso_C5_162x229mm, (162, 229) },
            { BrMediaSize.Iso_DL_110x220mm, (110, 220) },
            { BrMediaSize.Na_Letter_8_5x11in, (215.9, 279.4) },
            { BrMediaSize.Na_Legal_8_5x14in, (215.9, 355.6) },
            { BrMediaSize.Na_Ledger_11x17in, (279.4, 431.8) },
            { BrMediaSize.Na_Executive_7_25x10_5in, (184.15, 266.7) },
            { BrMediaSize.Na_5x7_5x7in, (127, 177.8) },
            { BrMediaSize.Na_Index_4x6_4x6in, (101.6, 152.4) },
            { BrMediaSize.Na_Foolscap_8_5x13in, (215.9, 330.2) },
            { BrMediaSize.Na_Monarch_3_875x7_5in, (98.425, 190.5) },
            { BrMediaSize.Om_Folio_210x330mm, (210, 330) },
            { BrMediaSize.Oe_Photo_L_3_5x5in, (88.9, 127) },
            { BrMediaSize.Jpn_Hagaki_100x148mm, (100, 148) },
            { BrMediaSize.Jpn_Oufuku_200x148mm, (200, 148) },
            { BrMediaSize.Jpn_Chou3_120x235mm, (120, 235) },
            { BrMediaSize.Jpn_You4_105x235mm, (105, 235) },
            // the fax callers' spellings (043)
            { BrMediaSize.A4, (210, 297) },
            { BrMediaSize.A5, (148, 210) },
            { BrMediaSize.B5, (182, 257) },
            { BrMediaSize.LT, (215.9, 279.4) },
            { BrMediaSize.HLT, (139.7, 215.9) },
        };

        public static bool Contains(BrMediaSize size) => Millimeters.ContainsKey(size);

        private static (double W, double H) Find(BrMediaSize size)
        {
            return Millimeters.TryGetValue(size, out var mm) ? mm : throw new ArgumentException("No fixed size is known for paper " + size + ".");
        }

        /// <summary>
        /// Width and height in millimetres; throws for a size without fixed dimensions.
        /// </summary>
        public static BrSizeF GetMillimeterSize(BrMediaSize size)
        {
            var mm = Find(size);
            return new BrSizeF(mm.W, mm.H);
        }

        public static BrSizeF GetInchSize(BrMediaSize size)
        {
            var mm = Find(size);
            return new BrSizeF(mm.W / 25.4, mm.H / 25.4);
        }
    }
}
