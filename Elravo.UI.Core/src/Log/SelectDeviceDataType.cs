/*
 * Positions of fields in the device-selection log record, numbered 0 to 19; the ReservedN entries
 * occupy unused positions so the named fields keep their fixed indexes.
 */
namespace Elravo.UI.Core.Log
{
    public enum SelectDeviceDataType
    {
        LogVer = 0,
        Reserved1 = 1,
        Reserved2 = 2,
        Reserved3 = 3,
        Reserved4 = 4,
        SetupMethod = 5,
        ConnectionResult = 6,
        Reserved7 = 7,
        Reserved8 = 8,
        Reserved9 = 9,
        Connection = 10,
        DeviceInterface = 11,
        ForceOnSetupLog = 12,
        InitialLoginResult = 13,
        OperationResult = 14,
        OperationType = 15,
        ServiceType = 16,
        SetupListType = 17,
        SetupRouteType = 18,
        VersionCode = 19,
    }
}
