/*
 * Data holder for a drive's total, used, remaining and deleted amounts, plus a state string.
 */
namespace WebStorageService.OneDrive
{
    public class Quota
    {
        public long total { get; set; }
        public long used { get; set; }
        public long remaining { get; set; }
        public long deleted { get; set; }
        public string state { get; set; }
    }
}
