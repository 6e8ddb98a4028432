/*
 * Fetches a device's icon image over HTTP and returns it either as a MemoryStream or as a Base64
 * string, in a 128 or 512 variant. The public Large and Small methods pick the size and pass
 * through to GetDataStream, which makes a request only for IPv4 network devices. GetIconStream
 * builds the URI with GetIconUri, tries the primary path and falls back once to the alternative
 * path. GetBase64EncodedString wraps the stream result and turns a missing stream or a conversion
 * error into an empty string.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Libraries.Common.Util;
using Elravo.Common.Log;
using System;
using System.Threading.Tasks;
using System.Net;
using System.IO;
using System.Net.Http;
using Elravo.Libraries.Common.Device;

namespace Elravo.Libraries.Shared
{
    public class DeviceIcon : IDeviceIcon
    {
        /// <summary>
        /// Each format takes the device IP address as its only placeholder; the primary and
        /// alternative pairs differ only in path and file name.
        /// </summary>
        private static readonly string smallIconUriFormat = "http://{0}/ipp/printer-icons-128.png";
        private static readonly string largeIconUriFormat = "http://{0}/ipp/printer-icons-512.png";
        private static readonly string smallIconUriFormatAlternative = "http://{0}/icons/device-icons-128.png";
        private static readonly string largeIconUriFormatAlternative = "http://{0}/icons/device-icons-512.png";
        /// <summary>
        /// 10 * 1000 = 10000, used when a caller gives no timeout and handed to HttpService
        /// unchanged.
        /// </summary>
        private const int defaultTimeout = 10 * 1000;
        enum IconSize
        {
            SmallIcon,
            LargeIcon
        }

        private async Task<string> GetBase64EncodedString(DeviceInfoCapability deviceInfo, IconSize iconSize, int timeout)
        {
            using (var stream = await GetDataStream(deviceInfo, iconSize, timeout).ConfigureAwait(false))
            {
                // A null stream (non-network device, or a Value that is not a MemoryStream) gives
                // an empty string; a using block accepts a null resource and skips disposing it.
                if (stream == null) return string.Empty;
                try
                {
                    return Convert.ToBase64String(stream.ToArray());
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        private async Task<MemoryStream> GetDataStream(
            DeviceInfoCapability deviceInfo, IconSize iconSize, int timeout)
        {
            switch (deviceInfo.ConnectionInfo.Interface)
            {
            case Elravo.Common.Descriptor.Element.ConnectionType.IPV4_NETWORK:
                {
                    HttpService httpService = new HttpService(timeout, null);
                    var result = await GetIconStream(deviceInfo.ConnectionInfo.IpAddress, httpService, iconSize).ConfigureAwait(false);
                    // The as cast yields null when Value is not a MemoryStream, so callers get
                    // null instead of an exception.
                    return result.Value as MemoryStream;
                }
            case Elravo.Common.Descriptor.Element.ConnectionType.USB:
                // USB, Bluetooth and any other interface value produce no icon.
                return null;
            case Elravo.Common.Descriptor.Element.ConnectionType.BLUETOOTH:
            default:
                return null;
            }
        }

        private async Task<HttpService.HttpResult<Stream>> GetIconStream(string deviceIPAddress, HttpService httpService, IconSize iconSize)
        {
            string requestUri = GetIconUri(deviceIPAddress, iconSize);
            HttpService.HttpResult<Stream> result = await httpService.GetStream(requestUri).ConfigureAwait(false);
            // Any status other than 200 OK triggers one retry at the alternative path; the second
            // result is returned as is, with no further status check.
            if (result.StatusCode != HttpStatusCode.OK)
            {
                requestUri = GetIconUri(deviceIPAddress, iconSize, true);
                result = await httpService.GetStream(requestUri).ConfigureAwait(false);
            }

            return result;
        }

        private string GetIconUri(string ipAddress, IconSize iconSize, bool alternative = false)
        {
            switch (iconSize)
            {
            case IconSize.SmallIcon:
                return string.Format(alternative ? smallIconUriFormatAlternative : smallIconUriFormat, ipAddress);
            case IconSize.LargeIcon:
                return string.Format(alternative ? largeIconUriFormatAlternative : largeIconUriFormat, ipAddress);
            default:
                // Not reached with the two defined sizes; an undefined enum value gives an empty
                // URI.
                return string.Empty;
            }
        }

        public async Task<string> GetBase64EncodedStringLarge(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
        {
            return await GetBase64EncodedString(deviceInfo, IconSize.LargeIcon, timeout).ConfigureAwait(false);
        }

        public async Task<MemoryStream> GetDataStreamLarge(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
        {
            return await GetDataStream(deviceInfo, IconSize.LargeIcon, timeout).ConfigureAwait(false);
        }

        public async Task<string> GetBase64EncodedStringSmall(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
        {
            return await GetBase64EncodedString(deviceInfo, IconSize.SmallIcon, timeout).ConfigureAwait(false);
        }

        public async Task<MemoryStream> GetDataStreamSmall(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
        {
            return await GetDataStream(deviceInfo, IconSize.SmallIcon, timeout).ConfigureAwait(false);
        }
    }
}
