/*
 * Hands a URI string to NSWorkspace, which opens it with the system's handler for its scheme; the
 * NSUrl is disposed afterwards.
 */
using Elravo.UI.Core.Services;
using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Services
{
    public class WebBrowserService : IWebBrowserService
    {
        public void Open(string uri)
        {
            using (var url = new NSUrl(uri))
            {
                NSWorkspace.SharedWorkspace.OpenUrl(url);
            }
        }
    }
}
