/*
 * Turns serialized workflow jobs back into typed job parameters, then builds UI-side settings and
 * progress text from them. Each Create...JobParam method compares the job's JobId, ignoring case,
 * with an executor's full type name, taken directly or from GetJobId. It deserializes JobData only
 * on a match, and returns null on a mismatch or on any exception. CreateScanSaveSetting and
 * CreateWorkflowActionSettingContainer both build on CreateSaveFileToLocalJobParam: they pick the
 * per-file-type entry matching the current file type and copy its values into UI objects.
 * GetJobRunningMessage picks a display string by workflow stage and job kind.
 */
using System;
using System.Linq;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Util;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public class WorkflowJobHelper
    {
        /// <summary>
        /// Builds a new job header with two independent GUIDs. JobId uses the default hyphenated
        /// format and Uuid uses the "N" format (32 hex digits, no hyphens), so the two identifiers
        /// never match. Successive input job execution is switched on.
        /// </summary>
        public static JobCommon CreateJobCommon()
        {
            return JobCommon.CreateBuilder().SetJobId(Guid.NewGuid().ToString()).SetSuccesiveInputJobExecution(true).SetUuid(Guid.NewGuid().ToString("N")).Build();
        }

        /// <summary>
        /// Returns null in three cases: a null job, a JobId other than the scan executor's full
        /// type name, or a deserialization that throws. Callers therefore need only one null check.
        /// </summary>
        public static ScanJobParam CreateScanJobParam(SerializedJob serializedJob)
        {
            if (serializedJob == null)
            {
                return null;
            }

            try
            {
                // The comparison ignores case, so a JobId that differs from the type name only in
                // letter case is still deserialized.
                if (serializedJob.JobId.Equals(typeof(ScanJobExecutor).FullName, StringComparison.OrdinalIgnoreCase))
                {
                    return PBDeserializeHelper.DeserializeToScanJobParam(serializedJob.JobData);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Returns the scan parameters embedded in the scan job, or null whenever
        /// CreateScanJobParam yields null.
        /// </summary>
        public static ScanParam CreateScanParam(SerializedJob serializedJob)
        {
            var scanJobParam = CreateScanJobParam(serializedJob);
            return scanJobParam?.ScanParam;
        }

        /// <summary>
        /// Reduces a save-to-local job to a file name, an output directory and a file type, or
        /// returns null if the job is not of that kind.
        /// </summary>
        public static ScanSaveSetting CreateScanSaveSetting(SerializedJob serializedJob)
        {
            try
            {
                var saveFileToLocalJobParam = CreateSaveFileToLocalJobParam(serializedJob);
                if (saveFileToLocalJobParam == null)
                {
                    return null;
                }
                // Selects the first parameter set whose FileTypeOption equals CurrentFileType. If
                // none matches, FirstOrDefault gives null, the dereference below throws, and the
                // catch turns that into a null result.
                var fileActionParam =
                        saveFileToLocalJobParam.FileActionSetting.ParamsByFileTypeList.Where(
                            e =>
                                e.FileSaveSetting.FileTypeOption.Equals(
                                    saveFileToLocalJobParam.FileActionSetting.CurrentFileType)).FirstOrDefault();
                // Only the body of the first name block becomes the file name; any later blocks,
                // such as suffix numbers, are not part of it.
                var filename = fileActionParam.FileSaveSetting.FileNameRule.GetNameBlock(0)
                    .Body;
                var directory = fileActionParam.FileSaveSetting.OutputDirectory;
                // The file type comes from the naming rule's extension, not from FileTypeOption.
                var fileType =
                    FileTypeManager.GetFileTypeByExtension(
                        fileActionParam.FileSaveSetting.FileNameRule.Extension);

                return new ScanSaveSetting(filename, directory, fileType);
            }
            catch (Exception e)
            {
                // Any exception from the lookups above ends in null instead of propagating to the
                // caller.
                return null;
            }
        }


        /// <summary>
        /// Rebuilds a UI action-setting container from a save-to-local job. It starts from the
        /// default setting for the given action type in Workflow scan mode, then overwrites it
        /// field by field with the job's values. Returns null when the job is not a save-to-local
        /// job or when any step throws.
        /// </summary>
        public static WorkflowActionSettingContainer CreateWorkflowActionSettingContainer(SerializedJob serializedJob, FileActionSetting.Types.FileActionType fileActionType)
        {
            try
            {
                var saveFileToLocalJobParam = CreateSaveFileToLocalJobParam(serializedJob);
                if (saveFileToLocalJobParam == null)
                {
                    return null;
                }
                // Uses the same selection rule as CreateScanSaveSetting: the first entry whose
                // FileTypeOption equals CurrentFileType.
                var fileActionParam =
                        saveFileToLocalJobParam.FileActionSetting.ParamsByFileTypeList.Where(
                            e =>
                                e.FileSaveSetting.FileTypeOption.Equals(
                                    saveFileToLocalJobParam.FileActionSetting.CurrentFileType)).FirstOrDefault();

                var gen =
                    WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(
                        fileActionType, ScanMode.Workflow);

                // The base name, file type and date-time updates all receive IsAdvancedMode as an
                // extra argument, so each one is applied with the job's mode. The mode flag itself
                // is stored on the container further down.
                gen.UpdateFileSaveSettingBaseName(fileActionParam.FileSaveSetting.FileNameRule.GetNameBlock(0).Body,
                    saveFileToLocalJobParam.FileActionSetting.IsAdvancedMode);
                gen.UpdateFileSaveSettingOutputDirectoryToAllFileType(fileActionParam.FileSaveSetting.OutputDirectory);

                // Whether a suffix is required is derived from the naming rule: it is true when
                // the rule contains any SuffixNumber name block.
                gen.UpdateFileSaveSettingFileTypeOption(fileActionParam.FileSaveSetting.FileTypeOption,
                    IsSuffixRequired(fileActionParam.FileSaveSetting.FileNameRule),
                    saveFileToLocalJobParam.FileActionSetting.IsAdvancedMode);
                // The container's high-compression option follows the MRC flag of the convert
                // option.
                gen.UpdateFileConvertOptionIsHighCompression(fileActionParam.FileConvertOption
                    .EnableMrc);
                gen.UpdateFileSaveSettingIsPassword(fileActionParam.FileSaveSetting.IsPassword);
                gen.UpdateFileSaveSettingPassword(fileActionParam.FileSaveSetting.Password);
                gen.UpdateFileSaveSettingCompressionLevel(fileActionParam.FileSaveSetting.CompressionLevel);
                gen.UpdateFileSaveSettingSplitEnabled(fileActionParam.FileSaveSetting.SplitOption.Enabled);
                gen.UpdateFileSaveSettingSplitType(fileActionParam.FileSaveSetting.SplitOption.Type);
                gen.UpdateFileSaveSettingCustomPagesCount(fileActionParam.FileSaveSetting.SplitOption.PagesCount);
                gen.UpdateFileSaveSettingCustomDocumentsCount(fileActionParam.FileSaveSetting.SplitOption.DocumentsCount);
                gen.UpdateFileConvertOptionIsSearchable(fileActionParam.FileConvertOption.IsSearchable);
                // This value is assigned as a property, not through an update method.
                gen.UseHighCompressionModeForPdf = fileActionParam.UseHighCompressionModeForPdf;
                gen.UpdateFileActionSettingShouldOpenDirectory(saveFileToLocalJobParam.FileActionSetting
                    .ShouldOpenDirectory);
                gen.UpdateFileActionSettingShouldOverwrite(saveFileToLocalJobParam.FileActionSetting.ShouldOverwrite);
                gen.UpdateFileActionSettingShouldOpenCloudPage(saveFileToLocalJobParam.FileActionSetting
                    .ShouldOpenCloudPage);
                gen.UpdateFileActionSettingSharePointUrl(saveFileToLocalJobParam.FileActionSetting.SharepointUrl);
                gen.UpdateFileActionSettingSharePointOnlineUrl(saveFileToLocalJobParam.FileActionSetting
                    .SharepointOnlineServerUrl);
                gen.UpdateFileActionSettingShouldOpenSharePointPage(saveFileToLocalJobParam.FileActionSetting
                    .ShouldOpenSharepointPage);
                gen.UpdateFileSaveSettingTiffCompressiontType(fileActionParam.FileSaveSetting.TiffCompressionType);
                gen.UpdateFileActionSettingIsAdvancedMode(saveFileToLocalJobParam.FileActionSetting
                    .IsAdvancedMode);
                gen.UpdateFileSaveSettingIncludesInvariantDateTime(fileActionParam.FileSaveSetting.FileNameRule.IncludesInvariantDateTime,saveFileToLocalJobParam.FileActionSetting.IsAdvancedMode);
                gen.UpdateFileActionSettingFTPServerSetting(saveFileToLocalJobParam.FileActionSetting.FtpServerSetting);
                gen.UpdateFileActionSettingSendToEmailParam(saveFileToLocalJobParam.FileActionSetting.SendToEmailParam);
                gen.UpdateFileActionSettingShoudEmailPreview(saveFileToLocalJobParam.FileActionSetting.ShouldOpenEmailPreview);

            // Only the first OCR language is carried over. With no languages, the default
            // container's language setting is left as it was.
            if (fileActionParam.FileConvertOption.OCRLanguagesCount > 0)
                {
                    gen.UpdateFileConvertOptionOCRLanguage(fileActionParam.FileConvertOption.GetOCRLanguages(0));
                }

                // Sets the fields specific to each action. Printer copies the app-launch option
                // and the OS-default-app flag, SEND_EMAIL copies the email option, and
                // SAVE_TO_CLOUD copies the cloud service type. Any other type keeps only the
                // shared settings set above.
                switch (fileActionType)
                {
                    case FileActionSetting.Types.FileActionType.Printer:
                        gen.LaunchApplicationOption = fileActionParam.LaunchAppOption;
                        gen.UseOSDefaultApp = fileActionParam.UseOsDefaultOpenApp;
                        break;
                    case FileActionSetting.Types.FileActionType.SEND_EMAIL:
                        gen.EmailOption = fileActionParam.EmailOption;
                        break;
                    case FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD:
                        gen.SelectedCloudServiceType = saveFileToLocalJobParam.FileActionSetting.CloudServiceType;
                        break;
                }

                return gen;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Counts the rule's SuffixNumber blocks and returns true if the count is not zero. A null
        /// rule or a null block list counts as 0, which gives false. For example, the blocks [Text,
        /// SuffixNumber] give a count of 1, so the result is true.
        /// </summary>
        private static bool IsSuffixRequired(Common.Descriptor.Element.FileNameRule rule)
        {
            return
                    (rule?.NameBlockList?.Where(nb => nb.NamingType == Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.SuffixNumber)
                            ?.Count() ?? 0) != 0;
        }

        /// <summary>
        /// Deserializes only when JobId matches, ignoring case, the save-to-local executor name
        /// from GetJobId. A null job throws when JobId is read; the catch handles it and null is
        /// returned.
        /// </summary>
        public static SaveFileToLocalJobParam CreateSaveFileToLocalJobParam(SerializedJob serializedJob)
        {
            try
            {
                if (serializedJob.JobId.Equals(GetJobId(ScanAction.SaveToLocal), StringComparison.OrdinalIgnoreCase))
                {
                    return PBDeserializeHelper.DeserializeToSaveFileToLocalJobParam(serializedJob.JobData);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Follows the same match-then-deserialize pattern, for the cloud executor.
        /// </summary>
        public static SaveFileToCloudJobParam CreateSaveFileToCloudJobParam(SerializedJob serializedJob)
        {
            try
            {
                if (serializedJob.JobId.Equals(GetJobId(ScanAction.SaveToCloud), StringComparison.OrdinalIgnoreCase))
                {
                    return PBDeserializeHelper.DeserializeToSaveFileToCloudJobParam(serializedJob.JobData);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Follows the same pattern, for the SharePoint executor.
        /// </summary>
        public static SaveFileToSharePointJobParam CreateSaveToSharePointJobParam(SerializedJob serializedJob)
        {
            try
            {
                if (serializedJob.JobId.Equals(GetJobId(ScanAction.SaveToSharePoint), StringComparison.OrdinalIgnoreCase))
                {
                    return PBDeserializeHelper.DeserializeToSaveFileToSharePointJobParam(serializedJob.JobData);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Matches on ScanAction.SendToEmail, which GetJobId maps to the save-to-email executor
        /// rather than the send-email executor.
        /// </summary>
        public static SaveFileToEmailJobParam CreateSaveFileToEmailJobParam(SerializedJob serializedJob)
        {
            try
            {
                if (serializedJob.JobId.Equals(GetJobId(ScanAction.SendToEmail), StringComparison.OrdinalIgnoreCase))
                {
                    return PBDeserializeHelper.DeserializeToSaveFileToEmailJobParam(serializedJob.JobData);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Follows the same pattern, for the FTP executor.
        /// </summary>
        public static SaveFileToFTPJobParam CreateSaveFileToFTPJobParam(SerializedJob serializedJob)
        {
            try
            {
                if (serializedJob.JobId.Equals(GetJobId(ScanAction.SaveToFTP), StringComparison.OrdinalIgnoreCase))
                {
                    return PBDeserializeHelper.DeserializeToSaveFileToFTPJobParam(serializedJob.JobData);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Follows the same pattern, for the SharePoint Online executor.
        /// </summary>
        public static SaveFileToSharePointOnlineJobParam CreateSaveToSharePointOnlineJobParam(SerializedJob serializedJob)
        {
            try
            {
                if (serializedJob.JobId.Equals(GetJobId(ScanAction.SaveToSharePointOnline), StringComparison.OrdinalIgnoreCase))
                {
                    return PBDeserializeHelper.DeserializeToSaveFileToSharePointOnlineJobParam(serializedJob.JobData);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            return null;
        }

    /// <summary>
    /// The PreExecute and Execute stages are handed to their own helpers; every other stage yields
    /// an empty string.
    /// </summary>
    public static string GetJobRunningMessage(IDisplayStringService displayStringService,
            Common.Descriptor.Workflow.Workflow workflow, Functions.WF.WorkflowProgress workflowProgress)
        {
            switch (workflowProgress.Stage)
            {
                case Functions.WF.WorkflowStage.PreExecute:
                    return GetJobPreExecuteMessage(displayStringService, workflowProgress);
                case Functions.WF.WorkflowStage.Execute:
                    return GetJobExecuteMessage(displayStringService, workflow, workflowProgress);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only cloud-save jobs produce a pre-execute message; every other job kind yields an empty
        /// string.
        /// </summary>
        private static string GetJobPreExecuteMessage(IDisplayStringService displayStringService,
            Functions.WF.WorkflowProgress workflowProgress)
        {
            var saveFileToCloudJobKind = Functions.WF.Job.JobKind.SaveFileToCloud;

            if (workflowProgress.JobKind == saveFileToCloudJobKind)
            {
                return GetSaveFileToCloudPreExecuteMessage(displayStringService, workflowProgress.JobEvent);
            }

            return string.Empty;
        }

            /// <summary>
            /// Returns the sign-in string only when the event is WaitForProcessing and its metadata
            /// resolves to the Login confirm type. A null event, any other event or any other
            /// confirm type yields an empty string.
            /// </summary>
            private static string GetSaveFileToCloudPreExecuteMessage(IDisplayStringService displayStringService,
                    Functions.WF.JobEvent jobEvent)
            {
                if (jobEvent == null)
                {
                    return string.Empty;
                }

            if (jobEvent.Event == Functions.WF.JobEventType.WaitForProcessing)
            {
                var confirmType = SaveFileToCloudHelper.GetSaveFileToCloudConfirmType(jobEvent.Metadata);

                switch (confirmType)
                {
                    case SaveFileToCloudExecutor.ConfirmType.Login:
                        return displayStringService.GetString("APP_SIGNIN_FUNCTION");
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Chooses the text by job kind: Scan shows the scanning text, and cloud and SharePoint
        /// uploads show the uploading text. Kinds not listed yield an empty string. This method
        /// expects the workflow to have at least one output job.
        /// </summary>
        private static string GetJobExecuteMessage(IDisplayStringService displayStringService,
            Common.Descriptor.Workflow.Workflow workflow,
            Functions.WF.WorkflowProgress workflowProgress)
        {
            var jobMessage = string.Empty;
            switch (workflowProgress.JobKind)
            {
                case Functions.WF.Job.JobKind.Scan:
                    jobMessage = displayStringService.GetString("SCN_SCANNING_MESSAGE");
                    break;
                case Functions.WF.Job.JobKind.SaveFileToLocal:
                    // The saving text appears only when the workflow's first output job is the
                    // save-to-local executor; otherwise the generic processing text is shown.
                    // Unlike the Create methods, this comparison is ordinal and case-sensitive.
                    jobMessage = workflow.OutputJobsList[0].JobId.Equals(GetJobId(ScanAction.SaveToLocal))
                        ? displayStringService.GetString("SCN_SAVE_TO_PC_SAVING_MESSAGE")
                        : displayStringService.GetString("APP_PROCESSING_FUNCTION");
                    break;
                case Functions.WF.Job.JobKind.SaveFileToCloud:
                case Functions.WF.Job.JobKind.SaveFileToSharePoint:
                    jobMessage = displayStringService.GetString("APP_UPLOADING");
                    // Progress is appended only when it is present; for example, CurrentNum 2 and
                    // TotalNum 5 give " (2 / 5)".
                    if (workflowProgress.JobProgress != null)
                    {
                        jobMessage += string.Format(@" ({0} / {1})", workflowProgress.JobProgress.CurrentNum,
                            workflowProgress.JobProgress.TotalNum);
                    }

                    break;
            }
            return jobMessage;
        }

        /// <summary>
        /// Maps a scan action to its executor's full type name, the same form the JobId comparisons
        /// above use. Actions without a mapping return an empty string.
        /// </summary>
        public static string GetJobId(ScanAction scanAction)
        {
            switch (scanAction)
            {
                case ScanAction.SaveToLocal:
                    return typeof(SaveFileToLocalExecutor).FullName;
                case ScanAction.OpenInApp:
                    return typeof(OpenByApplicationExecutor).FullName;
                case ScanAction.SaveToCloud:
                    return typeof(SaveFileToCloudExecutor).FullName;
                case ScanAction.SendEmail:
                    return typeof(SendEmailExecutor).FullName;
                case ScanAction.SaveToSharePoint:
                    return typeof(SaveFileToSharePointExecutor).FullName;
                case ScanAction.SendToEmail:
                    return typeof(SaveFileToEmailExecutor).FullName;
                case ScanAction.SaveToFTP:
                    return typeof(SaveFileToFTPExecutor).FullName;
                case ScanAction.SaveToSharePointOnline:
                    return typeof(SaveFileToSharePointOnlineExecutor).FullName;
                default:
                    return string.Empty;
            }
        }

    }
}
