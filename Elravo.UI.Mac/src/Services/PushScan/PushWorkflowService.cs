/*
 * Runs a stored workflow as a push scan and turns its progress into user notifications.
 * CreateWorkflow finds the workflow by id in the data directory, rewrites its first scan input job
 * to carry this service's scan type, and remembers the display name. While the queue runs,
 * WorkflowProgressCallback records the error code of a canceled or failed job.
 * WorkflowStateCallback reads that code through HandleError to build an error notification, and
 * otherwise sends start and completion notifications. Subclasses can change the data directory and
 * the name conversion.
 */
using System;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Functions.WF;
using Elravo.Functions.WF.Job;
using Elravo.Functions.WF.Job.Input;
using Elravo.UI.Core.Services;
using Elravo.UI.PushWorkflow;
using WorkflowCommand.Common;
using StringResources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using Workflow = Elravo.Common.Descriptor.Workflow.Workflow;

namespace Elravo.UI.Mac.Services.PushScan
{
    public class PushWorkflowService : PushServiceBase
    {
        /// <summary>
        /// Job id that marks a scan input job; it is compared with the first input job's id and
        /// reused when the rebuilt job is serialized.
        /// </summary>
        private static readonly string ScanJobId = typeof(ScanJobExecutor).FullName;
        private string workflowId = string.Empty;
        private string workflowName;
        public IDisplayNameService displayNameService = MvvmCross.Mvx.IoCProvider.Resolve<IDisplayNameService>();

        public PushWorkflowService(DeviceInfoCapability deviceInfoCapability, string workflowId, ScanType type = ScanType.Push)
            : base(deviceInfoCapability, type)
        {
            this.workflowId = workflowId;
        }

        /// <summary>
        /// No save-folder check here, so StartWorkflow always goes on to queue the workflow.
        /// </summary>
        protected override bool ExistSaveFolder()
        {
            return true;
        }

        protected override Workflow CreateWorkflow()
        {
            var directory = GetWorkflowDataDirectory();
            var workflow = WorkflowUtil.FindWorkflow(new FileVisitService(), directory, workflowId);

            //スキャン設定を上書き
            workflow = SetPushScanParam(workflow);
            // workflowName is set here, before queuing, and every later notification uses it.
            workflowName = ConvertWorkflowName(workflow.Description.Name);
            return workflow;
        }

        public virtual string ConvertWorkflowName(string name)
        {
            return name;
        }

        /// <summary>
        /// Virtual so PushButtonWorkflowService can search the button-registration directory
        /// instead.
        /// </summary>
        public virtual IDirectory GetWorkflowDataDirectory()
        {
            var dataStore = new DataStoreService();
            return dataStore.GetWorkflowDataDirectory();
        }

        private Workflow SetPushScanParam(Workflow baseWorkflow)
        {
            // Only a workflow whose first input job is a scan job is rewritten; a null workflow,
            // one without input jobs, or one starting with another job comes back unchanged.
            if (baseWorkflow != null && baseWorkflow.InputJobsCount > 0 && baseWorkflow.InputJobsList[0].JobId.Equals(ScanJobId))
            {
                // The builders copy the existing scan settings and change only the scan type, so
                // every other scan parameter is kept.
                var scanJob = WorkflowJobHelper.CreateScanJobParam(baseWorkflow.InputJobsList[0]);
                var scanParamBuilder = ScanParam.CreateBuilder(scanJob.ScanParam);
                scanParamBuilder.SetScanType(type);
                var scanParam = scanParamBuilder.Build();

                var scanJobBuilder = ScanJobParam.CreateBuilder(scanJob);
                scanJobBuilder.SetScanParam(scanParam);
                var mergeJob = scanJobBuilder.Build();

                // The merged scan job is serialized back into a SerializedJob under the same job
                // id, because the workflow holds its input jobs as serialized data.
                var newJobBuilder = SerializedJob.CreateBuilder();
                newJobBuilder.SetJobId(ScanJobId);
                newJobBuilder.SetJobData(mergeJob.ToByteString());
                var newJob = newJobBuilder.Build();

                var builder = Workflow.CreateBuilder(baseWorkflow);
                // Input jobs are cleared and re-added so the new scan job takes index 0 and the
                // rest keep their order; with three input jobs, index 0 is replaced and indexes 1
                // and 2 are appended as they were.
                builder.ClearInputJobs();
                builder.AddInputJobs(newJob);

                for (var i = 1; i < baseWorkflow.InputJobsCount; i++)
                {
                    builder.AddInputJobs(baseWorkflow.InputJobsList[i]);
                }

                return builder.Build();
            }

            return baseWorkflow;
        }

