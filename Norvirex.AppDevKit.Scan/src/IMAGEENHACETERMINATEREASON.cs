/*
 * Termination reasons; IE_TERMINATE_NOERR is zero, the other two follow it.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum IMAGEENHACETERMINATEREASON
    {
        IE_TERMINATE_NOERR,
        IE_TERMINATE_OTHER,
        IE_TERMINATE_LOWMEM,
    }
}
