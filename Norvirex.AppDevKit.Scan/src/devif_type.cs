/*
 * Interface kinds USB, network or WINSTI, with zero marking unknown.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum devif_type
    {
        DEVIF_TYPE_UNKNOWN = 0,
        DEVIF_TYPE_USB,
        DEVIF_TYPE_NETWORK,
        DEVIF_TYPE_WINSTI,
    }
}
