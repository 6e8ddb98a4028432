/*
 * Opens a URI with the macOS default handler via NSWorkspace, then disposes the NSUrl.
 */
using AppKit;
using Foundation;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
    public class WebBrowserService : IWebBrowserService {
        public void Open(string uri) {
            using var url = new NSUrl(uri);
            NSWorkspace.SharedWorkspace.OpenUrl(url);
        }
    }
}
