/*
 * Builds the HTML page shown after cloud sign-in ends, picking a localized title and message for
 * the outcome. The template is read from a file once, kept in a static field and then filled by
 * plain string replacement on every call; a null result means the template could not be read.
 */
using System.IO;
using Elravo.Libraries.Common.Cloud;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services.Cloud
{
    /// <inheritdoc cref="ICloudRedirectHTMLHandler"/>
    public class CloudRedirectHTMLHandler : ICloudRedirectHTMLHandler
    {
        private readonly IDisplayStringService displayStringService = MvvmCross.Mvx.IoCProvider.Resolve<IDisplayStringService>();

        /// <summary>
        /// Shared by all instances and stays null until a read succeeds, so a failed read is tried
        /// again on the next call.
        /// </summary>
        private static string HtmlTemplate = null;

        /// <inheritdoc cref="ICloudRedirectHTMLHandler.GetRedirectHTML"/>
        public string GetRedirectHTML(MessageType type)
        {
            if (HtmlTemplate == null)
            {
                HtmlTemplate = LoadHtmlFromBundleResource();
                if (HtmlTemplate == null)
                {
                    return null; // error!
                }
            }

            string titleKey;
            string messageKey;
            switch (type)
            {
                case MessageType.Success:
                    titleKey = "APP_AUTH_COMPLETE_FUNCTION";
                    messageKey = "APP_AUTH_COMPLETE_MESSAGE";
                    break;
                case MessageType.Canceled:
                    titleKey = "APP_AUTH_CANCEL_TITLE";
                    messageKey = "APP_AUTH_CANCEL_MESSAGE";
                    break;
                case MessageType.Failed:
                // Failed and any other value share the authentication-error strings.
                default:
                    titleKey = "APP_AUTHENTICATION_ERROR_TITLE";
                    messageKey = "APP_AUTHENTICATION_ERROR_MESSAGE";
                    break;
            }

            string title = displayStringService.GetString(titleKey);
            string message = displayStringService.GetString(messageKey);

            // Replace works on a new string, so the cached template keeps both placeholders for
            // later calls.
            return HtmlTemplate.Replace("__TITLE_FOR_REPLACE__", title).Replace("__MESSAGE_FOR_REPLACE__", message);
        }

        private static string LoadHtmlFromBundleResource()
        {
            try
            {
                // The path is relative, so it is resolved against the process's current directory;
                // any read error becomes null.
                return File.ReadAllText("Html/06_PrintGeneral_WorkFlow_Cloud/html/oauth.html");
            }
            catch (System.Exception)
            {
                return null; // error!
            }
        }
    }
}
