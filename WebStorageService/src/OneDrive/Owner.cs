/*
 * Describes an owner, which wraps a user carrying an id and a display name.
 */
namespace WebStorageService.OneDrive
{
    public class User
    {
        public string id { get; set; }
        public string displayName { get; set; }
    }

    public class Owner
    {
        public User user { get; set; }
    }
}
