/*
 * Runs a push scan started from a device scan key as a background workflow and reports its
 * progress as PushScanState notifications. CreateWorkflow picks the key's settings from the live
 * device context, or from device defaults when there is none. It then chains a scan input job, a
 * save-to-local job and, depending on the key, a send-email or open-by-application job. The
 * progress callback records the last job error code, the page total and the save job's
 * unsupported-HTML event in fields. The state callback turns these fields into start, completion
 * or error notifications, so CreateWorkflow must run first to set fileActionSetting and
 * deviceInfo.
 */
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.Functions.WF.Job;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.Services;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Services;
using System;
using System.Linq;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;
using DI = Elravo.Common.DI.RDI;


namespace Elravo.UI.Wpf.PushScan
{
    /// <summary>
    /// Workflow event handler for one push scan command. It builds the job chain once and then
    /// keeps per-run state across the workflow callbacks.
    /// </summary>
    public class PushScanEventManager : WorkflowEventBase
    {
        private PushScanCommand command = null;

        private DeviceContext deviceContext = null;
        private DeviceInfoCapability deviceInfo = null;
        /// <summary>
        /// Set once in CreateWorkflow from the command's key type, and copied into every
        /// in-progress and completion notification.
        /// </summary>
        private PushScanState.EventType pushScanEventType;
        /// <summary>
        /// Page total shared by the callbacks: reset to 1 when the workflow starts, then
        /// overwritten by whatever total a scan or save job reports.
        /// </summary>
        private int totalPage = 0;
        /// <summary>
        /// Last error code taken from a failed or checked job. It is read only when the workflow
        /// itself fails, and keeps the enum's default value if no job reported one.
        /// </summary>
        private ElravoCoreErrorCode errorCode;
        private FileActionSetting fileActionSetting;
        /// <summary>
        /// Set by the progress callback when the save job confirms it received unsupported HTML.
        /// This swaps the completion message for a warning.
        /// </summary>
        private bool htmlRequested = false;

        /// <summary>
        /// Used only on successful File or Email scans to store the macro scan total count.
        /// </summary>
        private ApplicationSettingService applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

