/*
 * Builds a support-site link for a device model's push function. A query string holding redirect
 * type 6, the model name and a fixed alias is escaped and inserted into urlFormat. The result is
 * then handed to WebTrackingURLService with the Prod2Key and SerialKey keys and a null final
 * argument.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Wpf.Services.PushFunctionSetting
{
    public class PushFunctionSupportSiteURLService
    {
        private static readonly string urlFormat = "";
        private static readonly string parameterFormat = "redirecttype={0}&device={1}&alias={2}";

        private static readonly string alias = "c6d4"; 

        enum RedirectType {PushFunction = 6};

        public static string GetURL(string modelNameWithoutCompanyName)
        {
            string parameter = string.Format(parameterFormat, 
                (int) RedirectType.PushFunction, modelNameWithoutCompanyName, alias);
            return WebTrackingURLService.AddWebTrackingInfo(string.Format(urlFormat, Uri.EscapeUriString(parameter)),
                    WebTrackingURLService.Prod2Key, WebTrackingURLService.SerialKey, null);
        }
    }
}
