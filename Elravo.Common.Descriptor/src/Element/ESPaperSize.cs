/*
 * Names paper sizes; CUSTOM is 0 and so the default value.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum ESPaperSize
    {
        CUSTOM,
        A7,
        A6,
        A4,
        A5,
        A5_LANDSCAPE,
        LETTER,
        LEGAL
    }
}
