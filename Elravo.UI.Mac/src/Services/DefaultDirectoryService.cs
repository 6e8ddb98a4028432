/*
 * Maps a file action to the default folder path for its output, creating a new DataStoreService on
 * each call. The application, email and cloud actions get their folders from DataStoreServiceUtil,
 * while None gives an empty string.
 */
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public class DefaultDirectoryService : IDefaultDirectoryService
    {
        /// <summary>
        /// Any action type not listed falls back to the cache directory, and reading it creates
        /// that folder if it is missing.
        /// </summary>
        public string GetPath(FileActionType fileActionType, bool isPushScan = false)
        {
            var dataStoreService = new DataStoreService();
            switch (fileActionType)
            {
                case FileActionType.None:
                    return string.Empty;

                case FileActionType.OPEN_APPLICATION:
                    return DataStoreServiceUtil.GetScanToAppDirectory(dataStoreService).Path;

                case FileActionType.SEND_EMAIL:
                    return DataStoreServiceUtil.GetScanToEmailDirectory(dataStoreService).Path;

                case FileActionType.SAVE_TO_CLOUD:
                    return DataStoreServiceUtil.GetScanToCloudDirectory(dataStoreService).Path;

                default:
                    return dataStoreService.GetCacheDirectory().Path;
            }
        }

        /// <summary>
        /// ワークフローエクスポート時のデフォルトの保存先パス
        /// Macではnull固定
        /// </summary>
        public string GetWorkflowExportPath()
        {
            return null;
        }

        /// <summary>
        /// The index file's default folder: the same default as GetPath's, the cache directory.
        /// </summary>
        public string GetIndexDefaultPath()
        {
            return new DataStoreService().GetCacheDirectory().Path;
        }
    }
}
