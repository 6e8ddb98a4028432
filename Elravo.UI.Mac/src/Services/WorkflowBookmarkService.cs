/*
 * Remembers a directory for each workflow job through BookmarkService, keyed as "Workflow_Job_"
 * plus the job ID, so job "7" uses "Workflow_Job_7". SaveDirPath swallows any exception and then
 * leaves nothing stored. LoadDirPath returns null when no validated URL comes back.
 */
using System;
using Foundation;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
    public class WorkflowBookmarkService : IWorkflowBookmarkService {
        public void SaveDirPath(string jobId, string dirPath) {
            try {
                var nsUrl = new NSUrl(dirPath, true);
                BookmarkService.GetInstance().SaveUrl(GetKey(jobId), nsUrl);
            }
            catch (Exception) {
            }
        }

        public string LoadDirPath(string jobId) {
            return BookmarkService.GetInstance().LoadUrlWithValidation(GetKey(jobId))?.Path;
        }

        public void RemoveDirPath(string jobId) {
            BookmarkService.GetInstance().RemoveUrl(GetKey(jobId));
        }

        private static string GetKey(string jobId) {
            return "Workflow_Job_" + jobId;
        }
    }
}
