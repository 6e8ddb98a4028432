/*
 * Contract reporting whether the code is running on the macOS platform.
 */
namespace Elravo.UI.Core.Services
{
    public interface IMacPlatformCheckService
    {
        bool IsMacOSPlatform();
    }
}
