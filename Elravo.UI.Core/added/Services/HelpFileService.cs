// Written from its callers (the help buttons of the advanced scan settings: metadata, separation, index, file-name and
// imprinter rules, each naming a section of the help page).
using System;
using System.IO;
using MvvmCross.Platform;
using Elravo.Common.Log;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Opens the help page installed beside the app (Help/index.html) in the web browser at the section's anchor.
    /// The page itself is not part of these sources: when it is not installed, nothing opens and the miss is logged.
    /// </summary>
    public class HelpFileService : IHelpFileService
    {
        public static readonly string HelpFilePath = Path.Combine(AppContext.BaseDirectory, "Help", "index.html");

        public void OpenHelpFile(string sectionID)
        {
            var uri = GetHelpUri(HelpFilePath, sectionID);
            if (uri == null)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ErrorMessageOutput, $"Help page {HelpFilePath} is not installed.", LogOutput.TypeCritical);
                return;
            }
            Mvx.Resolve<IWebBrowserService>().Open(uri);
        }

        /// <summary>The help page's address at the section (null when the page does not exist).</summary>
        public static string GetHelpUri(string helpFilePath, string sectionID)
        {
            if (!File.Exists(helpFilePath))
            {
                return null;
            }
            var uri = new Uri(Path.GetFullPath(helpFilePath)).AbsoluteUri;
            return string.IsNullOrEmpty(sectionID) ? uri : uri + "#" + Uri.EscapeDataString(sectionID);
        }
    }
}
