/*
 * Gives each field of a service setup log record a fixed position: LogVer at 0, setup steps at 1
 * to 12, then results and metadata at 13 to 25.
 */
namespace Elravo.UI.Core.Log
{
    public enum ServiceSetupDataType
    {
        /// <summary>
        /// Field positions in the record; Reserved10 preserves the numbering of later fields.
        /// </summary>
        LogVer = 0,
        TypeInit = 1,
        TypeRoute = 2,
        InitialLogin = 3,
        Benefit = 4,
        FirmwareUpdate = 5,
        Login = 6,
        Approval = 7,
        BocRegist = 8,
        BolLink = 9,
        Reserved10 = 10,
        BpssApi = 11,
        RedirectPage = 12,
        /// <summary>
        /// From here to the end the names run alphabetically, so a new field keeps existing
        /// positions only if it takes 26.
        /// </summary>
        ApprovalResult = 13,
        BenefitResult = 14,
        BenefitType = 15,
        BocRegistResult = 16,
        BolLinkResult = 17,
        BpssApiResult = 18,
        FirmwareUpdateResult = 19,
        InitialLoginResult = 20,
        LoginResult = 21,
        OpenRedirectPageResult = 22,
        ServiceType = 23,
        SetupRouteType = 24,
        VersionCode = 25,
    }
}
