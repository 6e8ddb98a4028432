/*
 * Pairs a firmware ID with its current and new version strings.
 */
namespace Elravo.Common.Device
{
    public class FirmwareVersionUpdateInfo
    {
        public string FirmID { get; set; }
        public string currentVersion { get; set; }
        public string newVersion { get; set; }
    }
}
