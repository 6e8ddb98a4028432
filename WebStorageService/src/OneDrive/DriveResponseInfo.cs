/*
 * Shape of a OneDrive drive JSON response: drive id, type, owner and storage quota.
 */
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
