/*
 * Lets callers outside the assembly set UseScanCommandWithUSB on a service that is a
 * BasicScanService, leaving any other ScanService, or null, untouched.
 */
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    public class BasicScanServiceManager
    {
        public static void ChangeInterfacePlugin(ScanService service, bool dontUseWIAdriver)
        {
            BasicScanService basicService = service as BasicScanService;
            if (basicService != null)
            {
                basicService.UseScanCommandWithUSB = dontUseWIAdriver;
            };
        }
    }
}
