/*
 * Picks the default output folder for each file action. Scan-to-app, e-mail, cloud and SharePoint
 * use folders derived from the data store service; every other action uses the document folder of
 * the shortcut list service. Workflow exports and index files default to the user's Documents
 * folder.
 */
using Elravo.Common;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    public class DefaultDirectoryService : IDefaultDirectoryService
    {
        public string GetPath(FileActionSetting.Types.FileActionType fileActionType, bool isPushScan = false)
        {
            // Resolved from the MvvmCross container on every call rather than injected, so the
            // registration must exist before the first call.
            IDataStoreService dataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            switch (fileActionType)
            {
                case FileActionSetting.Types.FileActionType.ScanToApp:
                    return DataStoreServiceUtil.GetScanToAppDirectory(dataStoreService).Path;
                case FileActionSetting.Types.FileActionType.ScanToEmail:
                    return DataStoreServiceUtil.GetScanToEmailDirectory(dataStoreService).Path;
                case FileActionSetting.Types.FileActionType.ScanToCloud:
                    return DataStoreServiceUtil.GetScanToCloudDirectory(dataStoreService).Path;
                case FileActionSetting.Types.FileActionType.ScanToSharePoint:
                    return DataStoreServiceUtil.GetScanToSharePointDirectory(dataStoreService).Path;
                default:
                    // Any action type not listed above, including values added later to the enum,
                    // falls through to the shortcut list's document folder.
                    return MvvmCross.Platform.Mvx.Resolve<IShortcutListService>().GetDocumentFolder().Directory.Path;
            }
        }

        public string GetWorkflowExportPath()
        {
            // CSIDL_PERSONAL is the Windows shell identifier for the user's Documents folder.
            return SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL);
        }
            /// <summary>The index file of a scan goes to the user's Documents folder by default, like a workflow export.</summary>
        public string GetIndexDefaultPath()
        {
            return this.GetWorkflowExportPath();
        }
}
}
