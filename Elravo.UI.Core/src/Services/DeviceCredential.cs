/*
 * Holds a list of user name and password entries and converts the whole set to and from JSON with
 * System.Text.Json.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace Elravo.UI.Core.Services
{
    public class UserInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Each UserInfo records the OS account name when it is constructed. During deserialization
        /// a value present in the JSON overwrites it.
        /// </summary>
        public string SystemUserName { get; set; } = System.Environment.UserName;
    }
    
    public class DeviceCredential
    {
        public List<UserInfo> UserInfoList { get; set; } = new List<UserInfo>();

        public string Serialize()
        {
            return JsonSerializer.Serialize(this);
        }

        public static DeviceCredential Deserialize(string jsonString)
        {
            return JsonSerializer.Deserialize<DeviceCredential>(jsonString);
        }
    }
}
