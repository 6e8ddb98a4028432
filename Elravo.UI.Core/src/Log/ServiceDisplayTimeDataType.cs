/*
 * Field positions 0–12 in the service display-time log record, mostly per-screen display times.
 */
namespace Elravo.UI.Core.Log
{
    public enum ServiceDisplayTimeDataType
    {
        LogVer = 0,
        TypeInit = 1,
        TypeRoute = 2,
        InitialLogin = 3,
        BenefitDisplayTime = 4,
        FirmwareUpdateDisplayTime = 5,
        LoginDisplayTime = 6,
        ApprovalDisplayTime = 7,
        BocRegistDisplayTime = 8,
        BolLinkDisplayTime = 9,
        /// <summary>
        /// Placeholder keeping position 10 unused, so BpssApiDisplayTime stays at 11.
        /// </summary>
        Reserved10 = 10,
        BpssApiDisplayTime = 11,
        RedirectPageDisplayTime = 12
    }
}
