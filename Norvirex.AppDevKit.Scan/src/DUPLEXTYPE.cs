/*
 * Simplex or one of two duplex variants; SKEYINFO_DUPLEXTYPE carries it.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum DUPLEXTYPE
    {
        SIMPLEX,
        DUPLEX_LONG,
        DUPLEX_SHORT,
    }
}
