/*
 * Declares lookups for default folder paths: per file action type (with a push-scan variant), for
 * workflow export and for the index.
 */
using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.Services
{
    public interface IDefaultDirectoryService
    {
        string GetPath(FileActionSetting.Types.FileActionType fileActionType, bool isPushScan = false);
        string GetWorkflowExportPath();
        string GetIndexDefaultPath();
    }
}
