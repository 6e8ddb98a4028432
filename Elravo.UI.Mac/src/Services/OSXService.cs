/*
 * Reports whether the host runs macOS 10.10, reading the major and minor version from
 * EnvironmentService on first access and caching the answer for the rest of the process.
 */
using AppKit;
using Elravo.Common.Log;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// OSのバージョンに依存する動作をするためのもの
  /// </summary>
  public static class OSXService
  {
    /// <summary>
    /// OS X Yosemiteなのか
    /// </summary>
    private static bool? isOSXYosemite;

    /// <summary>
    /// OS X Yosemiteなのかを取得します
    /// </summary>
    public static bool IsOSXYosemite
    {
      get
      {
        if (!isOSXYosemite.HasValue)
        {
          var environmentService = new EnvironmentService();
          // For example 10.10.5 gives true, while 10.11 or 11.0 gives false.
          isOSXYosemite = (environmentService.GetPlatformMajorVersion() == 10) && (environmentService.GetPlatformMinorVersion() == 10);
        }

        return isOSXYosemite.Value;
      }
    }
  }
}
