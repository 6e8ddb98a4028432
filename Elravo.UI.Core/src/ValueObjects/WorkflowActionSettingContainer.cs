/*
 * Builds the serialized jobs a workflow runs after a scan, on top of the file-action settings this
 * container inherits. Each Get...Job method fills a destination-specific parameter message and
 * embeds a JobCommon from CreateJobCommon. It then serializes the message to bytes and wraps it in
 * a SerializedJob whose id comes from WorkflowJobHelper.GetJobId for the matching ScanAction.
 * GetFilterAndOutputJobs pairs an optional save-to-local filter job with the action's own output
 * job. The save-to-local parameters read the inherited FileActionSetting and, when one is
 * registered with RDI, an IAutoCreateDirectoryParamService.
 */
using System;

using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Adds workflow job construction to FileActionSettingContainer and declares no fields of its
    /// own, so every constructor only forwards to the base.
    /// </summary>
    public class WorkflowActionSettingContainer : FileActionSettingContainer
    {
        public WorkflowActionSettingContainer()
        {
        }

        /// <summary>
        /// Passes the source container to the base constructor; this type has nothing extra to
        /// carry over.
        /// </summary>
        public WorkflowActionSettingContainer(WorkflowActionSettingContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Wraps an existing FileActionSetting with the scan mode fixed to ScanMode.Workflow.
        /// </summary>
        public WorkflowActionSettingContainer(FileActionSetting fileActionSetting)
            : base(fileActionSetting, ScanMode.Workflow)
        {
        }

        /// <summary>
        /// Starts from an empty container and lets ResetToDefault fill it for the given action
        /// type; scanMode defaults to Workflow but a caller can pass another mode.
        /// </summary>
        public static WorkflowActionSettingContainer CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType fileActionType, ScanMode scanMode = ScanMode.Workflow)
        {
            var result = new WorkflowActionSettingContainer();
            result.ResetToDefault(fileActionType, scanMode);

            return result;
        }

        /// <summary>
        /// Returns the filter job as Item1 and the output job as Item2. SaveToLocal yields only an
        /// output save-to-local job. OpenInApp and SendEmail put a save-to-local job first as the
        /// filter and then run the action with its own payload. Any other ScanAction returns two
        /// nulls, so callers must check each item.
        /// </summary>
        public Tuple<SerializedJob, SerializedJob> GetFilterAndOutputJobs(string currentJobUuid, ScanAction scanAction)
        {
            SerializedJob filterJob = null;
            SerializedJob outputJob = null;
            switch (scanAction)
            {
                case ScanAction.SaveToLocal:
                    outputJob = SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(scanAction)).SetJobData(GetSaveFileToLocalJobParam(currentJobUuid).ToByteString()).Build();
                    break;
                case ScanAction.OpenInApp:
                    // The filter is the same save-to-local job that GetSaveFileToLocalJob builds,
                    // placed ahead of the output job.
                    filterJob = SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal)).SetJobData(GetSaveFileToLocalJobParam(currentJobUuid).ToByteString()).Build();
                    // OpenInApp's payload is the whole inherited FileActionSetting, serialized as
                    // is.
                    outputJob = SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(scanAction)).SetJobData(FileActionSetting.ToByteString()).Build();
                    break;
                case ScanAction.SendEmail:
                    filterJob = SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal)).SetJobData(GetSaveFileToLocalJobParam(currentJobUuid).ToByteString()).Build();
                    // SendEmail's payload is only the EmailOption of CurrentActionParam, not a
                    // SaveFileToEmailJobParam.
                    outputJob = SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(scanAction)).SetJobData(CurrentActionParam.EmailOption.ToByteString()).Build();
                    break;
            }

            return new Tuple<SerializedJob, SerializedJob>(filterJob, outputJob);
        }

        /// <summary>
        /// Builds the same job as the SaveToLocal case of GetFilterAndOutputJobs; each call gets a
        /// new JobCommon job id.
        /// </summary>
        public SerializedJob GetSaveFileToLocalJob(string currentJobUuid)
        {
            return SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal)).SetJobData(GetSaveFileToLocalJobParam(currentJobUuid).ToByteString()).Build();
        }

        /// <summary>
        /// Builds a JobCommon with no file name rule and with the overwrite flag taken from
        /// FileActionSetting. It adds the full FileActionSetting and the auto-create-directory
        /// flag.
        /// </summary>
        private SaveFileToLocalJobParam GetSaveFileToLocalJobParam(string jobUuid)
        {
            // Auto-creating the target directory defaults to true and is only turned off when a
            // registered IAutoCreateDirectoryParamService reports false.
            bool autoCreateDirectory = RDI.IsRegistered<IAutoCreateDirectoryParamService>() ? RDI.Resolve<IAutoCreateDirectoryParamService>().AutoCreateDirectory : true;
            SaveFileToLocalJobParam saveFileToLocalParam = SaveFileToLocalJobParam.CreateBuilder()
                                                                      .SetJobCommon(CreateJobCommon(jobUuid, null, FileActionSetting.ShouldOverwrite))
                                                                      .SetFileActionSetting(FileActionSetting)
                                                                      .SetAutoCreateDirectory(autoCreateDirectory)
                                                                      .Build();
            return saveFileToLocalParam;
        }

        /// <summary>
        /// Cloud, SharePoint, SharePoint Online and FTP jobs take the file name rule and overwrite
        /// flag from the caller rather than from FileActionSetting; a null rule is left out of
        /// JobCommon.
        /// </summary>
        public SerializedJob GetSaveFileToCloudJob(string currentJobUuid, CloudServiceType serviceType, string outputDirectoryName, bool openPage, Common.Descriptor.Element.FileNameRule fileNameRule, bool overwrite)
        {
            var saveFileToCloudJobParam = SaveFileToCloudJobParam.CreateBuilder()
                                                                 .SetJobCommon(CreateJobCommon(currentJobUuid, fileNameRule, overwrite))
                                                                 .SetOutputDirectory(outputDirectoryName)
                                                                 .SetServiceType(serviceType)
                                                                 .SetShouldOpenPage(openPage)
                                                                 .Build();

            return SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud)).SetJobData(saveFileToCloudJobParam.ToByteString()).Build();
        }

        public SerializedJob GetSaveFileToSharePointJob(string currentJobUuid, string sharePointURL, bool openPage, Common.Descriptor.Element.FileNameRule fileNameRule, bool shouldOverwrite)
        {
            SaveFileToSharePointJobParam saveFileToSharePointJobParam = SaveFileToSharePointJobParam.CreateBuilder()
                                                                                       .SetJobCommon(CreateJobCommon(currentJobUuid, fileNameRule, shouldOverwrite))
                                                                                       .SetSharePointServerUrl(sharePointURL)
                                                                                       .SetShouldOpenPage(openPage)
                                                                                       .Build();

            return SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToSharePoint)).SetJobData(saveFileToSharePointJobParam.ToByteString()).Build();
        }

        /// <summary>
        /// Email jobs use CreateJobCommon's defaults, so they have no file name rule and overwrite
        /// is set to true.
        /// </summary>
        public SerializedJob GetSaveFileToEmailJob(string currentJobUuid, bool shouldOpenEmailPreview, EmailMessageParam emailMessageParam, EmailServerSetting emailServerSetting)
        {
            SaveFileToEmailJobParam saveFileToEmailJobParam = SaveFileToEmailJobParam.CreateBuilder()
                                                                                     .SetJobCommon(CreateJobCommon(currentJobUuid))
                                                                                     .SetShouldOpenEmailPreview(shouldOpenEmailPreview)
                                                                                     .SetEmailMessageParam(emailMessageParam)
                                                                                     .Build();

            return SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SendToEmail)).SetJobData(saveFileToEmailJobParam.ToByteString()).Build();
        }

        public SerializedJob GetSaveFileToFTPJob(string currentJobUuid, FtpServerSetting ftpServerSetting, Common.Descriptor.Element.FileNameRule fileNameRule, bool shouldOverwrite)
        {
            SaveFileToFTPJobParam saveFileToFtpJobParam = SaveFileToFTPJobParam.CreateBuilder()
                                                                               .SetJobCommon(CreateJobCommon(currentJobUuid, fileNameRule, shouldOverwrite))
                                                                               .SetFtpServerSetting(ftpServerSetting)
                                                                               .Build();

            return SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToFTP)).SetJobData(saveFileToFtpJobParam.ToByteString()).Build();
        }

        /// <summary>
        /// Both OAuth tokens are copied into the job parameters, so the serialized job data carries
        /// them.
        /// </summary>
        public SerializedJob GetSaveFileToSharePointOnlineJob(string currentJobUuid, string sharePointOnlineURL, bool openPage, string refreshToken, string accessToken, Common.Descriptor.Element.FileNameRule fileNameRule, bool shouldOverwrite)
        {
            var saveFileToSharePointOnlineJobParam = SaveFileToSharePointOnlineJobParam.CreateBuilder()
                                                                                       .SetJobCommon(CreateJobCommon(currentJobUuid, fileNameRule, shouldOverwrite))
                                                                                       .SetSharePointOnlineServerUrl(sharePointOnlineURL)
                                                                                       .SetShouldOpenPage(openPage)
                                                                                       .SetRefreshToken(refreshToken)
                                                                                       .SetAccessToken(accessToken)
                                                                                       .Build();

            return SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToSharePointOnline)).SetJobData(saveFileToSharePointOnlineJobParam.ToByteString()).Build();
        }

        /// <summary>
        /// Builds the header shared by every job. JobId is a new GUID on each call, so two jobs
        /// built for the same jobUuid still get distinct ids while Uuid ties them together. A null
        /// jobUuid becomes a fresh GUID in "N" form: 32 hex digits with no hyphens. Successive
        /// input job execution is set to true here in every case.
        /// </summary>
        private JobCommon CreateJobCommon(string jobUuid, Common.Descriptor.Element.FileNameRule fileNameRule = null, bool overwrite = true)
        {
            JobCommon.Builder jobCommonBuilder = JobCommon.CreateBuilder()
                                                          .SetJobId(Guid.NewGuid().ToString())
                                                          .SetSuccesiveInputJobExecution(true)
                                                          .SetUuid(jobUuid ?? Guid.NewGuid().ToString("N"))
                                                          .SetShouldOverwrite(overwrite);

            // If a file name rule is specified
            if (fileNameRule != null)
            {
                // The rule is skipped for null, so the built JobCommon leaves the field unset.
                jobCommonBuilder.SetFileNameRule(fileNameRule);
            }

            return jobCommonBuilder.Build();
        }
    }
}
