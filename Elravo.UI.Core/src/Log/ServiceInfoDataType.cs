/*
 * Field positions 0–9 in the service information log record, from log version to version code.
 */
namespace Elravo.UI.Core.Log
{
    public enum ServiceInfoDataType
    {
        LogVer = 0,
        TypeInit = 1,
        TypeRoute = 2,
        InitialLogin = 3,
        TypeBenefit = 4,
        BenefitType = 5,
        InitialLoginResult = 6,
        ServiceType = 7,
        SetupRouteType = 8,
        VersionCode = 9,
    }
}
