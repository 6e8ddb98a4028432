/*
 * Names copy paper sizes. Members 1 to 21 come first, and the later names either alias those
 * values or take new values from 22 to 54. Alias and non-alias spellings of the same size can
 * therefore compare unequal, so a maintainer has to check the value behind each name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  public enum CopyPaperSize {
    PAPERSIZE_A4 = 1,
    PAPERSIZE_A5 = 2,
    PAPERSIZE_4TIMES6 = 3,
    PAPERSIZE_LETTER = 4,
    PAPERSIZE_A3 = 5,
    PAPERSIZE_A5L = 6,
    PAPERSIZE_A6 = 7,
    PAPERSIZE_B4 = 8,
    PAPERSIZE_B5 = 9,
    PAPERSIZE_B6 = 10,
    PAPERSIZE_LEGAL = 11,
    PAPERSIZE_EXECUTIVE = 12,
    PAPERSIZE_IN4X6 = 13,
    PAPERSIZE_IN5X7 = 14,
    PAPERSIZE_PHOTOL = 15,
    PAPERSIZE_PHOTO2L = 16,
    PAPERSIZE_HAGAKI = 17,
    PAPERSIZE_LEDGER = 18,
    PAPERSIZE_FOLIO = 19,
    PAPERSIZE_MEXICOLEGAL = 20,
    PAPERSIZE_INDIALEGAL = 21,
    // Named by Elravo.ADK (037/048) and not held above
    A2 = 22,
    /// <summary>
    /// A3 through A6 alias the matching PAPERSIZE members. For example, A4 equals PAPERSIZE_A4,
    /// which is 1.
    /// </summary>
    A3 = PAPERSIZE_A3,
    A4 = PAPERSIZE_A4,
    A5 = PAPERSIZE_A5,
    A6 = PAPERSIZE_A6,
    B2 = 23,
    B3 = 24,
    B4 = PAPERSIZE_B4,
    B5 = PAPERSIZE_B5,
    Custom = 25,
    Folio = PAPERSIZE_FOLIO,
    Foolscap = 26,
    /// <summary>
    /// Legal is 27, not PAPERSIZE_LEGAL (11). The same applies to Executive (35 against 12), Ledger
    /// (39 against 18), Mexicolegal (40 against 20) and Indialegal (36 against 21).
    /// </summary>
    Legal = 27,
    /// <summary>
    /// Letter aliases PAPERSIZE_LETTER (4), unlike Legal just above it.
    /// </summary>
    Letter = PAPERSIZE_LETTER,
    Oficio = 28,
    PwhName = 29,
    Statement = 30,
    Tabloid = 31,
    Unknown = 32,
    _16K = 33,
    _8K = 34,
    Executive = 35,
    Indialegal = 36,
    LayoutL = 37,
    LayoutLL = 38,
    Ledger = 39,
    Mexicolegal = 40,
    Postcard = 41,
    Size4x6halfinch = 42,
    Size4x6inch = 43,
    SizeA3 = 44,
    /// <summary>
    /// SizeA4 is 45 and SizeA3 is 44. Neither equals A4 or PAPERSIZE_A4.
    /// </summary>
    SizeA4 = 45,
    SizeA5 = 46,
    SizeA5Two = 47,
    SizeA6 = 48,
    SizeB4 = 49,
    SizeB5 = 50,
    SizeB6 = 51,
    // named by the Mac front end's services (006)
    Size_Card_A5 = 52,
    Size_Card_A6 = 53,
    Size_Card = 54,
  }
  
  #endregion
  
}

#endregion Designer generated code
