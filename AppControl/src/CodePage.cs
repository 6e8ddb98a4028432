/*
 * Numeric code page identifiers that name character encodings; the pipe client sends one in the
 * request's CharSet field and always encodes content as UTF_8.
 */
namespace AppControl
{
    public enum CodePage : ushort
    {
        Cyrillic = 866,
        Shift_JIS = 932,
        GB_2312 = 936,
        Big_5 = 950,
        UTF_16 = 1200,
        Windows_1250 = 1250,
        Windows_1251 = 1251,
        Windows_1252 = 1252,
        Windows_1253 = 1253,
        Windows_1254 = 1254,
        US_ANSI = 20127,
        ISO_8859_3 = 28593,
        ISO_8859_6 = 28596,
        UTF_7 = 65000,
        UTF_8 = 65001,
        CODE_PAGE_UNKNOWN = 65002,
    }
}
