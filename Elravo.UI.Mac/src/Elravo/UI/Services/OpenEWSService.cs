/*
 * Opens pages of the device's embedded web server in the system browser. GetHomePageUrl builds a
 * base URL and probes it over HTTP, trying fallbacks when the probe fails. The page openers then
 * append a fixed path to that URL and hand it to the web browser service. Network devices get a
 * scheme plus an IP address or node name, with HTTPS for models the device table marks as CDS3 and
 * HTTP otherwise. USB devices get a URL from the HTTP-to-USB bridge. An empty base URL means that
 * no page is opened.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Elravo.UI.Core.Services;
using Elravo.Libraries.Common.Util;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Device;


namespace Elravo.UI.Services;

public class OpenEWSService : IOpenEWSService
{
    /**
     * @summary: HTTP Scheme.
     */
    public const string HTTP_SCHEME = "http://";

    /**
     * @summary: HTTPS Scheme.
     */
    public const string HTTPS_SCHEME = "https://";

    /**
     * @summary: Open EWS.
     */
    public void Open(DeviceInfoCapability device)
    {
        var homePageUrl = GetHomePageUrl(device);
        if (!string.Equals(homePageUrl, string.Empty))
        {
            MvvmCross.Mvx.IoCProvider.Resolve<IWebBrowserService>().Open(homePageUrl);
        }
    }

    /**
     * @summary: Switch scheme(http <-> https).
     */
    public string SwitchScheme(string url)
    {
        if (url.StartsWith(HTTP_SCHEME))
        {
            return url.Replace(HTTP_SCHEME, HTTPS_SCHEME);
        }

        if (url.StartsWith(HTTPS_SCHEME))
        {
            return url.Replace(HTTPS_SCHEME, HTTP_SCHEME);
        }

        return url;
    }

    /**
     * @summary: Check access
     */
    private bool CheckAccess(string uri)
    {
        // Runs the probe on the thread pool and blocks on Result, so each call can hold the caller
        // for up to the 3000 ms timeout.
        var checkAccessTask = Task.Run(async () =>
        {
            try
            {
                var proxy = System.Net.Http.HttpClient.DefaultProxy;
                if (proxy != null)
                {
                    proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                }

                // httpClient settings
                var httpClientHandler = new HttpClientHandler();
                if(proxy != null)
                {
                    httpClientHandler.Proxy = proxy;
                    httpClientHandler.UseProxy = true;
                }

                if (uri.StartsWith(HTTPS_SCHEME))
                {
                    httpClientHandler.ServerCertificateCustomValidationCallback = (_, __, ___, ____) => { return true; };
                }

                HttpClient httpClient = new HttpClient(httpClientHandler);
                httpClient.Timeout = TimeSpan.FromMilliseconds(3000);

                using (HttpResponseMessage response = await httpClient.GetAsync(uri))
                {
                    // Only 2xx codes count as reachable. Any exception, including a timeout or an
                    // empty URI with no base address, yields false.
                    return (int)response.StatusCode >= 200 && (int)response.StatusCode <= 299;
                }
            }
            catch
            {
                return false;
            }
        });

        return checkAccessTask.Result;
    }

    public void OpenPushScanPage(DeviceInfoCapability device)
    {
        var webBrowserService = MvvmCross.Mvx.IoCProvider.Resolve<IWebBrowserService>();

        var homePageUrl = GetHomePageUrl(device);
        if (!string.Equals(homePageUrl, string.Empty))
        {
            // The path is appended without a leading check, so it relies on the base URL having no
            // trailing slash.
            homePageUrl += @"/scan/scantopc.html";
            webBrowserService.Open(homePageUrl);
        }
    }

    public void OpenScanDestination(DeviceInfoCapability device)
    {
        var webBrowserService = MvvmCross.Mvx.IoCProvider.Resolve<IWebBrowserService>();

        var homePageUrl = GetHomePageUrl(device);
        if (!string.Equals(homePageUrl, string.Empty))
        {
            homePageUrl += "/EWS/scan/scandestination.html";
            webBrowserService.Open(homePageUrl);
        }
    }

    public void OpenPushScanDestinationPage(DeviceInfoCapability device) => OpenScanDestination(device);

    public void OpenAdminPage(DeviceInfoCapability device, SetupErrorType errorType) => Open(device);

    public void OpenFirmwareUpdatePage(DeviceInfoCapability device) => Open(device);

    public string GetHomePageUrl(DeviceInfoCapability device)
    {
        var url = GetBaseURL(device, false);

        if (!CheckAccess(url))
        {
            url = SwitchScheme(GetBaseURL(device, true));
            if (!CheckAccess(url))
            {
                url = SwitchScheme(GetBaseURL(device, false));
            }
        }

        return url;
    }

    private bool IsCDS3(DeviceInfoCapability device)
    {
        return MvvmCross.Mvx.IoCProvider.CanResolve<IDeviceTableService>()
            && MvvmCross.Mvx.IoCProvider.Resolve<IDeviceTableService>().IsCds3(device.ModelName);
    }

    private string GetBaseURL(DeviceInfoCapability device, bool isNodeName)
    {
        var baseURL = string.Empty;
        string scheme;

        if (IsCDS3(device))
        {
            scheme = HTTPS_SCHEME;
        }
        else
        {
            scheme = HTTP_SCHEME;
        }

        // Interface types other than Network and Usb leave baseURL empty, which makes the openers
        // do nothing.
        switch (device.ConnectionInfo.Interface)
        {
            case ConnectionType.Network:
                {
                    if (isNodeName)
                    {
                        baseURL = scheme + device.ConnectionInfo.NodeName;
                    }
                    else
                    {
                        baseURL = scheme + device.ConnectionInfo.IpAddress;
                    }
                }
                break;
            case ConnectionType.Usb:
                {
                    if (device.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.HttpToUsb) &&
                        RDI.IsRegistered<IHttpToUsbBridgeService>())
                    {
                        var httptoUsbBridgeService = RDI.Resolve<IHttpToUsbBridgeService>();
                        if (httptoUsbBridgeService.CheckConnection() == ElravoCoreErrorCode.Success)
                        {
                            // Vendor and product IDs are passed as four-digit lowercase hex; for
                            // example, 1234 becomes "04d2".
                            var (result, url) = httptoUsbBridgeService.GetUrl(
                                device.ConnectionInfo.VendorId.ToString("x04"),
                                device.ConnectionInfo.ProductId.ToString("x04"));

                            if (result == ElravoCoreErrorCode.Success)
                            {
                                baseURL = url;
                            }
                        }
                    }
                }
                break;
        }

        return baseURL;
    }
}
