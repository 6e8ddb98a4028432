/*
 * Lists the power sources a device may report; Unknown is zero, the enum's default value.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum PowerSource
    {
        Unknown = 0,
        AC = 1,
        BusPower = 2,
        BusPowerWithCapacity = 3,
        Battery = 4,
    }
}
