/*
 * Field positions 0–8 in the service account log record, starting with the log version.
 */
namespace Elravo.UI.Core.Log
{
    public enum ServiceAccountDataType
    {
        LogVer = 0,
        Event = 1,
        TypeRoute = 2,
        InitialLoginState = 3,
        LoginResult = 4,
        AccountResult = 5,
        InitialLoginResult = 6,
        LoginLogoutRoot = 7,
        VersionCode = 8,
    }
}