        public PushScanEventManager(PushScanCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// Picks the per-file-type parameters that match the current file type. For example, if
        /// CurrentFileType is PDF, it returns the entry whose FileSaveSetting has PDF. First throws
        /// if no entry matches, and this fails before CreateWorkflow has set fileActionSetting.
        /// </summary>
        private FileActionParam CurrentFileActionParam =>
                fileActionSetting.ParamsByFileTypeList
                .Where(e => e.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType)
                .First();

        /// <summary>
        /// Maps the pressed key to the notification event. Any key other than EMAIL, FILE or IMAGE
        /// is reported as Ocr.
        /// </summary>
        private static PushScanState.EventType ConvertEventType(PushScanCommandInfo cmdInfo)
        {
            switch (cmdInfo.Event)
            {
                case ScanKeyType.EMAIL:
                    return PushScanState.EventType.Email;

                case ScanKeyType.FILE:
                    return PushScanState.EventType.File;

                case ScanKeyType.IMAGE:
                    return PushScanState.EventType.Image;

                default:
                    return PushScanState.EventType.Ocr;
            }
        }

        /// <summary>
        /// Builds the error notification without touching fileActionSetting, so it still works when
        /// CreateWorkflow failed early. The model name is null when no device context was found,
        /// and the page count is always 0.
        /// </summary>
        protected override void NotifyGenericError()
        {
            PushScanState retVal = new PushScanState
            {
                ID = command.ID,
                MessageBody = Resources.SCN_PUSH_SCAN_GENERIC_ERROR_MESSAGE,
                MessageTitle = Resources.SCN_PUSH_SCAN_GENERIC_ERROR_TITLE,
                ModelName = deviceContext?.DeviceInfoCapability.ModelName ?? null,
                PageCount = 0,
                State = PushScanState.StateType.Error
            };
            NotifyEvent(retVal);
        }

        protected override Workflow CreateWorkflow()
        {
            // The command's option carries the key event and device identity that drive every
            // later choice.
            var info = PushScanCommandInfo.GetPushScanCommandInfo(command.Option);

            pushScanEventType = ConvertEventType(info);

            deviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(info.DeviceInfo);
            // Falls back to the device info sent with the command when the device manager has no
            // context. Later notifications take their model name from this.
            deviceInfo = deviceContext?.DeviceInfoCapability ?? info.DeviceInfo;

            ScanKeySetting keySetting;
            ScanJobParam scanJobParam;

            if (deviceContext?.PushScanSettingInfo != null)
            {
                // The key's numeric enum value is used as the list index, so ScanKeySettingsList
                // must be ordered like ScanKeyType. A value past the end of the list throws.
                keySetting = deviceContext.PushScanSettingInfo.ScanKeySettingsList[(int)info.Event];

                fileActionSetting = keySetting.FileActionSetting;

                scanJobParam = CreateScanJob(deviceContext, command, info);
            }
            else
            {
                // Without stored device settings, defaults are generated on the command info. If
                // that still gives nothing, the workflow cannot be built and an ArgumentException
                // is thrown.
                info.CreateDeviceDefaultPushScanSettingInfo();

                if (info.DeviceDefaultPushScanSettingInfo != null)
                {
                    keySetting = info.DeviceDefaultPushScanSettingInfo.ScanKeySettingsList[(int)info.Event];

                    fileActionSetting = keySetting.FileActionSetting;

                    scanJobParam = CreateScanJob(command, info, info.DeviceInfo, info.DeviceDefaultPushScanSettingInfo);
                }
                else
                    throw new ArgumentException($"{deviceContext} is not valid.");
            }

            // Create ScanJob
            var scanJob = CreateSerializedJob(
                                typeof(ScanJobExecutor).FullName,
                                scanJobParam.ToByteString()
                            );

            // The save job is created for every key type. Only its role differs: it is the final
            // output for FILE and a filter before the output job otherwise.
            SaveFileToLocalJobParam scanFileSaveLocalJob = CreateSaveFileToLocalJobParam(command, fileActionSetting);
            SerializedJob filterFileSaveLocalJob = CreateSerializedJob(
                typeof(PushScanSaveFileExecutor).FullName,
                scanFileSaveLocalJob.ToByteString()
            );

            var workflow = Workflow.CreateBuilder();

            ScanKeyType keyType = info.Event;
            switch (keyType)
            {
                // File key: the saved file is the end result, so the save job is the output stage.
                case ScanKeyType.FILE:   // Just save
                    workflow.AddInputJobs(scanJob);
                    workflow.AddOutputJobs(filterFileSaveLocalJob);
                    break;

                case ScanKeyType.EMAIL:  // Save file and send by email
                    workflow.AddInputJobs(scanJob);
                    workflow.AddFilterJobs(filterFileSaveLocalJob);

                    // Email options come from the parameters for the current file type. They are
                    // copied into a fresh EmailSetting for the send job.
                    var emailSetting = CreateEmailSetting(CurrentFileActionParam.EmailOption);
                    var sendEmailJob = CreateSerializedJob(typeof(SendEmailExecutor).FullName, emailSetting.ToByteString());

                    workflow.AddOutputJobs(sendEmailJob);
                    break;

                case ScanKeyType.IMAGE:  // Save file and open by application
                // IMAGE and every other key, such as OCR, save the file and then hand it to the
                // configured application.
                default:
                    workflow.AddInputJobs(scanJob);
                    workflow.AddFilterJobs(filterFileSaveLocalJob);

                    var appSetting = CreateFileActionSetting(fileActionSetting);
                    var openByAppJob = CreateSerializedJob(typeof(OpenByApplicationExecutor).FullName, appSetting.ToByteString());

                    workflow.AddOutputJobs(openByAppJob);
                    break;
            }

            // Runs without asking the user to confirm, as a background workflow.
            workflow.SetRequireConfirmation(false);
            workflow.SetWorkflowType(Workflow.Types.WorkflowType.Background);

            if (info.DeviceInfo != null)
            {
                if (info.DeviceInfo.HasModelName)
                {
                    // Only sets the model name on the base class's NotifyStateWait when the
                    // command's device info carries one. Otherwise the value already there is left
                    // alone.
                    NotifyStateWait.ModelName = info.DeviceInfo.ModelName;
                }
            }

            return WorkflowManager.CreateWorkflow(workflow.BuildPartial());
        }






        private static ExternalAppSetting CreateExternalAppSetting(ExternalAppSetting externalAppSetting)
        {
            return ExternalAppSetting.CreateBuilder(externalAppSetting).Build();
        }

        /// <summary>
        /// Returns a new EmailSetting rebuilt from the given one, so the job gets its own message
        /// built from the settings.
        /// </summary>
        private static EmailSetting CreateEmailSetting(EmailSetting emailSetting)
        {
            return EmailSetting.CreateBuilder(emailSetting).Build();
        }

        /// <summary>
        /// Unpacks the device context into its capability and stored push-scan settings, then
        /// delegates to the overload below.
        /// </summary>
        private static ScanJobParam CreateScanJob(DeviceContext devContext, PushScanCommand command, PushScanCommandInfo commandInfo)
        {
            return CreateScanJob(command, commandInfo, devContext.DeviceInfoCapability, devContext.PushScanSettingInfo);
        }

        /// <summary>
        /// Builds the scan job from the key's stored scan settings, the device info and a new
        /// JobCommon. The debug log write is waited on, so this blocks until the log call finishes.
        /// </summary>
        private static ScanJobParam CreateScanJob(PushScanCommand command, PushScanCommandInfo commandInfo, DeviceInfoCapability deviceInfo, PushScanSettingInfo settingInfo)
        {
            ScanKeySetting keySetting = settingInfo.ScanKeySettingsList[(int)commandInfo.Event];

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(keySetting)).Wait();

            ScanJobParam.Builder builder = ScanJobParam.CreateBuilder();

            builder.SetDeviceInfo(deviceInfo);
            builder.SetScanParam(CreatePushScanParam(keySetting));
            builder.SetJobCommon(CreateJobCommon(command));

            return builder.Build();
        }

