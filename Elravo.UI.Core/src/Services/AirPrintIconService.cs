/*
 * Fetches a printer's icon image by trying a fixed series of URLs until one answers with status
 * 200. The public GetIconStream tries three host and scheme pairs in turn. For each pair, the
 * private overload tries the primary path set and then the alternative one. Within each path set,
 * GetIconStreamProcess tries the 512 icon before the 128 icon, so up to twelve requests are made.
 * Each failed result is disposed before the next attempt, and the last attempt's result is
 * returned whatever its status.
 */
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public class AirPrintIconService
    {
        private IHttpService httpService;

        public AirPrintIconService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        /// <summary>
        /// Each format string takes the host in {0}; the https variants are made later by replacing
        /// the scheme in the formatted string.
        /// </summary>
        private static readonly string smallIconUriFormat = "http://{0}/ipp/printer-icons-128.png";
        private static readonly string largeIconUriFormat = "http://{0}/ipp/printer-icons-512.png";
        private static readonly string smallIconUriFormatAlternative = "http://{0}/icons/device-icons-128.png";
        private static readonly string largeIconUriFormatAlternative = "http://{0}/icons/device-icons-512.png";
        private enum IconSize
        {
            SmallIcon,
            LargeIcon
        }

        /// <summary>
        /// The order is the device address over http, then the node name over https, then the
        /// device address over https. The caller owns the returned result and must dispose it; it
        /// can carry a non-200 status when every URL failed.
        /// </summary>
        public async Task<HttpResult<System.IO.Stream>> GetIconStream(string deviceIPAddress, string nodeName)
        {
            HttpResult<System.IO.Stream> result = await this.GetIconStream(deviceIPAddress, false);
            if ((int)result.StatusCode == 200)
            {
                return result;
            }
            result.Dispose();

            result = await this.GetIconStream(nodeName, true);
            if ((int)result.StatusCode == 200)
            {
                return result;
            }
            result.Dispose();

            return await this.GetIconStream(deviceIPAddress, true);
        }

        private async Task<HttpResult<System.IO.Stream>> GetIconStream(string ipOrNode, bool shouldUseHttps)
        {
            HttpResult<System.IO.Stream> result = await this.GetIconStreamProcess(ipOrNode, false, shouldUseHttps);
            if ((int)result.StatusCode == 200)
            {
                return result;
            }
            result.Dispose();

            return await this.GetIconStreamProcess(ipOrNode, true, shouldUseHttps);
        }

        private async Task<HttpResult<System.IO.Stream>> GetIconStreamProcess(string ipOrNode, bool alternative, bool shouldUseHttps)
        {
            string iconUri;

            iconUri = this.GetIconUri(ipOrNode, IconSize.LargeIcon, alternative);
            if (shouldUseHttps)
            {
                iconUri = iconUri.Replace("http://", "https://");
            }

            HttpResult<System.IO.Stream> result = await this.httpService.GetStream(iconUri);
            if ((int)result.StatusCode == 200)
            {
                return result;
            }
            result.Dispose();

            iconUri = this.GetIconUri(ipOrNode, IconSize.SmallIcon, alternative);
            if (shouldUseHttps)
            {
                iconUri = iconUri.Replace("http://", "https://");
            }

            // This result is returned without a status check, so a failure here is left for the
            // caller to handle with its next fallback.
            return await this.httpService.GetStream(iconUri);
        }

        private string GetIconUri(string ipOrNode, IconSize iconSize, bool alternative)
        {
            switch (iconSize)
            {
                case IconSize.SmallIcon:
                    return string.Format(alternative ? AirPrintIconService.smallIconUriFormatAlternative : AirPrintIconService.smallIconUriFormat, ipOrNode);
                case IconSize.LargeIcon:
                    return string.Format(alternative ? AirPrintIconService.largeIconUriFormatAlternative : AirPrintIconService.largeIconUriFormat, ipOrNode);
                default:
                    return string.Empty;
            }
        }
    }
}
