using System.Net;

namespace Elravo.UI.Core.Services
{
    public interface IEnvironmentService
    {
        /// <summary>
        /// The return type is System.Net's IWebProxy, so it can be assigned directly to the Proxy
        /// property of a web request or HttpClientHandler.
        /// </summary>
        IWebProxy GetWebProxy();
        string GetUserName();

        int GetPlatformMajorVersion(); // NOTE Don't use this method, when you control the display condition by printer functions. see #4642
        int GetPlatformMinorVersion(); // NOTE Don't use this method, when you control the display condition by printer functions. see #4642
        PlatformType GetPlatformType(); // NOTE Don't use this method, when you control the display condition by printer functions, main function, or target device name. see #27370.
        ArchitectureType GetArchitectureType();
    }
}
