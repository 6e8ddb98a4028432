/*
 * Opens a device's embedded web pages in the browser. For each page it picks a base address: a
 * network device uses plain HTTP on its IP address or HTTPS on its node name, and a USB device
 * with EWS support uses a URL from the HTTP-to-USB bridge. Each candidate is probed with a short
 * GET, and the last fallback is opened without a probe. The admin and firmware pages reuse the top
 * page, and the push-scan destination page reuses the push-scan page.
 */
using System;
using System.Net;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Services
{
    /// <summary>
    /// OpenEWS Service Class
    /// </summary>
    public class OpenEWSService : IOpenEWSService
    {
        /// <summary>
        /// Open
        /// </summary>
        /// <param name="device">Device</param>
        public void Open(DeviceInfoCapability device)
        {
            IWebBrowserService browserService = MvvmCross.Platform.Mvx.Resolve<IWebBrowserService>();
            string ewsUri = this.GetBaseURL(device, false);
            if (!this.CheckAccess(ewsUri))
            {
                ewsUri = this.GetBaseURL(device, true).Replace("http://", "https://");
                if (!this.CheckAccess(ewsUri))
                {
                    ewsUri = this.GetBaseURL(device, false).Replace("http://", "https://");
                }
            }

            // The URL is only empty when GetBaseURL found no address, for example for a USB device
            // without EWS or with a failed bridge. Then every candidate stays empty and nothing
            // opens.
            if (!string.Equals(ewsUri, string.Empty))
            {
                browserService.Open(ewsUri);
            }
        }

        /// <summary>
        /// CheckAccess
        /// </summary>
        /// <param name="uri">uri</param>
        /// <returns>True/False</returns>
        private bool CheckAccess(string uri)
        {
            try
            {
                // Generate a page access request by using the URI specified by the argument.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);

                // Set the timeout to 3000 ms to speed up the response to 404 page.
                // Default is 100000ms.
                request.Timeout = 3000;

                // Since 404 page is GET based, it uses GET.
                request.Method = "GET";

                // Reply from the web server.
                using (HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse())
                {
                    return (int)webResponse.StatusCode >= 200 && (int)webResponse.StatusCode <= 299;
                }
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// OpenPushScanPage
        /// </summary>
        /// <param name="device">Device</param>
        public void OpenPushScanPage(DeviceInfoCapability device)
        {
            IWebBrowserService browserService = MvvmCross.Platform.Mvx.Resolve<IWebBrowserService>();
            string pushScanPageUri = this.GetBaseURL(device, false);
            if (!this.CheckAccess(pushScanPageUri))
            {
                pushScanPageUri = this.GetBaseURL(device, true).Replace("http://", "https://");
                if (!this.CheckAccess(pushScanPageUri))
                {
                    pushScanPageUri = this.GetBaseURL(device, false).Replace("http://", "https://");
                }
            }

            if (!string.Equals(pushScanPageUri, string.Empty))
            {
                // The page path is added after the probing, so the probes only check the base
                // address, not the page itself.
                pushScanPageUri += @"/scan/scantopc.html";

                browserService.Open(pushScanPageUri);
            }
        }

        /// <summary>
        /// GetBaseURL
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="isNodeName">Is NodeName</param>
        /// <returns>BaseURL</returns>
        private string GetBaseURL(DeviceInfoCapability device, bool isNodeName)
        {
            string url = string.Empty;
            switch (device.ConnectionInfo.Interface)
            {
                case ConnectionType.Network:
                    if (isNodeName)
                    {
                        url = string.Format(@"http://{0}", device.ConnectionInfo.NodeName);
                    }
                    else
                    {
                        url = string.Format(@"http://{0}", device.ConnectionInfo.IpAddress);
                    }

                    break;

                case ConnectionType.Usb:
                    if (device.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.EWS))
                    {
                        if (RDI.IsRegistered<IHttpToUsbBridgeService>())
                        {
                            var httpToUsbBridgeService = RDI.Resolve<IHttpToUsbBridgeService>();
                            if (httpToUsbBridgeService.CheckConnection() == Common.Error.ElravoCoreErrorCode.Success)
                            {
                                // The IDs are formatted as four lower-case hex digits; for example
                                // a vendor ID of 1208 becomes "04b8".
                                var requestUrlResult = httpToUsbBridgeService.GetUrl(device.ConnectionInfo.VendorId.ToString("x04"), device.ConnectionInfo.ProductId.ToString("x04"));
                                if (requestUrlResult.ErrorCode == Common.Error.ElravoCoreErrorCode.Success)
                                {
                                    url = requestUrlResult.bridgeUrl;
                                }
                            }
                        }
                    }

                    break;

                default:
                    break;
            }

            return url;
        }
            /// <summary>The push-scan destination is set on the same EWS page as push scan.</summary>
        public void OpenPushScanDestinationPage(DeviceInfoCapability device)
        {
            this.OpenPushScanPage(device);
        }

        /// <summary>The administrator settings are reached from the EWS top page.</summary>
        public void OpenAdminPage(DeviceInfoCapability device, SetupErrorType errorType)
        {
            this.Open(device);
        }

        /// <summary>The firmware update is reached from the EWS top page.</summary>
        public void OpenFirmwareUpdatePage(DeviceInfoCapability device)
        {
            this.Open(device);
        }
}
}
