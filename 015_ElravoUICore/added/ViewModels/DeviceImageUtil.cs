// TopViewModel.GetDeviceImage, moved here so that the display objects that show the current device's image call it
// without the home screen's view model (TopViewModel's device search calls it here too).
using System.Threading;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
  public static class DeviceImageUtil
  {
    /// <summary>
    /// This blocks for up to 3 seconds. It returns an empty string if the icon callback has not
    /// arrived by then or if any exception is thrown.
    /// </summary>
    public static string GetDeviceImage(Common.Descriptor.Device.DeviceInfoCapability device)
    {
      var ds = Mvx.Resolve<IDataStoreService>();
      var dic = Mvx.Resolve<IDeviceIconService>();
      var dir = DataStoreServiceUtil.GetIconDirectory(ds);
      string path = string.Empty;

      try
      {
        using (var mre = new ManualResetEventSlim(false))
        {
          dic.GetDeviceIcon(
            device,
            dir,
            (string iconPath) =>
            {
              path = iconPath;
              mre.Set();
            });
            mre.Wait(3000);
          }
      }
      catch { }

      return path;
    }
  }
}