        /// <summary>
        /// Copies the stored ScanParam into a builder and marks it as a push scan. The stored
        /// setting itself is not changed.
        /// </summary>
        private static ScanParam CreatePushScanParam(ScanKeySetting setting)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "ScanParam to do PushScan", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(setting.ScanParam)).Wait();

            var builder = ScanParam.CreateBuilder(setting.ScanParam);

            // Add PushScan flag.
            builder.SetIsPushScan(true);

            return builder.Build();
        }

        /// <summary>
        /// Returns a copy of the file action settings, rebuilt for the open-by-application job.
        /// </summary>
        private static FileActionSetting CreateFileActionSetting(FileActionSetting setting)
        {
            return FileActionSetting.CreateBuilder(setting).Build();
        }

        /// <summary>
        /// Every job built for one command shares the command ID as job ID, but each call draws a
        /// new GUID. So the scan job and the save job get different Uuids. Both validation modes
        /// are NONE, so the jobs do not stop for user interaction.
        /// </summary>
        private static JobCommon CreateJobCommon(PushScanCommand command)
        {
            JobCommon.Builder builder = JobCommon.CreateBuilder();

            builder.SetJobId(command.ID);
            builder.SetExeValidationMode(JobCommon.Types.Interactivity.NONE);
            builder.SetPreExeValidationMode(JobCommon.Types.Interactivity.NONE);
            builder.SetSuccesiveInputJobExecution(true);
            builder.SetUuid(System.Guid.NewGuid().ToString());

            return builder.Build();
        }

        /// <summary>
        /// Wraps the file action settings for the save job. The directory is created automatically
        /// unless the caller passes false.
        /// </summary>
        private static SaveFileToLocalJobParam CreateSaveFileToLocalJobParam(PushScanCommand command, FileActionSetting fileActionSetting, bool autoCreateDirectory = true)
        {
            SaveFileToLocalJobParam.Builder builder = SaveFileToLocalJobParam.CreateBuilder();

            builder.SetJobCommon(CreateJobCommon(command));
            builder.SetFileActionSetting(fileActionSetting);
            builder.SetAutoCreateDirectory(autoCreateDirectory);

            return builder.Build();
        }

        /// <summary>
        /// Turns a core error code into a title and message, starting from the generic scan error.
        /// Each job's function code picks a specific message, except its "in progress" code, which
        /// keeps the generic one.
        /// </summary>
        private ErrorInfo HandleError(ElravoCoreErrorCode errorCode)
        {
            ErrorMessageService errorService = new ErrorMessageService();
            DataStoreService dataStoreService = new DataStoreService();
            FileService fileService = new FileService();
            new SettingStoreService(dataStoreService, fileService);
            new DisplayStringService();
            ErrorInfo error = new ErrorInfo(Resources.SCN_SCAN_GENERIC_ERROR_MESSAGE, Resources.SCN_SCAN_GENERIC_ERROR_TITLE);

            switch (errorCode.GetFunctionCode())
            {
                case FunctionCode.JOB_SCAN:
                    if (errorCode != ElravoCoreErrorCode.FuncJob_Scan_ErrProgressExist)
                    {
                        // Scan errors also get the device info, which is null only if no device
                        // info was resolved.
                        error = errorService.GetScanErrorInfo(errorCode, deviceInfo);
                    }
                    break;

                case FunctionCode.JOB_OUTPUT_SAVE_FILE_TO_LOCAL:
                    if (errorCode != ElravoCoreErrorCode.FuncJob_Output_SaveFileToLocal_ErrInProgress)
                    {
                        error = errorService.GetSaveFileToLocalErrorInfo(errorCode);
                    }
                    break;

                case FunctionCode.JOB_OUTPUT_SEND_EMAIL:
                    if (errorCode != ElravoCoreErrorCode.FuncJob_Output_SendEmail_ErrInProgress)
                    {
                        error = errorService.GetSendEmailErrorInfo(errorCode);
                    }
                    break;

                case FunctionCode.JOB_OUTPUT_OPEN_BY_APPLICATION:
                    if (errorCode != ElravoCoreErrorCode.FuncJob_Output_OpenByApplication_ErrInProgress)
                    {
                        error = errorService.GetOpenByApplicationErrorInfo(errorCode);
                    }
                    break;

                default:
                    // Codes outside the known job functions are mapped to file system errors only
                    // for secure-folder and access-denied failures. Any other code keeps the
                    // generic scan message.
                    if (errorCode == ElravoCoreErrorCode.FuncJob_SecureOutputFolderRecognitionFailed)
                    {
                        error = errorService.GetSaveFileToLocalErrorInfo(FileSystemError.FailedToRecognize);
                    }
                    else if (errorCode == ElravoCoreErrorCode.FuncJob_SecureOutputFolderNotExist)
                    {
                        error = errorService.GetSaveFileToLocalErrorInfo(FileSystemError.DirectoryDoesNotExist);
                    }
                    else if (errorCode == ElravoCoreErrorCode.FuncJob_SecureOutputFolderAccessRefused ||
                             errorCode == ElravoCoreErrorCode.FuncJob_AccessDenied)
                    {
                        error = errorService.GetSaveFileToLocalErrorInfo(FileSystemError.AccessRefused);
                    }
                    break;
            };

            return error;
        }

        /// <summary>
        /// Builds the error notification with the given page count and the current output
        /// directory. Like CurrentFileActionParam, it needs fileActionSetting to be set.
        /// </summary>
        private PushScanState CreateErrorState(ElravoCoreErrorCode error, int pageCount)
        {
            ErrorInfo errorInfo = HandleError(error);

            return new PushScanState
            {
                ID = command.ID,
                MessageBody = errorInfo.Message,
                MessageTitle = errorInfo.Title,
                ModelName = deviceInfo?.ModelName,
                PageCount = pageCount,
                OutputDirectoryPath = CurrentFileActionParam.FileSaveSetting.OutputDirectory,
                State = PushScanState.StateType.Error
            };
        }

        protected override string GetCommandID()
        {
            return command.ID;
        }

        /// <summary>
        /// Turns workflow-level states into notifications. WS_INPROGRESS, WS_FAILED, WS_CHECK and
        /// WS_SUCCESSFUL each produce one, and any other state produces none.
        /// </summary>
        protected override void WorkflowStateCallback(WorkflowStateResult state)
        {
            PushScanState notifyState = null;

            switch (state.State)
            {
                case WorkflowState.WS_INPROGRESS:
                    // A new run starts with one page assumed, until a job reports its own total.
                    totalPage = 1;
                    notifyState = new PushScanState
                    {
                        ID = command.ID,
                        MessageBody = Resources.SCN_PUSH_SCAN_NOTIFY_START_MESSAGE,
                        MessageTitle = Resources.SCN_PUSH_SCAN_NOTIFY_START_TITLE,
                        ModelName = deviceInfo?.ModelName,
                        Event = pushScanEventType,
                        PageCount = totalPage,
                        OutputDirectoryPath = CurrentFileActionParam.FileSaveSetting.OutputDirectory,
                        State = PushScanState.StateType.InProgress
                    };
                    break;

                case WorkflowState.WS_FAILED:
                case WorkflowState.WS_CHECK:
                    // Uses the error code the progress callback stored from the last failing job,
                    // together with the pages counted so far.
                    notifyState = CreateErrorState(errorCode, totalPage);
                    break;

                case WorkflowState.WS_SUCCESSFUL:
                    {
                        string messageBody;
                        string messageTitle;

                        // When the save job reported unsupported HTML, the completion is shown as
                        // a warning instead of the plain completion title.
                        if (htmlRequested)
                        {
                            messageBody = Resources.SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_MESSAGE;
                            messageTitle = Resources.SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_TITLE;
                        }
                        else
                        {
                            // A normal completion shows only the title.
                            messageBody = string.Empty;
                            messageTitle = Resources.SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE;
                        }

                        notifyState = new PushScanState
                        {
                            ID = command.ID,
                            MessageBody = messageBody,
                            MessageTitle = messageTitle,
                            ModelName = deviceInfo?.ModelName,
                            Event = pushScanEventType,
                            PageCount = totalPage,
                            OutputDirectoryPath = CurrentFileActionParam.FileSaveSetting.OutputDirectory,
                            State = PushScanState.StateType.Completed
                        };

                        // Update ScanTotalCount for Macro.
                        if (pushScanEventType == PushScanState.EventType.File ||
                            pushScanEventType == PushScanState.EventType.Email)
                        {
                            // The count is stored only for File and Email scans, and only when a
                            // counter service is registered; otherwise it is skipped silently.
                            if (DI.IsRegistered<Libraries.Common.Util.ICcCounterService>())
                            {
                                long count = DI.Resolve<Libraries.Common.Util.ICcCounterService>().GetCcCount();
                                applicationSettingService.UpdateScanTotalCountForMacro(count);
                            }
                        }
                    }
                    break;
            }

            if (notifyState != null) NotifyEvent(notifyState);
        }

        /// <summary>
        /// Tracks job-level progress. It records errors and page totals for later state
        /// notifications, and raises a notification only while the scanner is working.
        /// </summary>
        protected override void WorkflowProgressCallback(WorkflowProgress progress)
        {
            PushScanState notifyState = null;

            switch (progress.JobState)
            {
                case JobState.JS_FAILED:
                case JobState.JS_CHECK:
                    // Only the latest failure is kept; a later failing job overwrites an earlier
                    // code.
                    errorCode = progress.JobResult.ElravoErrorInfo.ElravoCoreErrorCode;
                    break;

                case JobState.JS_EVENT:
                    // Only a filter job in the input stage is checked, which is where the save job
                    // runs for Email and Image keys.
                    if (progress.JobKind == JobKind.Filter &&
                        progress.Stage == WorkflowStage.INPUT)
                    {
                        var evt = progress.JobEvent;
                        if (evt.Event == JobEventType.Confirm &&
                            evt.Metadata != null &&
                            evt.Metadata.ContainsKey(Functions.WF.Metadata.MetadataKey.Value) &&
                            evt.Metadata.GetValue(Functions.WF.Metadata.MetadataKey.Value).Equals(PushScanSaveFileExecutor.JobEventValue_UnsupportedHTMLPassed))
                        {
                            htmlRequested = true;
                            // The HTML notice only sets the flag; no notification is raised for
                            // this event.
                            return;
                        }
                    }
                    break;

                case JobState.JS_INPROGRESS:
                case JobState.JS_PENDING:
                    // The scan job itself: this is the only progress that raises an in-progress
                    // notification.
                    if (progress.JobKind == JobKind.Input &&
                        progress.Stage == WorkflowStage.INPUT)
                    {
                        notifyState = new PushScanState
                        {
                            ID = command.ID,
                            MessageBody = null,
                            MessageTitle = Resources.SCN_PUSH_SCAN_NOTIFY_INPROGRESS_TITLE,
                            ModelName = deviceInfo?.ModelName,
                            Event = pushScanEventType,
                            OutputDirectoryPath = CurrentFileActionParam.FileSaveSetting.OutputDirectory,
                            State = PushScanState.StateType.InProgress
                        };
                        if (progress.JobProgress != null)
                        {
                            // Uses the job's own total when it sends one, else the last known
                            // total. For example, if a scan reports TotalNum 3, the notification
                            // and later states show 3 pages.
                            totalPage = progress.JobProgress.TotalNum;
                            notifyState.PageCount = totalPage;
                        }
                        else
                        {
                            notifyState.PageCount = totalPage;
                        }
                    }
                    else if (progress.JobKind == JobKind.Filter &&
                             progress.Stage == WorkflowStage.INPUT)
                    {
                        // The save job can also report a total (its file's pages), which is kept for the
                        // completion and error notifications without raising its own event.
                        if (progress.JobProgress != null)
                        {
                            totalPage = progress.JobProgress.TotalNum;
                        }
                    }

                    // A pending job still updates the page total, but only an in-progress job
                    // raises the notification.
                    if (notifyState != null && progress.JobState != JobState.JS_PENDING)
                    {
                        NotifyEvent(notifyState);
                    }
                    break;
            }
        }
    }
}
