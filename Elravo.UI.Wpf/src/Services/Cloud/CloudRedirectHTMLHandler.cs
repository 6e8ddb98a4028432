using MvvmCross.Platform;

using Elravo.Libraries.Common.Cloud;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Elravo.UI.Wpf.Services.Cloud
{
    public class CloudRedirectHTMLHandler : ICloudRedirectHTMLHandler
    {
        /// <summary>
        /// Resolved when the handler is constructed, so IDisplayStringService must already be
        /// registered with Mvx by then.
        /// </summary>
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        public string GetRedirectHTML(MessageType type)
        {
            try
            {
                string resource = "Elravo.UI.Wpf.Resources.Html._06_PrintGeneral_WorkFlow_Cloud.html.oauth.html";
                // GetManifestResourceStream returns null when the resource name does not match.
                // The StreamReader constructor then throws, and the method returns null.
                var sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(resource), Encoding.UTF8);
                string html = sr.ReadToEnd();
                sr.Close();

                string strTitleKey = "";
                string strMessageKey = "";

                switch (type)
                {
                    case MessageType.Success:
                        strTitleKey = "APP_AUTH_COMPLETE_FUNCTION";
                        strMessageKey = "APP_AUTH_COMPLETE_MESSAGE";
                        break;
                    case MessageType.Cancel:
                        strTitleKey = "APP_AUTH_CANCEL_TITLE";
                        strMessageKey = "APP_AUTH_CANCEL_MESSAGE";
                        break;
                    case MessageType.Failed:
                    // Any value other than Success or Cancel falls through to the error strings.
                    default:
                        strTitleKey = "APP_AUTHENTICATION_ERROR_TITLE";
                        strMessageKey = "APP_AUTHENTICATION_ERROR_MESSAGE";
                        break;

                }

                html = html.Replace("__TITLE_FOR_REPLACE__", displayStringService.GetString(strTitleKey));
                html = html.Replace("__MESSAGE_FOR_REPLACE__", displayStringService.GetString(strMessageKey));

                var appInfoService = Mvx.Resolve<IApplicationInformationService>();
                html = html.Replace("__COPYRIGHT__", appInfoService.GetCopyright());

                return html;
            }
            catch (Exception)
            {
                // Any exception while reading or filling the template yields null, so callers must
                // check for null.
                return null;
            }
        }
    }
}
