using System.Collections.Generic;
using System.Net;

namespace BfLogger
{
    /// <summary>
    /// Operation log (JalveVik) library: stores the log entries that the application hands over and
    /// uploads them to the log server when the user has agreed.
    /// </summary>
    public interface IBfPlatformLib
    {
        void Initialize(string clientId, int storeCount, int storeHour, string appId, string appVersion, string logVersion, string serverUrl, string storeDirectory);
        void SetProxy(IWebProxy proxy);
        void SetPermission(bool permitted);
        void SetUserValue(string appUserStatus, string deviceName, string deviceSerialNo);
        void SetDeviceValue(string deviceName, string deviceSerialNo);
        void WriteLog(Dictionary<string, string> log);
        void ForceUpload();
    }
}
