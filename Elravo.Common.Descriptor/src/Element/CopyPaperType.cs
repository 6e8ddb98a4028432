/*
 * Lists copy paper types, numbered from 1, so default(CopyPaperType), which is 0, names no member.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum CopyPaperType
    {
        PAPERTYPE_PLAIN = 1,
        PAPERTYPE_INKJET,
        PAPERTYPE_BP71,
        PAPERTYPE_OTHER,
        PlainPaper = 5,
        // Named by Elravo.ADK (037/048) and not held above
        OhpFilm = 6,
        /// <summary>
        /// Plain is an alias of PAPERTYPE_PLAIN, so both are 1, while PlainPaper is a separate
        /// value, 5.
        /// </summary>
        Plain = PAPERTYPE_PLAIN,
        Recycle = 7,
        Thread = 8,
        Bp71 = 9,
        CoatedPaper = 10,
        GlossyPhotoPaper = 11,
        Inkjet = 12,
        InkjetPaper = 13,
        OtherGlossy = 14,
    }
}
