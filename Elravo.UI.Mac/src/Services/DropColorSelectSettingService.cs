/*
 * Decides whether the custom drop-out color option is hidden, based on the macOS version and the
 * swatch file in the user's Colors folder. On macOS 10.16 or later it is hidden unless
 * NSColorPanelSwatches.plist exists there. On older systems it is never hidden.
 */
using Foundation;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.IO;

namespace Elravo.UI.Mac.Services
{
    public class DropColorSelectSettingService : IDropColorSelectSettingService
    {
        public bool DropColorCustomHidden()
        {
            bool hideCustom = false;
            NSOperatingSystemVersion osVersion = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
            if(osVersion.Major == 10 && osVersion.Minor >= 16 || osVersion.Major >= 11)
            {
                hideCustom = true;

                DataStoreService dataStore = new DataStoreService();
                string path = dataStore.GetCacheDirectory().Path;
                if(path.Contains("Library"))
                {
                    // Cuts the cache path just after "Library" (7 characters) and appends Colors,
                    // so /Users/a/Library/Caches/x becomes /Users/a/Library/Colors. If there is no
                    // "Library" in the path, the cache directory itself is searched.
                    path = Path.Combine(path.Substring(0, path.IndexOf("Library") + 7), "Colors");
                }
                if(Directory.Exists(path))
                {
                    DirectoryInfo info = new DirectoryInfo(path);
                    foreach(FileInfo fileInfo in info.GetFiles())
                    {
                        if(fileInfo.Name == "NSColorPanelSwatches.plist")
                        {
                            hideCustom = false;
                        }
                    }
                }
            }
            return hideCustom;
        }
    }
}
