/*
 * Data holder for a drive's id, drive type, owner and storage quota.
 */
using Newtonsoft.Json;

namespace WebStorageService.OneDrive
{
    public class DriveResponseInfo
    {
        public string id { get; set; }
        public string driveType { get; set; }
        public Owner owner { get; set; }
        public Quota quota { get; set; }
    }
}
