namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// CUSTOM is 0, so it is also default(DocumentSize).
    /// </summary>
    public enum DocumentSize
    {
        CUSTOM,
        /// <summary>
        /// ISO_A0 through ISO_A10 are 1 to 11, followed by 2A0 as 12 and 4A0 as 13.
        /// </summary>
        ISO_A0,
        ISO_A1,
        ISO_A2,
        ISO_A3,
        ISO_A4,
        ISO_A5,
        ISO_A6,
        ISO_A7,
        ISO_A8,
        ISO_A9,
        ISO_A10,
        ISO_2A0,
        ISO_4A0,
        ISO_B0,
        ISO_B1,
        ISO_B2,
        ISO_B3,
        ISO_B4,
        /// <summary>
        /// ISO_B0 through ISO_B10 are 14 to 24, and JIS_B0 through JIS_B10 are 25 to 35.
        /// </summary>
        ISO_B5,
        ISO_B6,
        ISO_B7,
        ISO_B8,
        ISO_B9,
        ISO_B10,
        JIS_B0,
        JIS_B1,
        JIS_B2,
        JIS_B3,
        JIS_B4,
        JIS_B5,
        JIS_B6,
        JIS_B7,
        JIS_B8,
        JIS_B9,
        JIS_B10,
        /// <summary>
        /// ISO_C0 through ISO_C10 are 36 to 46.
        /// </summary>
        ISO_C0,
        ISO_C1,
        ISO_C2,
        ISO_C3,
        ISO_C4,
        ISO_C5,
        ISO_C6,
        ISO_C7,
        ISO_C8,
        ISO_C9,
        ISO_C10,
        NA_LETTER, 
        NA_LEGAL,
        NA_LEDGER,
        NA_EXECUTIVE,
        /// <summary>
        /// FOLIO is 51 here, while MediaSize uses 51 for STATEMENT. Convert between the two enums
        /// by name, never by casting the number.
        /// </summary>
        NA_FOLIO,
        NA_STATEMENT,
        NA_PHOTO_L,
        NA_PHOTO_2L,
        /// <summary>
        /// Jumps to 56 because 55 is skipped.
        /// </summary>
        BUSINESS_CARD = 56,
        HAGAKI,
        PHOTO,
        INDEXCARD5x8,
        /// <summary>
        /// Jumps to 61 because 60 is skipped. The members after it run to LONGPAPER_WIDE as 66.
        /// </summary>
        POSTCARD2 = 61,
        BCARD90X60,
        MEXICANLEGAL,
        INDIALEGAL,
        LONGPAPER_NARROW,
        LONGPAPER_WIDE,
        LongLong,
        MaxLongLong,
        SIZE_OPTIMUM,
        A3 = 70,
        A4 = 71,
        A4_APAISEE = 72,
        A5 = 73,
        A5Rotated = 74,
        Automatic = 75,
        DocumentSizeA4 = 76,
        Inch11X17 = 77,
        Inch14X17 = 78,
        Inch8AndHalfX11AndHalf = 79,
        Inch8AndHalfX14 = 80,
        Letter_Legal = 81,
        LongSizeDocument = 82,
        DocumentSizeAutoDetection = 83,
    }
}
