/*
 * Reports the Mac platform by asking the MvvmCross container whether IMacPlatformCheckService can
 * be resolved.
 */
using MvvmCross;

using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services;

public class MacPlatformCheckService : IMacPlatformCheckService
{
    public bool IsMacOSPlatform()
    {
        return Mvx.IoCProvider.CanResolve<IMacPlatformCheckService>();
    }
}
