namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// UNKNOWN is 0 and is the default. Through ISO_C10 (46) the numbering matches DocumentSize.
    /// </summary>
    public enum MediaSize
    {
        MEDIASIZE_UNKNOWN,
        MEDIASIZE_ISO_A0,
        MEDIASIZE_ISO_A1,
        MEDIASIZE_ISO_A2,
        MEDIASIZE_ISO_A3,
        MEDIASIZE_ISO_A4,
        MEDIASIZE_ISO_A5,
        MEDIASIZE_ISO_A6,
        MEDIASIZE_ISO_A7,
        MEDIASIZE_ISO_A8,
        MEDIASIZE_ISO_A9,
        MEDIASIZE_ISO_A10,
        MEDIASIZE_ISO_2A0,
        MEDIASIZE_ISO_4A0,
        MEDIASIZE_ISO_B0,
        MEDIASIZE_ISO_B1,
        MEDIASIZE_ISO_B2,
        MEDIASIZE_ISO_B3,
        MEDIASIZE_ISO_B4,
        MEDIASIZE_ISO_B5,
        MEDIASIZE_ISO_B6,
        MEDIASIZE_ISO_B7,
        MEDIASIZE_ISO_B8,
        MEDIASIZE_ISO_B9,
        MEDIASIZE_ISO_B10,
        MEDIASIZE_JIS_B0,
        MEDIASIZE_JIS_B1,
        MEDIASIZE_JIS_B2,
        MEDIASIZE_JIS_B3,
        MEDIASIZE_JIS_B4,
        MEDIASIZE_JIS_B5,
        MEDIASIZE_JIS_B6,
        MEDIASIZE_JIS_B7,
        MEDIASIZE_JIS_B8,
        MEDIASIZE_JIS_B9,
        MEDIASIZE_JIS_B10,
        MEDIASIZE_ISO_C0,
        MEDIASIZE_ISO_C1,
        MEDIASIZE_ISO_C2,
        MEDIASIZE_ISO_C3,
        MEDIASIZE_ISO_C4,
        MEDIASIZE_ISO_C5,
        MEDIASIZE_ISO_C6,
        MEDIASIZE_ISO_C7,
        MEDIASIZE_ISO_C8,
        MEDIASIZE_ISO_C9,
        MEDIASIZE_ISO_C10,
        MEDIASIZE_NA_LETTER,
        MEDIASIZE_NA_LEGAL,
        MEDIASIZE_NA_LEDGER,
        MEDIASIZE_NA_EXECUTIVE,
        /// <summary>
        /// STATEMENT is 51, while DocumentSize uses 51 for FOLIO, so these two enums diverge from
        /// here on.
        /// </summary>
        MEDIASIZE_NA_STATEMENT,
        MEDIASIZE_NA_PHOTOL,
        MEDIASIZE_NA_PHOTO2L,
        MEDIASIZE_NA_INDEX4x6,
        MEDIASIZE_NA_MONARCH,
        /// <summary>
        /// FOLIO is 56 here, not 51 as in DocumentSize.
        /// </summary>
        MEDIASIZE_OTHER_METRICS_FOLIO,
        MEDIASIZE_BUSINESS_CARD,
        MEDIASIZE_JP_HAGAKI,
        MEDIASIZE_JP_CHOU3,
        MEDIASIZE_JP_YOU4,
        MEDIASIZE_LABEL,
        /// <summary>
        /// CUSTOM is 62 here but 0 in DocumentSize.
        /// </summary>
        MEDIASIZE_CUSTOM,
        MEDIASIZE_MEXICAN_LEGAL,
        /// <summary>
        /// It is 64.
        /// </summary>
        MEDIASIZE_INDIA_LEGAL,
        PostcardEj,
        Size_L_90x130,
    }
}
