namespace AppControl
{
    /// <summary>
    /// CharSet for communication between processes
    /// </summary>
    public enum CodePage : ushort
    {
        /// <summary>
        /// Cyrillic(DOS)
        /// </summary>
        Cyrillic = 866,
        /// <summary>
        /// Shift JIS
        /// </summary>
        Shift_JIS = 932,
        /// <summary>
        /// GB2312 (simplified Chinese)
        /// </summary>
        GB_2312 = 936,
        /// <summary>
        /// Big5 (Traditional Chinese)
        /// </summary>
        Big_5 = 950,
        /// <summary>
        /// Unicode UTF-16
        /// </summary>
        UTF_16 = 1200,
        /// <summary>
        /// Windows-1250 (Central European)
        /// </summary>
        Windows_1250 = 1250,
        /// <summary>
        /// Windows-1251 (Cyrillic)
        /// </summary>
        Windows_1251 = 1251,
        /// <summary>
        /// Windows-1252 (Latin 1 / Western European)
        /// </summary>
        Windows_1252 = 1252,
        /// <summary>
        /// Windows-1253(Greek)
        /// </summary>
        Windows_1253 = 1253,
        /// <summary>
        /// Windows-1254 (Turkish)
        /// </summary>
        Windows_1254 = 1254,
        /// <summary>
        /// US ASCII
        /// </summary>
        US_ANSI = 20127,
        /// <summary>
        /// ISO-8859-3 (Latin 3)
        /// </summary>
        ISO_8859_3 = 28593,
        /// <summary>
        /// ISO-8859-6 (Arabic)
        /// </summary>
        ISO_8859_6 = 28596,
        /// <summary>
        /// Unicode UTF-7
        /// </summary>
        UTF_7 = 65000,
        /// <summary>
        /// Unicode UTF-8
        /// </summary>
        UTF_8 = 65001,
    }
}
