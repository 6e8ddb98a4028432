/*
 * Data holder for a user's id and display name.
 */
namespace WebStorageService.OneDrive
{
    public class User
    {
        public string id { get; set; }
        public string displayName { get; set; }
    }
}
