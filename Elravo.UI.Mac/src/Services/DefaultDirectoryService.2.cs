/*
 * Picks the folder used for a file action. Saving uses a bookmarked folder, but only for push
 * scans; every other action uses the cache directory.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services.PushScan;
using FileActionType = Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType;

namespace Elravo.UI.Mac.Services
{
    public class DefaultDirectoryService : IDefaultDirectoryService
    {
        public string GetPath(FileActionType fileActionType, bool isPushScan = false)
        {
            string path;
            switch (fileActionType)
            {
                case FileActionType.Save:
                    // For push scans the default bookmark for the current device is loaded with
                    // validation; for other scans no lookup is made.
                    var url = isPushScan ? PushScanBookmarkService.LoadUrlWithValidation(PushScanBookmarkService.BookmarkKey.Default,
                                                                               ApplicationService.Instance.CurrentDevice) : null;
                    // A missing URL yields an empty string rather than null.
                    path = url == null ? string.Empty : url.Path;
                    break;
                case FileActionType.OpenByApp:
                case FileActionType.Email:
                // Any action type that is not Save, including ones not listed here, falls through
                // to the cache directory.
                default:
                    var dataStoreService = new DataStoreService();
                    path = dataStoreService.GetCacheDirectory().Path;
                    break;
            }

            return path;
        }
    }
}