        protected override void WorkflowProgressCallback(WorkflowProgress progress)
        {
            switch (progress.JobState)
            {
                case JobState.JobPending:
                case JobState.JobStarted:
                    if (progress.JobKind == JobKind.Input && progress.Stage == WorkflowStage.Document)
                    {
                        var notification = CreateNotification(StringResources.WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_MESSAGE, workflowName,
                                                              PushServiceUserNotificationInfo.PushServiceNotificationState.Start);
                    }

                    break;

                case JobState.JobCanceled:
                case JobState.JobFailed:
                    // Stores the job's core error code for HandleError. The state callback reads
                    // whatever value was stored last, or the field's default if no job failed or
                    // was canceled.
                    errorCode = progress.JobResult.ElravoErrorInfo.ElravoCoreErrorCode;
                    break;
            }
        }

        protected override void WorkflowStateCallback(WorkflowStateResult state)
        {
            PushServiceUserNotificationInfo notification = null;
            switch (state.State)
            {
                // Pending produces the start notification; running and other states produce none.
                case WorkflowState.WorkflowPending:
                    notification =
                        CreateNotification(StringResources.WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_TITLE, workflowName, PushServiceUserNotificationInfo.PushServiceNotificationState.Start);

                    break;

                case WorkflowState.WorkflowCanceled:
                // Canceled and failed workflows share one path: HandleError maps the stored error
                // code to a title and message.
                case WorkflowState.WorkflowFailed:

                    var errorInfo = HandleError();

                    if (errorInfo != null)
                    {
                        notification = CreateNotification(errorInfo.Title, errorInfo.Message, PushServiceUserNotificationInfo.PushServiceNotificationState.Error);
                    }

                    else
                    {
                        notification = CreateCompleteNotification();
                    }

                    break;

                case WorkflowState.WorkflowSucceeded:
                    notification = CreateCompleteNotification();
                    break;
            }

            if (notification != null)
            {
                NotifyEvent(notification);
            }
        }

        /// <summary>
        /// Checks the stored error code against specific cases in order and falls back to the
        /// generic lookup. Every path returns a new ErrorInfo built from localized strings.
        /// </summary>
        private ErrorInfo HandleError()
        {
            var messageTitle = StringResources.WFL_PUSHWORKFLOW_NOTIFY_ERROR_TITLE + " (" + workflowName + ")";
            var errorMessage = StringResources.SCN_SCAN_GENERIC_ERROR_TITLE + ": " + StringResources.SCN_SCAN_GENERIC_ERROR_MESSAGE;

            var errorMessageService = new ErrorMessageService();
            var displayStringService = MvvmCross.Mvx.IoCProvider.Resolve<IDisplayStringService>();
            // A destination host that cannot be found is reported with the workflow name and the
            // cancel text rather than the failure title.
            if (errorCode.GetFunctionCode() == ElravoCoreErrorCode.CANNOTCONNECT_DESTINATION.GetFunctionCode() && errorCode == ElravoCoreErrorCode.CANNOT_CONNECT_TO_DESTINATION_HOST_NOT_FOUND)
            {
                return new ErrorInfo(workflowName, StringResources.WFL_PUSHWORKFLOW_NOTIFY_CANCEL_WORKFLOW_TITLE);
            }

            // A missing save folder and a folder that needs authentication share one message.
            if (errorCode == ElravoCoreErrorCode.PUSH_SCAN_SAVE_FOLDER_NOT_FOUNT || errorCode == ElravoCoreErrorCode.PUSH_SCAN_SAVE_FOLDER_REQUIRE_AUTH)
            {
                return new ErrorInfo(StringResources.WFL_PUSHWORKFLOW_FOLDER_NOT_FOUND_ERROR_MESSAGE, messageTitle);
            }

            if (errorCode == ElravoCoreErrorCode.PUSH_SCAN_SAVE_FOLDER_ACCESS_FAILED)
            {
                return new ErrorInfo(StringResources.WFL_PUSHWORKFLOW_FOLDER_ACCESS_ERROR_MESSAGE, messageTitle);
            }

            if (errorCode == ElravoCoreErrorCode.PUSH_SCAN_SAVE_APPLICATION_NOT_FOUND)
            {
                return new ErrorInfo(StringResources.WFL_PUSHWORKFLOW_APP_NOT_FOUND_ERROR_MESSAGE, messageTitle);
            }

            // Other codes go to the shared WorkflowExecutor lookup. Its title and message are
            // joined as "title: message", and when it returns nothing the generic scan error text
            // is used.
            var errorInfo = Elravo.UI.Core.Services.WorkflowExecutor.GetErrorInfo(errorCode, deviceInfo);
            if (errorInfo == null)
            {
                errorInfo = new ErrorInfo(errorMessage, messageTitle);
            }
            else
            {
                errorInfo = new ErrorInfo(errorInfo.Title + ": " + errorInfo.Message, messageTitle);
            }

            return errorInfo;
        }

        /// <summary>
        /// Used for success and as the error fallback. The complete state is what makes
        /// UserNortificationService attach save data for push-scan infos.
        /// </summary>
        private PushServiceUserNotificationInfo CreateCompleteNotification()
        {
            return CreateNotification(StringResources.WFL_PUSHWORKFLOW_NOTIFY_COMPLETE_WORKFLOW_TITLE, workflowName,
                                      PushServiceUserNotificationInfo.PushServiceNotificationState.Complate);
        }
    }
}
