// Query2 (written from its callers): the kind of device a query talks to.
namespace Norvirex.AppDevKit.Query2.ObroNo.CommonData
{
    public enum DeviceType
    {
        Unknown,
        Printer,
        OXP,
        Scanner,
        Laser,
        DeskScan
    }
}
