/*
 * Opens a URI by passing it to Process.Start as the thing to launch.
 */
using System.Diagnostics;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Webブラウザサービス
    /// </summary>
    public class WebBrowserService : IWebBrowserService
    {        
        public void Open(string uri)
        {
            Process.Start(uri);
        }
    }
}
