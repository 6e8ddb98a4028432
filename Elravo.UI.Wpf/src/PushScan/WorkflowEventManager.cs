/*
 * Runs a workflow for a notifier request and turns its workflow states and job progress reports
 * into PushScanState notifications. The workflow comes either from a protocol buffer file named in
 * the request or from a device button's registration. The private constructor then reads device
 * info from the first input job, validates the workflow and, for push runs, marks each scan job as
 * a push scan. The base class gets the workflow and command ID through the two getters and calls
 * both callbacks. Job progress feeds HandleError, which appends ErrorInfo entries and sets a
 * cancel flag. The state callback reads these when the workflow fails or is cancelled, using the
 * last entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Functions.WF.Job;
using Elravo.Functions.WF.Job.Input;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.Services;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.Properties;
using Job = Elravo.Functions.WF.Job;

namespace Elravo.UI.Wpf.PushScan
{
    public class WorkflowEventManager : WorkflowEventBase
    {
        private string id;
        private string workflowName;
        /// <summary>
        /// Errors gathered by HandleError in arrival order. When the workflow fails or is
        /// cancelled, only the last entry is shown.
        /// </summary>
        private readonly List<ErrorInfo> jobErrorInfoList = new List<ErrorInfo>();
        private string modelName = string.Empty;
        private DeviceInfoCapability deviceInfoCapability;
        private Workflow workflow;
        /// <summary>
        /// Set by HandleError when a user cancel is recorded and never reset on an instance. It
        /// chooses the message layout for Failed or Cancel in WorkflowStateCallback.
        /// </summary>
        private bool scanCancelByUser;
        private ApplicationSettingService applicationSettingService;
        /// <summary>
        /// Output folder, taken from the first image path in a Pausing or Standby progress report.
        /// It stays null until such a report arrives and is passed as OutputDirectoryPath in later
        /// notifications.
        /// </summary>
        private string path;

        /// <summary>
        /// This initializer gives each instance its own state object, so the constructor can fill
        /// in the model name and workflow name without touching other managers.
        /// </summary>
        protected override PushScanState NotifyStateWait { get; set; } = new PushScanState()
        {
            ID = "",
            MessageBody = string.Empty,
            MessageTitle = Resources.WFL_PUSHWORKFLOW_NOTIFY_WAITING_WORKFLOW_TITLE,
            ModelName = string.Empty,
            PageCount = 0,
            State = PushScanState.StateType.Wait,
        };

        /// <summary>
        /// Only the body is fixed here; the constructor fills in the model name and a title that
        /// ends with the workflow name.
        /// </summary>
        protected override PushScanState GenericError { get; set; } = new PushScanState()
        {
            ID = "",
            MessageBody = Resources.APP_INTERNAL_ERROR_TITLE + ": " + Resources.PRT_MEMORY_FULL_ERROR_MESSAGE,
            MessageTitle = string.Empty,
            ModelName = "",
            PageCount = 0,
            State = PushScanState.StateType.Error,
        };

        /// <summary>
        /// Param is a file path, and the workflow is read from it before the private constructor
        /// runs. The run is a normal workflow unless isPushWorkflow is set.
        /// </summary>
        public WorkflowEventManager(RequestCommand<string> data, bool isPushWorkflow = false)
            : this(data.ID, ReadWorkflow(data.Param), isPushWorkflow)
        {
        }

        /// <summary>
        /// A device button's request (the notifier's -buttonWorkflow): the workflow registered for that button in the
        /// context of the device with that serial number and connection, run as a push workflow.
        /// </summary>
        public WorkflowEventManager(RequestCommand<ButtonWorkflowParam> data)
            : this(data.ID, ApplicationService.Instance.DeviceManager.DeviceHistoryList
                  .First(c => c.DeviceInfoCapability.SerialNumber == data.Param.SerialNumber && (c.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.IPV4_NETWORK) == data.Param.ViaNetwork)
                  .ButtonRegistrationSettingInfo.ButtonRegistrationSettingsList.First(s => s.ButtonNumber == data.Param.ButtonNumber).ButtonRegistrationParam, true)
        {
        }

        private WorkflowEventManager(string id, Workflow parsedWorkflow, bool isPushWorkflow)
        {
            var configureService = Mvx.Resolve<ISettingStoreToXMLService>();
            // The settings service is kept so that a successful run can update the scan total
            // count.
            applicationSettingService = new ApplicationSettingService(configureService);

            this.id = id;
            workflow = parsedWorkflow;
            workflowName = workflow?.Description?.Name;

            // Device info is read from the workflow as parsed, before validation below replaces
            // it.
            deviceInfoCapability = this.GetDeviceInfoCapability(workflow);
            // Without a model name, modelName stays empty, so the wait state, the error state and
            // every later notification carry an empty model name.
            if (deviceInfoCapability != null && deviceInfoCapability.HasModelName)
            {
                this.modelName = deviceInfoCapability.ModelName;
            }

            this.GenericError.ModelName = this.modelName;
            this.GenericError.MessageTitle = Properties.Resources.WFL_PUSHWORKFLOW_NOTIFY_ERROR_TITLE + " (" + workflowName + ")";
            this.NotifyStateWait.ModelName = this.modelName;
            this.NotifyStateWait.MessageBody = this.workflowName;

            // Validation comes before push conversion, so the conversion works on the validated
            // job list.
            workflow = WorkflowManager.CreateValidatedWorkflow(workflow, true);
            if (isPushWorkflow)
            {
                workflow = ChangeNormalWorkflowToPushWorkflow(workflow);
            }
        }

        /// <summary>
        /// The file at path is read whole and parsed as a protocol buffer Workflow. The file must
        /// exist, because FileMode.Open throws otherwise. A single Read call is relied on to fill
        /// the buffer.
        /// </summary>
        private static Workflow ReadWorkflow(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                return Workflow.ParseFrom(bytes);
            }
        }

        protected override Workflow CreateWorkflow()
        {
            // Returns the workflow as validated and, for push runs, converted in the constructor;
            // every call returns the same instance.
            return this.workflow;
        }

        private static Workflow ChangeNormalWorkflowToPushWorkflow(Workflow workflow)
        {
            // Tracks whether any job was replaced, so that an unchanged workflow is returned as
            // given rather than rebuilt.
            var changePushWorkflow = false;
            var builder = workflow.ToBuilder();

            // ワークフローに含まれるスキャンジョブのスキャン設定にPushScanを追加する。
            for (var i = 0; i < workflow.InputJobsCount; i++)
            {
                // A null param means the job is not a scan job, and it stays as it is. Example:
                // with jobs [scan, other], only index 0 is replaced, and the builder is built
                // because one change was made.
                var jobParam = WorkflowJobHelper.CreateScanJobParam(workflow.InputJobsList[i]);
                if (jobParam != null)
                {
                    var jobBuilder = jobParam.ToBuilder();
                    var scanParamBuilder = jobParam.ScanParam.ToBuilder();
                    scanParamBuilder.SetIsPushScan(true);
                    jobBuilder.SetScanParam(scanParamBuilder.Build());
                    // The job at the same index is swapped for a serialized job that names
                    // ScanJobExecutor and carries the updated param, so job order is kept.
                    builder.SetInputJobs(
                        i,
                        CreateSerializedJob(typeof(ScanJobExecutor).FullName, jobBuilder.Build().ToByteString()));
                    changePushWorkflow = true;
                }
            }

            if (changePushWorkflow)
            {
                return builder.Build();
            }

            return workflow;
        }

        private DeviceInfoCapability GetDeviceInfoCapability(Workflow workflow)
        {
            // Device info is read from the first input job only, so a workflow with no input jobs
            // throws here. A first job that is not a scan job yields no device info.
            var scanJobParam = WorkflowJobHelper.CreateScanJobParam(workflow.InputJobsList[0]);
            if (scanJobParam != null && scanJobParam.HasDeviceInfo)
            {
                return scanJobParam.DeviceInfo;
            }

            return null;
        }

        protected override string GetCommandID()
        {
            // This ID is also the ID of every notification this manager sends.
            return this.id;
        }

        /// <summary>
        /// Called for workflow-level state changes; each call builds at most one notification.
        /// </summary>
        protected override void WorkflowStateCallback(Functions.WF.WorkflowStateResult state)
        {
            // Stays null for Completed, StartedOnCurrentDevice, NoJob and unlisted states, and
            // then nothing is sent.
            PushScanState notifyState = null;
            switch (state.State)
            {
                case Functions.WF.WorkflowState.Started:
                    notifyState = new PushScanState()
                    {
                        ID = this.id,
                        MessageBody = this.workflowName,
                        MessageTitle = Properties.Resources.WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_TITLE,
                        ModelName = this.modelName,
                        Event = PushScanState.EventType.Other,
                        State = PushScanState.StateType.InProgress,
                    };
                    break;

                case Functions.WF.WorkflowState.Completed:
                    break;

                case Functions.WF.WorkflowState.Failed:
                case Functions.WF.WorkflowState.Cancel:
                    // If no job error was recorded, a general internal error is mapped through
                    // HandleError so that the next line has an entry to read.
                    if (this.jobErrorInfoList.Count == 0)
                    {
                        this.HandleError(ElravoCoreErrorCode.AppGeneralInternalError);
                    }

                    // Only the most recent entry is reported. For example, if a folder error is
                    // followed by a user cancel, the cancel entry is shown.
                    var errorInfo = this.jobErrorInfoList[this.jobErrorInfoList.Count - 1];
                    // A user cancel shows the entry's own title and message, without the workflow
                    // error title used in the other branch.
                    if (this.scanCancelByUser)
                    {
                        notifyState = new PushScanState()
                        {
                            ID = this.id,
                            MessageBody = errorInfo.Message,
                            MessageTitle = errorInfo.Title,
                            ModelName = this.modelName,
                            Event = PushScanState.EventType.Other,
                            OutputDirectoryPath = path,
                            State = PushScanState.StateType.Error,
                        };
                    }
                    else
                    {
                        // Example: an entry with title T and message M gives the body "T: M" and
                        // the error title followed by the workflow name in parentheses.
                        notifyState = new PushScanState()
                        {
                            ID = this.id,
                            MessageBody = errorInfo.Title + ": " + errorInfo.Message,
                            MessageTitle = Properties.Resources.WFL_PUSHWORKFLOW_NOTIFY_ERROR_TITLE + " (" + workflowName + ")",
                            ModelName = this.modelName,
                            Event = PushScanState.EventType.Other,
                            OutputDirectoryPath = path,
                            State = PushScanState.StateType.Error,
                        };
                    }

                    break;

                case Functions.WF.WorkflowState.StartedOnCurrentDevice:
                    break;

                case Functions.WF.WorkflowState.NoJob:
                    break;

                case Functions.WF.WorkflowState.Success:
                    var messageBody = this.workflowName;
                    var messageTitle = Properties.Resources.WFL_PUSHWORKFLOW_NOTIFY_COMPLETE_WORKFLOW_TITLE;
                    notifyState = new PushScanState()
                    {
                        ID = this.id,
                        MessageBody = messageBody,
                        MessageTitle = messageTitle,
                        ModelName = this.modelName,
                        Event = PushScanState.EventType.Other,
                        OutputDirectoryPath = path,
                        State = PushScanState.StateType.Completed,
                    };

                    // The scan total count is updated only when a counter service is registered;
                    // otherwise success just sends the notification.
                    if (RDI.IsRegistered<ICcCounterService>())
                    {
                        var ccCounterService = RDI.Resolve<ICcCounterService>();
                        long ccCount = ccCounterService.GetCcCount();
                        this.applicationSettingService.UpdateScanTotalCountForMacro(ccCount);
                    }

                    break;
                default:
                    break;
            }

            if (notifyState != null)
            {
                this.NotifyEvent(notifyState);
            }
        }

        /// <summary>
        /// Called for each job progress report. It records errors and the output folder and sends
        /// the scan start message.
        /// </summary>
        protected override void WorkflowProgressCallback(Functions.WF.WorkflowProgress progress)
        {
            PushScanState notifyState = null;

            switch (progress.JobState)
            {
                case Functions.WF.JobState.Canceled:
                    // A cancel reported by a print job at the Started stage with a JobEvent
                    // returns early. Every other Canceled progress is recorded as the user's cancel:
                    // a job reports Cancel only once its run has been cancelled (the notifier's
                    // cancel request). Neither path sends a notification.
                    if (progress.JobKind == Job.JobKind.Print && progress.Stage == Functions.WF.WorkflowStage.Started)
                    {
                        var printer = progress.JobEvent;
                        if (printer != null)
                        {
                            return;
                        }
                    }

                    // Records the cancel entry and sets scanCancelByUser, which the later Failed
                    // or Cancel workflow state reads.
                    HandleError(ElravoCoreErrorCode.AppActionCanceledByUser);
                    break;

                case Functions.WF.JobState.Pausing:
                case Functions.WF.JobState.Standby:
                    // The start message is sent only for a scan job that has ended its Started
                    // (PreExecute) stage. Print or other jobs in Pausing or Standby notify nothing.
                    if (progress.JobKind == Job.JobKind.Scan && progress.Stage == Functions.WF.WorkflowStage.Started)
                    {
                        notifyState = new PushScanState()
                        {
                            ID = this.id,
                            MessageBody = this.workflowName,
                            MessageTitle = Properties.Resources.WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_MESSAGE,
                            ModelName = this.modelName,
                            Event = PushScanState.EventType.Other,
                            OutputDirectoryPath = "",
                            State = PushScanState.StateType.InProgress,
                        };
                    }

                    // Sent before the path is updated, which is why this message carries an empty
                    // output path.
                    if (notifyState != null)
                    {
                        this.NotifyEvent(notifyState);
                    }

                    // The folder of the first image path is kept for later notifications. Reports
                    // without image paths leave path unchanged.
                    if (progress.JobResult?.ImagePathArray?.FirstOrDefault() != null)
                    {
                        path = Path.GetDirectoryName(progress.JobResult.ImagePathArray[0]);
                    }

                    break;

                case Functions.WF.JobState.Failed:
                case Functions.WF.JobState.Completed:
                    // Both failed and completed jobs pass their error code through HandleError. A
                    // result with no error info is handled as a general internal error.
                    var errorCode = progress.JobResult?.ElravoErrorInfo?.ElravoCoreErrorCode;
                    HandleError(errorCode ?? ElravoCoreErrorCode.AppGeneralInternalError);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Maps an error code to an ErrorInfo appended to jobErrorInfoList. User cancel, folder not
        /// found, folder access and merge application not found get fixed display strings. Any
        /// other code is looked up through WorkflowExecutor.GetErrorInfo with the device info, and
        /// a null result adds nothing.
        /// </summary>
        private void HandleError(ElravoCoreErrorCode errorCode)
        {
            var resourceService = Mvx.Resolve<IDisplayStringService>();
            // The cancel branch needs both the App function code and the exact cancel code. Only
            // this branch sets the cancel flag.
            if (errorCode.GetFunctionCode() == Common.Error.FunctionCode.App && errorCode == ElravoCoreErrorCode.AppActionCanceledByUser)
            {
                this.jobErrorInfoList.Add(new ErrorInfo(this.workflowName, Resources.WFL_PUSHWORKFLOW_NOTIFY_CANCEL_WORKFLOW_TITLE));
                this.scanCancelByUser = true;
            }
            else if (errorCode == ElravoCoreErrorCode.FunctionFolderImportPathInvalidPath)
            {
                this.jobErrorInfoList.Add(new ErrorInfo(Properties.Resources.WFL_PUSHWORKFLOW_FOLDER_NOT_FOUND_ERROR_MESSAGE, resourceService.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE")));
            }
            else if (errorCode == ElravoCoreErrorCode.FunctionFolderImportPathIllegalOperationException)
            {
                this.jobErrorInfoList.Add(new ErrorInfo(Properties.Resources.WFL_PUSHWORKFLOW_FOLDER_ACCESS_ERROR_MESSAGE, resourceService.GetString("APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE")));
            }
            else if (errorCode == ElravoCoreErrorCode.PrintMergeApplicationNotFoundError)
            {
                this.jobErrorInfoList.Add(new ErrorInfo(Properties.Resources.WFL_PUSHWORKFLOW_APP_NOT_FOUND_ERROR_MESSAGE, resourceService.GetString("APP_APPLICATION_NOT_EXISTS_ERROR_TITLE")));
            }
            else
            {
                // The device info read in the constructor is passed here. It is null when the
                // first job had none.
                var error = WorkflowExecutor.GetErrorInfo(errorCode, this.deviceInfoCapability);
                if (error != null)
                {
                    this.jobErrorInfoList.Add(error);
                }
            }
        }
    }
}
