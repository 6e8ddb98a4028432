/*
 * Gives each field of a setup section log record a fixed position, from LogVer at 0 to VersionCode
 * at 13.
 */
namespace Elravo.UI.Core.Log
{
    public enum SetupSectionDataType
    {
        /// <summary>
        /// Field positions; reserved entries keep EULA at 4.
        /// </summary>
        LogVer = 0,
        Reserved1 = 1,
        Reserved2 = 2,
        Reserved3 = 3,
        EULA = 4,
        ImportStatusMonitor = 5,
        Reserved6 = 6,
        /// <summary>
        /// The result and metadata fields from here run alphabetically up to 13.
        /// </summary>
        ConnectionResult = 7,
        EULAResult = 8,
        InitialLoginResult = 9,
        ServiceType = 10,
        SetupRouteType = 11,
        StatusMonitorResult = 12,
        VersionCode = 13,
    }
}
