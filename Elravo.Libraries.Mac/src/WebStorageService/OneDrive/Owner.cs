/*
 * Data holder wrapping the User that owns a drive.
 */
namespace WebStorageService.OneDrive
{
    public class Owner
    {
        public User user { get; set; }
    }
}
