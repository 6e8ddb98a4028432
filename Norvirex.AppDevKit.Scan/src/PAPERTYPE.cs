/*
 * Paper sizes from AUTOSIZE (0) to CUSTOMSIZE (27); a PAPERSIZE value applies only alongside
 * CUSTOMSIZE.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum PAPERTYPE // Paper size
    {
        AUTOSIZE,
        A4,
        LETTER,
        LEGAL,
        A3,
        LEDGER,
        JISB4,
        JISB5,
        A5,
        HALFLETTER,
        JISB6,
        A6,
        EXECUTIVE,
        PHOTO,
        INDEXCARD,
        PHOTOL,
        PHOTO2L,
        POSTCARD,
        POSTCARD2,
        BCARD90X60,
        BCARD60X90,
        FOLIO,
        MEXICANLEGAL,
        INDIALEGAL,
        LONGPAPER_NARROW,
        LONGPAPER_WIDE,
        DEVICEMAX,
        CUSTOMSIZE,
        /// <summary>
        /// Not a paper size; its value 28 equals the count of members above.
        /// </summary>
        PAPERTYPENUM,
    }
}
