/*
 * Runs a workflow through the shared QueueManager queue and shows its progress and outcome in
 * dialogs, with every UI call passed through a caller-supplied dispatcher. Start enqueues the
 * workflow with four lambdas: one handles a result in the Complete, Error or MustCancel state, one
 * handles per-job progress, one runs after a job's execute step, and one sets a two-in-one secure
 * scan flag. The progress lambda records job errors in jobErrorInfoList, and the result lambda
 * reads that list to choose between a success message, an authentication retry and an error
 * dialog. The listener methods send user choices back to the queue through the id that Enqueue
 * returned. Cloud credential changes taken from job metadata are written through a
 * load-modify-save helper that blocks until the save finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Functions.WF.Job;
using Elravo.Functions.WF;
using Elravo.Functions.WF.Job.Output;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using MvvmCross.Platform;
using Elravo.UI.Core.Util;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.WF.Metadata;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Implements three dialog listener interfaces and passes itself to those dialog services, so
    /// cancel, preview and message button presses come back to this instance.
    /// </summary>
    public class WorkflowExecutor : IProgressDialogListener, IEmailPreviewDialogListener, IMessageDialogListener
    {
        /// <summary>
        /// Every dialog call in this class is wrapped in this action, so the creator decides where
        /// UI work runs.
        /// </summary>
        private Action<Action> mainThreadDispatcher;
        private IDisplayStringService displayStringService;
        private IProgressDialogService progressDialogService;
        private IEmailPreviewDialogService emailPreviewDialogService;
        /// <summary>
        /// Resolved by the field initializer before the constructor body runs;
        /// ShowEmailPreviewIfNeed resolves it again only if it is null.
        /// </summary>
        private IFileService fileService = Mvx.Resolve<IFileService>();
        private IEncryptionService encryptService = RDI.Resolve<IEncryptionService>();
        /// <summary>
        /// Id returned by Enqueue in Start, which cancel and preview-decline pass to Remove. Each
        /// call to Start overwrites it, so after an authentication retry it refers to the newest
        /// run.
        /// </summary>
        private string registeredId;

        /// <summary>
        /// Pairs the display ErrorInfo with the core code it was built from. HandleError fills it
        /// from progress events, the result lambda reads only the last entry, and only the
        /// authentication retry path clears it.
        /// </summary>
        private List<Tuple<ErrorInfo, ElravoCoreErrorCode>> jobErrorInfoList;
        /// <summary>
        /// True while any job error is recorded and not yet cleared.
        /// </summary>
        internal bool HasError => jobErrorInfoList.Any();

        public WorkflowExecutor(Action<Action> mainThreadDispatcher, IDisplayStringService displayStringService, IProgressDialogService progressDialogService)
        {
            this.mainThreadDispatcher = mainThreadDispatcher;
            this.displayStringService = displayStringService;
            this.progressDialogService = progressDialogService;
            // Created empty here, so the Count checks in Start never see null.
            this.jobErrorInfoList = new List<Tuple<ErrorInfo, ElravoCoreErrorCode>>();
        }

        public void Start(Workflow workflow)
        {
            // Temporary credentials take priority. When they exist, the stored authentication info
            // is replaced below.
            var temporaryInfo = ApplicationService.Instance.DeviceManager.CurrentDevice.TemporaryUserAuthenticationInfo;
            var authenticationInfo = ApplicationService.Instance.DeviceManager.CurrentDevice.UserAuthenticationInfo;
            // A device with no capability info is treated as not high-end.
            var isHighEndModel = ApplicationService.Instance.DeviceManager.CurrentDevice.DeviceInfoCapability?.IsHighEndModel ?? false;
            if (temporaryInfo != null)
            {
                // The replacement carries only the user name and password from the temporary info.
                authenticationInfo = UserAuthenticationInfo.CreateBuilder()
                    .SetUserName(temporaryInfo.UserName)
                    .SetPassword(temporaryInfo.Password)
                    .Build();
            }
            var settingXmlService = Mvx.Resolve<ISettingStoreToXMLService>();
            // Used only in the result lambda, to update the macro scan total after a completed
            // run.
            var applicationSettingService = new ApplicationSettingService(settingXmlService);
            // A local captured by the lambdas. The fourth lambda sets it, and the
            // authentication-error branch reads it to show a plain error instead of the credential
            // dialog. Each Start call gets a new false value, so a retry begins without the flag.
            var twoInOneSecureScanError = false;

            // Arguments in order: the terminal-result lambda, the per-job progress lambda, the
            // post-execute lambda, the two-in-one flag lambda, credentials, the high-end flag, the
            // email server settings and true.
            registeredId = QueueManager.GetInstance().Enqueue(workflow,
                (result) =>
                {
                    var state = result.State;
                    // Any other state returns without doing anything, so only these three states
                    // dismiss the progress dialog here.
                    if (state == WorkflowState.Complete || state == WorkflowState.Error || state == WorkflowState.MustCancel)
                    {
                        if (state == WorkflowState.Complete)
                        {
                            // The success message is shown only when no job error was recorded
                            // during the run.
                            if (jobErrorInfoList.Count == 0)
                            {
                                // Only the first output job decides whether a success message
                                // appears. A SendToEmail or SaveToFTP first job shows it; other
                                // types only dismiss progress further down.
                                var workflowType = workflow.OutputJobsList[0].GetWorkflowActionType();
                                if (workflowType == WorkflowActionType.SendToEmail || workflowType == WorkflowActionType.SaveToFTP)
                                {
                                    var messageService = Mvx.Resolve<IMessageDialogService>();
                                    var _displayStringService = Mvx.Resolve<IDisplayStringService>();
                                    // The button gets no PressedAction, so pressing it only
                                    // dismisses the dialog in MessageDialogButtonSelected.
                                    var okButton = new MessageDialogButton
                                    {
                                        Title = _displayStringService.GetString("APP_OK_FUNCTION")
                                    };
                                    mainThreadDispatcher(() =>
                                    {
                                        // Dismisses progress inside the same dispatched action, so
                                        // the progress dialog is gone before the message is shown.
                                        DismissProgress();
                                        messageService.Show(
                                            this,
                                            MessageDialogType.Information,
                                            _displayStringService.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_TITLE"),
                                            _displayStringService.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_MESSAGE"),
                                            new List<MessageDialogButton>
                                            {
                                                okButton
                                            });
                                    });
                                }
                            }
                        }

                        // Runs for all three terminal states, including Complete, whenever errors
                        // were collected.
                        if (jobErrorInfoList.Count > 0)
                        {
                            // Only the most recent error is reported. For example, if two jobs
                            // fail, the dialog describes the second.
                            var errorInfo = jobErrorInfoList[jobErrorInfoList.Count - 1];
                            var isAuthenticationRetry = false;
                            //# NTLM ERROR/LOGIN FAIL ERROR
                            if (errorInfo.Item2 == ElravoCoreErrorCode.Windows_Scan_NTLM || errorInfo.Item2 == ElravoCoreErrorCode.SecureScan_TwoInOne_UserInvalidPassword ||
                                errorInfo.Item2 == ElravoCoreErrorCode.SecureScan_TwoInOne_UserInvalidUserName)
                            {
                                // Devices without user authentication support skip the retry, and
                                // these codes fall through to ShowError below.
                                if (ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                {
                                    mainThreadDispatcher(() =>
                                    {
                                        // Clears the errors before a retry, so a later successful
                                        // run is not treated as failed because of stale entries.
                                        // It also clears the queue's executing list before the
                                        // dialog can call Start again.
                                        jobErrorInfoList.Clear();
                                        DismissProgress();
                                        QueueManager.GetInstance().ClearExecutingList();
                                        if (twoInOneSecureScanError)
                                        {
                                           // When the two-in-one flag was set during this run, the
                                           // error is shown instead of asking for credentials.
                                           ShowError(errorInfo.Item1);
                                        }
                                        else
                                        {
                                            // Show UserAuthenticationDialog
                                            Mvx.Resolve<IUserAuthenticationDialogService>().Show(ApplicationService.Instance.DeviceManager.CurrentDevice, errorInfo.Item2, ()=>
                                            {
                                                // Retry callback
                                                Start(workflow);
                                            });
                                        }
                                    });
                                    // Set synchronously, while the dialog work runs later through
                                    // the dispatcher, so the ShowError below is skipped for this
                                    // error.
                                    isAuthenticationRetry = true;
                                }
                            }
                            else if(errorInfo.Item2 == ElravoCoreErrorCode.SecureScan_TwoInOne_InvalidUserPassword)
                            {
                                if (ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                {
                                    // Clears both temporary and stored credentials.
                                    // isAuthenticationRetry stays false, so the error is still
                                    // shown below.
                                    UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
                                    UserAuthenticationInfoUtil.ClearUserAuthenticationInfo();
                                }
                            }
                            if (!isAuthenticationRetry)
                            {
                                ShowError(errorInfo.Item1);
                            }
                        }
                        // The macro scan count is updated only for Complete, even if job errors
                        // were recorded, and only when a counter service is registered.
                        if (RDI.IsRegistered<ICcCounterService>() && result.State == WorkflowState.Complete)
                        {
                            var ccCount = RDI.Resolve<ICcCounterService>().GetCcCount();
                            applicationSettingService.UpdateScanTotalCountForMacro(ccCount);
                        }
                        // Device model and serial number are logged for every terminal state.
                        LogOutput.GetInstance().SetJalveVikOperationLogDeviceInfo(ApplicationService.Instance.CurrentDevice.ModelName, ApplicationService.Instance.CurrentDevice.SerialNumber);
                        // Ensures the progress dialog is closed on every terminal path, including
                        // paths that only showed an error or credential dialog.
                        DismissProgress();
                    }
                },
                (wp) =>
                {
                    // The email preview and cloud sign-out checks run for every progress event,
                    // before the split between error and normal progress.
                    ShowEmailPreviewIfNeed(workflow, wp);
                    SignOutCloudServiceIfNeeded(workflow, wp);

                    if (wp.JobState == JobState.Error)
                    {
                        // An error event without a JobResult records nothing, so it neither shows
                        // a dialog nor blocks the success message.
                        if (wp.JobResult != null)
                        {
                            HandleError(wp.JobResult.ElravoErrorInfo.ElravoCoreErrorCode);
                        }
                    }
                    else
                    {
                        // Only non-error events move the progress bar and sub message.
                        UpdateProgress(wp);
                        UpdateSubMessage(workflow, wp);
                    }
                },
                (executeSuccess, workflowProgress) =>
                {
                    if (executeSuccess == false)
                    {
                        // A failed execute result returns false without storing cloud credentials.
                        // Otherwise tokens from the job metadata are saved and true is returned.
                        return false;
                    }
                    SignInCloudServiceIfNeeded(workflow, workflowProgress);
                    return true;
                },
                () =>
                {
                    // The only place the two-in-one flag is set.
                    twoInOneSecureScanError = true;
                },
                authenticationInfo,
                isHighEndModel,
                EmailServerSettingService.GetEmailServerSettingInfo(),
                true);

            // Shown after Enqueue returns, with the workflow's name filled into the running
            // message.
            ShowProgress(workflow.Description.Name);
        }

        /// <summary>
        /// Opens the email preview only for a SaveFileToEmail job in the OpenUI state whose confirm
        /// type is OpenPreview. The user's choice comes back through
        /// PreviewDialogButtonSelectedAsync.
        /// </summary>
        private void ShowEmailPreviewIfNeed(Workflow workflow, WorkflowProgress workflowProgress)
        {
            if (workflowProgress.JobKind != JobKind.SaveFileToEmail)
            {
                return;
            }
            if (workflowProgress.JobState != JobState.OpenUI)
            {
                return;
            }
            if (SaveFileToCloudHelper.GetSaveFileToEmailConfirmType(workflowProgress.JobEvent.Metadata) != SaveFileToEmailExecutor.ConfirmType.OpenPreview)
            {
                return;
            }

            // Services are resolved only when first needed.
            emailPreviewDialogService = emailPreviewDialogService ?? Mvx.Resolve<IEmailPreviewDialogService>();
            fileService = fileService ?? Mvx.Resolve<IFileService>();
            mainThreadDispatcher(() => {
                var emailPreviewInfo = EmailPreviewInfo.DeserializeFromJson(workflowProgress.JobEvent.Metadata.GetValue(MetadataKey.EmailPreviewInfo));

                // Reads each attached file in full and sums the byte lengths, then divides by
                // 1024. For example, files of 2048 and 1024 bytes give 3072 / 1024, shown as
                // "3.00".
                var fileSizeInKB = 0.0;
                foreach (var filePath in emailPreviewInfo.FileList)
                {
                    fileSizeInKB +=  this.fileService.ReadAllBytesInFile(filePath).Length;
                }
                fileSizeInKB /= (1024.0);

                emailPreviewDialogService.Show(
                    this, 
                    emailPreviewInfo.FromAddress, 
                    emailPreviewInfo.ToAddress, 
                    fileSizeInKB.ToString("F2"),
                    emailPreviewInfo.Subject, 
                    emailPreviewInfo.Body,
                    true);
            });
        }

        /// <summary>
        /// Creates a new ErrorDialogManager for each error; only the ShowError call is dispatched.
        /// </summary>
        private void ShowError(ErrorInfo errorInfo)
        {
            var manager = new ErrorDialogManager();
            mainThreadDispatcher(() =>
            {
                manager.ShowError(errorInfo);
            });
        }

        /// <summary>
        /// Display strings are looked up on the calling thread. The workflow name fills the
        /// placeholder in the running message, and the sub message starts empty.
        /// </summary>
        private void ShowProgress(string workflowName)
        {
            var title = displayStringService.GetString("WFL_RUNNING_WINDOWTITLE");
            var cancel = displayStringService.GetString("APP_CANCEL_FUNCTION");
            var message = string.Format(displayStringService.GetString("WFL_RUNNING_MESSAGE"), workflowName);
            mainThreadDispatcher(() => {
                progressDialogService.Show(this, title, cancel, message, string.Empty);
            });
        }

        private void DismissProgress()
        {
            mainThreadDispatcher(()=>
            {
                progressDialogService.Dismiss();
            });
        }

        private void UpdateProgress(WorkflowProgress wp)
        {
            // Returns early unless the stage is Running with a nonzero job total and jobs not run
            // in parallel. The zero check also prevents division by zero below.
            if (wp.Stage != WorkflowStage.Running || wp.TotalJobNum == 0 || (wp.IsJobExecutedInParallel && wp.Stage == WorkflowStage.Running))
            {
                return;
            }

            int percentage;
            if (wp.JobState == JobState.Complete)
            {
                // Integer percentages: job 2 of 4 complete gives 200 / 4 = 50. Job 2 of 4 at 60%
                // gives 100 / 4 + 60 / 4 = 25 + 15 = 40. Job 1 of 3 at 50% gives 0 + 16 = 16,
                // because both divisions truncate.
                percentage = wp.CurrentJobNum * 100 / wp.TotalJobNum;
            }
            else
            {
                percentage = (wp.CurrentJobNum - 1) * 100 / wp.TotalJobNum;
                if (wp.JobProgress != null)
                {
                    percentage += wp.JobProgress.Percentage / wp.TotalJobNum;
                }
            }
            mainThreadDispatcher(()=>
            {
                progressDialogService.UpdateProgress(percentage);
            });
        }

        private void UpdateSubMessage(Workflow workflow, WorkflowProgress wp)
        {
            // No sub message is set while uploading or while parallel jobs are running.
            if (wp.JobState == JobState.Uploading || (wp.IsJobExecutedInParallel && wp.Stage == WorkflowStage.Running))
            {
                return;
            }

            // The text comes from WorkflowJobHelper, based on the workflow and the current event.
            var subMessage = WorkflowJobHelper.GetJobRunningMessage(displayStringService, workflow, wp);
            mainThreadDispatcher(()=>
            {
                progressDialogService.UpdateSubMessage(subMessage);
            });
        }

        /// <summary>
        /// Overload for a fixed text, used for the canceling message.
        /// </summary>
        private void UpdateSubMessage(string message)
        {
            mainThreadDispatcher(()=>
            {
                progressDialogService.UpdateSubMessage(message);
            });
        }

        /// <summary>
        /// Codes that GetErrorInfo maps to null are dropped, so they never reach an error dialog
        /// and do not block the success message.
        /// </summary>
        private void HandleError(ElravoCoreErrorCode errorCode)
        {
            var errorInfo = GetErrorInfo(errorCode, ApplicationService.Instance.CurrentDevice);
            if (errorInfo != null) {
                jobErrorInfoList.Add(new Tuple<ErrorInfo, ElravoCoreErrorCode>(errorInfo, errorCode));
            }
        }

        /// <summary>
        /// Chooses an error message service method by the code's function code. Within each
        /// function, one listed code is excluded and returns null, and function codes without a
        /// case also return null.
        /// </summary>
        public static ErrorInfo GetErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfoCapability)
        {
            var errorMessageService = Mvx.Resolve<IErrorMessageService>();

            switch(errorCode.GetFunctionCode())
            {
                case FunctionCode.SCAN:
                    switch(errorCode)
                    {
                        case ElravoCoreErrorCode.Maybe_Workflow_Delete_At_Server:
                            break;
                        default:
                            return errorMessageService.GetScanErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.LOCAL:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.File_MainOperationIDNotDefined:
                            break;
                        default:
                            return errorMessageService.GetSaveFileToLocalErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.CLOUD:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.Cloud_Trace_Code:
                            break;
                        default:
                            return errorMessageService.GetSaveFileToCloudErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.OPENBY:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.AppOpen_NoApp:
                            break;
                        default:
                            return errorMessageService.GetOpenByApplicationErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.EMAIL:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.Email_Trace_Code:
                            break;
                        default:
                            return errorMessageService.GetSendEmailErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.SHAREPOINT:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.SP2010MOCardinalityCheckingFail:
                            break;
                        default:
                            // The SharePoint lookup is the only one that passes an extra true
                            // argument.
                            return errorMessageService.GetSharePointError(errorCode, true, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.SENDTOEMAIL:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.Workflow_SendToEmail_NoEmailMe:
                            break;
                        default:
                            return errorMessageService.GetSendToEmailErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.SAVETOFTP:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.FTP_Trace_Code:
                            break;
                        default:
                            return errorMessageService.GetSaveFileToFTPServerErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
                case FunctionCode.ONEDRIVE:
                    switch (errorCode)
                    {
                        case ElravoCoreErrorCode.OneDrive_Delete_Fail:
                            break;
                        default:
                            return errorMessageService.GetSaveFileToSharePointOnlineErrorInfo(errorCode, deviceInfoCapability);
                    }
                    break;
            }
            // Reached for excluded codes and for function codes with no case.
            return null;
        }

        /// <summary>
        /// Handles only cloud, email and SharePoint Online jobs. It saves when a refresh token,
        /// access token or display name is present; a login URL alone does not trigger a save.
        /// Sign-in is always stored as true.
        /// </summary>
        private void SignInCloudServiceIfNeeded(Workflow workflow, WorkflowProgress workflowProgress)
        {
            if (workflowProgress.JobKind != JobKind.SaveFileToCloud && workflowProgress.JobKind != JobKind.SaveFileToEmail && workflowProgress.JobKind != JobKind.SaveFileToSharePointOnline)
            {
                return;
            }

            var refreshToken = workflowProgress.JobEvent.Metadata.GetValueOrNull(MetadataKey.CloudLogInRefreshToken);
            var accessToken = workflowProgress.JobEvent.Metadata.GetValueOrNull(MetadataKey.CloudLogInAccessToken);
            var displayName = workflowProgress.JobEvent.Metadata.GetValueOrNull(MetadataKey.CloudLogInUserInfo);
            var loginUrl = workflowProgress.JobEvent.Metadata.GetValueOrNull(MetadataKey.CloudLogInLoginURL);
            if (refreshToken != null || accessToken != null || displayName != null)
            {
                SaveCloudServiceInfo(GetCloudServiceType(workflow), refreshToken, accessToken, displayName, loginUrl, true);
            }
        }

        /// <summary>
        /// Clears stored credentials for the same job kinds. This happens on OpenUI with a
        /// WaitForLogout confirm type, or on an error with OneDrive_LoginTimeout or
        /// OneDrive_Logout.
        /// </summary>
        private void SignOutCloudServiceIfNeeded(Workflow workflow, WorkflowProgress workflowProgress)
        {
            if (workflowProgress.JobKind != JobKind.SaveFileToCloud && workflowProgress.JobKind != JobKind.SaveFileToEmail && workflowProgress.JobKind != JobKind.SaveFileToSharePointOnline)
            {
                return;
            }

            if (workflowProgress.JobState == JobState.OpenUI)
            {
                var confirmType = SaveFileToCloudHelper.GetSaveFileToCloudConfirmType(workflowProgress.JobEvent.Metadata);
                if (confirmType == SaveFileToCloudExecutor.ConfirmType.WaitForLogout)
                {
                    SaveClearedCloudServiceInfo(GetCloudServiceType(workflow));
                }
            }
            else if (workflowProgress.JobState == JobState.Error && workflowProgress.JobResult != null)
            {
                var errorCode = workflowProgress.JobResult.ElravoErrorInfo.ElravoCoreErrorCode;
                if (errorCode == ElravoCoreErrorCode.OneDrive_LoginTimeout || errorCode == ElravoCoreErrorCode.OneDrive_Logout)
                {
                    SaveClearedCloudServiceInfo(GetCloudServiceType(workflow));
                }
            }
        }

        /// <summary>
        /// Precedence: a SaveToCloud job's own service type, then GOOGLE_DRIVE for any SendToEmail
        /// job, then ONE_DRIVE for SaveToSharePointOnline. For example, a workflow with both email
        /// and SharePoint Online jobs yields GOOGLE_DRIVE.
        /// </summary>
        private CloudServiceType GetCloudServiceType(Workflow workflow)
        {
            var job = workflow.OutputJobsList.FirstOrDefault(j => j.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud)));
            var emailJob = workflow.OutputJobsList.FirstOrDefault(j => j.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SendToEmail)));
            var sharepointOnlineJob = workflow.OutputJobsList.FirstOrDefault(j => j.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToSharePointOnline)));
            if (job != null)
            {
                var param = WorkflowJobHelper.CreateSaveFileToCloudJobParam(job);
                return param.ServiceType;
            }
            if (emailJob != null)
            {
                return CloudServiceType.GOOGLE_DRIVE;
            }
            if (sharepointOnlineJob != null)
            {
                return CloudServiceType.ONE_DRIVE;
            }
            return CloudServiceType.UNDEFINED_CLOUD_SERVICE;
        }

        /// <summary>
        /// Empties every field of the matching cloud entry and saves the list.
        /// </summary>
        private bool SaveClearedCloudServiceInfo(CloudServiceType targetCloudServiceType)
        {
            return LoadAndSaveCloudServiceInfo(targetCloudServiceType, (cloudServiceInfo) =>
            {
                cloudServiceInfo.ClearAll();
            });
        }

        /// <summary>
        /// Null arguments leave the existing stored values unchanged; only non-null values
        /// overwrite.
        /// </summary>
        private bool SaveCloudServiceInfo(CloudServiceType targetCloudServiceType, string refreshToken, string accessToken, string displayName, string loginUrl, bool? isSignIn)
        {
            return LoadAndSaveCloudServiceInfo(targetCloudServiceType, (cloudServiceInfo) =>
            {
                if (refreshToken != null)
                {
                    cloudServiceInfo.RefreshToken = refreshToken;
                }
                if (accessToken != null)
                {
                    cloudServiceInfo.AccessToken = accessToken;
                }
                if (displayName != null)
                {
                    cloudServiceInfo.DisplayName = displayName;
                }
                if (loginUrl != null)
                {
                    cloudServiceInfo.LoginUrl = loginUrl;
                }
                if (isSignIn != null)
                {
                    cloudServiceInfo.IsSignIn = isSignIn.Value;
                }
            });
        }

        /// <summary>
        /// Only the first entry of the matching type is changed, but the whole list is saved even
        /// when none matched. The work runs on the thread pool, and Result blocks the caller until
        /// SaveCloudSetting finishes, returning its bool.
        /// </summary>
        private bool LoadAndSaveCloudServiceInfo(CloudServiceType targetCloudServiceType, Action<CloudServiceInfo> loadedAction)
        {
            return Task.Run(async() =>
            {
                var cloudSettings = ApplicationService.Instance.GetCloudSetting();
                for (var i = 0; i < cloudSettings.Count; ++i)
                {
                    var cs = cloudSettings[i];
                    if (cs.Type == targetCloudServiceType)
                    {
                        loadedAction.Invoke(cs);
                        break;
                    }
                }
                return await ApplicationService.Instance.SaveCloudSetting(cloudSettings).ConfigureAwait(false);
            }).Result;
        }

        /// <summary>
        /// Cancel from the progress dialog. The canceling text appears only if the queue actually
        /// removed the workflow.
        /// </summary>
        public void CancelSelected()
        {
            if (QueueManager.GetInstance().Remove(registeredId))
            {
                UpdateSubMessage(displayStringService.GetString("APP_CANCELING_MESSAGE"));
            }
        }

        /// <summary>
        /// The finish and two-in-one listener callbacks do nothing in this class.
        /// </summary>
        public void FinishSelected()
        {
        }

        public void NextScanTwoinoneSelected()
        {
        }

        public void FinishTwoinoneSelected()
        {
        }

        /// <summary>
        /// Dismisses the preview first. Declining cancels the workflow the same way CancelSelected
        /// does, and accepting takes no further action here.
        /// </summary>
        public void PreviewDialogButtonSelectedAsync(IEmailPreviewDialogService dialogService, bool shouldSendEmail)
        {
            dialogService.Dismiss();
            if (!shouldSendEmail)
            {
                if (QueueManager.GetInstance().Remove(registeredId))
                {
                    UpdateSubMessage(displayStringService.GetString("APP_CANCELING_MESSAGE"));
                }
            }
        }

        /// <summary>
        /// Runs the button's action after dismissing; the success dialog's OK button has none.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
            if (button.PressedAction != null)
            {
                button.PressedAction.Invoke();
            }
        }

        /// <summary>
        /// Slows down progress handling by blocking the calling thread. It waits 1000 ms at the
        /// first Prepare event and 100 ms after each completed job, and the Complete event also
        /// re-arms the 1000 ms wait for the next Prepare.
        /// </summary>
        private class WorkflowProgressDelayManager
        {
            /// <summary>
            /// True once the Prepare delay has run since the last completed job.
            /// </summary>
            private bool hasDelayedInProgress;

            public WorkflowProgressDelayManager()
            {
                InitState();
            }

            public void Delay(WorkflowProgress wp)
            {
                // Try to avoid notifying progress too fast
                if (wp.Stage == WorkflowStage.Running && wp.JobState == JobState.Prepare && !hasDelayedInProgress)
                {
                    DelayInProgress();
                }

                // # In order to have a little delay after the Scan job is completed,
                // # don't switch the screen too fast.
                if (wp.Stage == WorkflowStage.Running && wp.JobState == JobState.Complete)
                {
                    InitState();
                    // # so have a little delay
                    System.Threading.Tasks.Task.Delay(100).Wait();
                }
            }

            private void DelayInProgress()
            {
                Task.Delay(1000).Wait();
                hasDelayedInProgress = true;
            }

            private void InitState()
            {
                hasDelayedInProgress = false;
            }
        }
    }

    /// <summary>
    /// Returns null for a missing key instead of calling GetValue, so the cloud sign-in code can
    /// test which values are present.
    /// </summary>
    internal static class MetadataExtension
    {
        public static string GetValueOrNull(this IMetadata metadata, MetadataKey metadataKey)
        {
            if (!metadata.ContainsKey(metadataKey))
            {
                return null;
            }
            return metadata.GetValue(metadataKey);
        }
    }
}
