/*
 * Device categories, valued 0 to 3 in declared order.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum DEVICECATEGORY // Device category
    {
        LASER,
        INK,
        DOCUMENTSCANNER,
        COBRA,
    }
}
