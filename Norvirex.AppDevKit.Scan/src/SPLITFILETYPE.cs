/*
 * File split choices valued 0 to 5; SKEYINFO_SPLITFILE holds one.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum SPLITFILETYPE
    {
        MULTIPAGE_FORMAT,
        ONE_PAGE,
        TWO_PAGE,
        BLANK_PAGE,
        PAGE_NUM,
        UNSUPPORTED_MULTIPAGE,
    }
}
