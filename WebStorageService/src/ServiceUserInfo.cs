/*
 * Account details for a user: display name, email address and identifier, all plain settable
 * values.
 */
namespace WebStorageService
{
    public class ServiceUserInfo
    {
        public string DisplayName
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }

        public string ID
        {
            get;
            set;
        }
    }
}
