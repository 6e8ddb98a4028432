// Written from its caller (TopViewModel.Listeners.cs's workflow import): writes an imported workflow's icon (its base64 IconData)
// to a file, once for showing the import and once beside the stored icons.
using System;
using System.IO;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.WorkflowIcons.Services
{
    public static class WorkflowIconFileManager
    {
        /// <summary>
        /// Writes the icon to the temporary folder and returns its path; empty when the workflow has no icon.
        /// </summary>
        public static string WriteIconFile(IWorkflowStatus status)
            => Write(status, Path.Combine(Path.GetTempPath(), "ElravoWorkflowIcons"));

        /// <summary>
        /// Writes the icon to the app's icon folder and returns its path; empty when the workflow has no icon.
        /// </summary>
        public static string WriteWorkflowIconFile(IWorkflowStatus status)
            => Write(status, DataStoreServiceUtil.GetIconDirectory(Mvx.Resolve<IDataStoreService>())?.Path);

        private static string Write(IWorkflowStatus status, string directory)
        {
            var workflow = status?.WorkflowStatusData?.Workflow;
            if (string.IsNullOrEmpty(workflow?.IconData) || string.IsNullOrEmpty(directory))
            {
                return string.Empty;
            }

            byte[] data;
            try
            {
                data = Convert.FromBase64String(workflow.IconData);
            }
            catch (FormatException)
            {
                return string.Empty;
            }

            Directory.CreateDirectory(directory);
            var path = Path.Combine(directory, $"workflow_{workflow.Uuid}.png");
            File.WriteAllBytes(path, data);
            return path;
        }
    }
}
