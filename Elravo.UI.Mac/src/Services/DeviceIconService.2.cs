using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// The mac implementation of <c>IDeviceIconService</c>
    /// </summary>
    public class DeviceIconService : IDeviceIconService
    {
        /// <summary>
        /// The file path of the no selected device icon
        /// </summary>
        public static readonly string NoSelectedDeviceIconPath = BundleResourceUtils.PngPath("top_status_no_selected_device", "Image/05_Home_Status_WorkFlow/png");

        /// <summary>
        /// The http service
        /// </summary>
        public IHttpService HttpService { get; set; }

        private static readonly string IconFileNameFormat = "{0}.png";

        private static readonly double getIconAccessTimeout = 3000;

        /// <summary>
        /// Gets the device icon
        /// </summary>
        /// <param name="device">The device</param>
        /// <param name="cacheDirectory">The cache directory</param>
        /// <returns>
        /// A task that represents the asynchronous retrieve operation. The value of the
        /// <c>TResult</c> parameter is the file path of the device icon.
        /// </returns>
        public Task<string> GetDeviceIcon(Common.Descriptor.Device.DeviceInfoCapability device, IDirectory cacheDirectory)
        {
            if (device.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.Airprint)
            {
                return GetAirPrintIcon(device, cacheDirectory);
            }

            // Only AirPrint devices have an icon source; every other connection type completes
            // with an empty path.
            return Task.Run(() => string.Empty);
        }

        /// <summary>
        /// Gets the no selected device icon
        /// </summary>
        /// <returns>The not selected device icon file path</returns>
        public string GetNoSelectedDeviceIcon()
        {
            return NoSelectedDeviceIconPath;
        }

        private async Task<string> GetAirPrintIcon(Common.Descriptor.Device.DeviceInfoCapability device, IDirectory cacheDirectory)
        {
            var httpResult = await GetAirPrintIcon(device);
            // The response is disposed on every path, including the early empty returns.
            using (var response = httpResult)
            {
                // Any non-OK status yields an empty path rather than an exception.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    return string.Empty;
                }

                var iconFileName = string.Format(IconFileNameFormat, device.ModelName);
                var iconFilePath = Path.Combine(cacheDirectory.Path, iconFileName);
                // The model name comes from the device, so a name holding ".." or separators could
                // resolve outside the cache; such icons are not written and no path is returned.
                if (!IsInsideDirectory(iconFilePath, cacheDirectory.Path))
                {
                    return string.Empty;
                }

                // FileMode.Create overwrites any earlier icon cached for the same model name.
                using (var iconFile = File.Open(iconFilePath, FileMode.Create))
                {
                    response.Value.CopyTo(iconFile);
                }

                return iconFilePath;
            }
        }

        private static bool IsInsideDirectory(string filePath, string directoryPath)
        {
            // An empty or null directory resolves to the current working directory, so the check
            // still has a concrete base.
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(directoryPath) ? "." : directoryPath);
            // The trailing separator stops a sibling such as "cache2" from passing as inside
            // "cache".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            return Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.Ordinal);
        }

        private Task<HttpResult<Stream>> GetAirPrintIcon(Common.Descriptor.Device.DeviceInfoCapability device)
        {
            var ipAddress = device.ConnectionInfo.IpAddress;
            // Without an injected service, a fresh one is built with a 3000 timeout for this
            // request only.
            var httpService = HttpService ?? new HttpService(getIconAccessTimeout, null);
            var iconService = new AirPrintIconService(httpService);
            return iconService.GetIconStream(ipAddress);
        }
    }
}
