// Query2 (written from its callers): how serious a device status is.
namespace Norvirex.AppDevKit.Query2.ObroNo.CommonData
{
    public enum StatusType
    {
        UnknownValue,
        Ready,
        OK,
        Ignore,
        Warning,
        Alert,
        Error
    }
}
