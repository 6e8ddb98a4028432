/*
 * Numeric codes for the duplex mode, output file type, scan colour, paper size and list order
 * carried in a workflow message. Each alias is declared equal to an earlier member, so both
 * spellings parse to and compare as the same number. Since a shared value has two names, which one
 * ToString or Enum.GetName gives back is not fixed, so code should compare values rather than
 * names.
 */
namespace WorkflowCommand.Message
{
    // Values carried in the workflow messages exchanged with the devices. Both spellings of a
    // value that the Windows and Mac apps use are listed.

    public enum Duplex
    {
        Simplex = 0,
        Duplex = 1,
        Duplextumble = 2,
        OneSide = Simplex,
        TwoSideLongEdge = Duplex,
        TwoSideShortEdge = Duplextumble,
    }

    public enum FileType
    {
        /// <summary>
        /// Numbering starts at 1, so a FileType left at its default of 0 matches no member, and
        /// Enum.IsDefined reports false for it.
        /// </summary>
        Pdf = 1,
        Pdfa = 2,
        SecurePdfType2 = 3,
        Jpeg = 4,
        Tiff = 5,
        Bmp = 6,
        Png = 7,
        Gif = 8,
        Ooxml = 9,
        Csv = 10,
        Txt = 11,
        Html = 12,
    }

    public enum ScanColorType
    {
        AutoDetection = 0,
        Black = 1,
        Grayscale = 2,
        Color = 3,
        Lineart = 4,
        Ncs = 5,
        Auto = AutoDetection,
        Gray = Grayscale,
    }

    public enum DocumentSize
    {
        AutoDetection = 0,
        A3 = 1,
        A4 = 2,
        A5 = 3,
        A6 = 4,
        B4 = 5,
        B5 = 6,
        B6 = 7,
        Letter = 8,
        LetterLong = 9,
        HalfLetter = 10,
        Legal = 11,
        Executive = 12,
        Statement = 13,
        Tabloid = 14,
        Folio = 15,
        Oficio = 16,
        BusinessCard = 17,
        Postcard = 18,
        CardSize = 19,
        A4CardSize = 20,
        JapaneseLetterCardSize = 21,
        Photo4x5 = 22,
        Photo5x8 = 23,
        Dcd = 24,
        FourSixReceipt = 25,
        EightHalfByNineHalf = 26,
        CabinetSize = 27,
        Isoa2 = 28,
        Isoa3 = 29,
        Isoa4 = 30,
        Isoa5 = 31,
        Isoa6 = 32,
        Jisa3 = 33,
        Jisa4 = 34,
        Jisa5 = 35,
        Jisa6 = 36,
        NonStandardSize = 37,
        /// <summary>
        /// Auto and AutoDetection are both 0, which is also default(DocumentSize), so a size that
        /// was never set reads as AutoDetection.
        /// </summary>
        Auto = AutoDetection,
    }

    /// <summary>
    /// Order of the workflow list a device asks for.
    /// </summary>
    public enum SortOrder
    {
        CREATED = 0,
        CREATED_REV = 1,
        NAME = 2,
        NAME_REV = 3,
        DateAscending = CREATED,
        DateDescending = CREATED_REV,
        NameAscending = NAME,
        NameDescending = NAME_REV,
    }
}
