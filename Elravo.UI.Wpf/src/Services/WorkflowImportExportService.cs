/*
 * Prepares workflows for moving between machines and devices. On export, UpdateExportWorkflow
 * records each Save action's local folder as a SpecialFolderInfo and stamps a fresh export id. On
 * import, ShouldImportWorkflow and IsAlreadyImported decide whether a file applies, and
 * UpdateImportWorkflow rebinds the scan job to the selected device and turns folder info back into
 * paths. Both update paths share UpdateSaveToLocalJob, which locates the save-to-local job and
 * applies a caller-supplied rewrite of its FileActionSetting.
 */
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Application;
using static Elravo.Common.Descriptor.Application.FileActionSetting;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Elravo.UI.Wpf.Services
{
    public class WorkflowImportExportService : IWorkflowImportExportService
    {
        /// <summary>
        /// Maps Windows shell folder ids to the folder types stored in exported workflows. All six
        /// values are distinct, so GetOutputDirectory can look a key up from its value without
        /// ambiguity. Per-user and public folders are kept apart.
        /// </summary>
        private static readonly Dictionary<SpecialFolderService.SpecialFolderCSIDL, SpecialFolderInfo.Types.SpecialFolderType> specialFolderDictionary =
            new Dictionary<SpecialFolderService.SpecialFolderCSIDL, SpecialFolderInfo.Types.SpecialFolderType>()
            {
                { SpecialFolderService.SpecialFolderCSIDL.CSIDL_COMMON_DESKTOP,     SpecialFolderInfo.Types.SpecialFolderType.PublicDesktop},
                { SpecialFolderService.SpecialFolderCSIDL.CSIDL_COMMON_DOCUMENTS,   SpecialFolderInfo.Types.SpecialFolderType.PublicDocuments},
                { SpecialFolderService.SpecialFolderCSIDL.CSIDL_COMMON_PICTURES,    SpecialFolderInfo.Types.SpecialFolderType.PublicPictures},
                { SpecialFolderService.SpecialFolderCSIDL.CSIDL_DESKTOP,            SpecialFolderInfo.Types.SpecialFolderType.DESKTOP},
                { SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL,           SpecialFolderInfo.Types.SpecialFolderType.Documents},
                { SpecialFolderService.SpecialFolderCSIDL.CSIDL_MYPICTURES,         SpecialFolderInfo.Types.SpecialFolderType.Pictures},
            };

        /// <summary>
        /// Returns true only when the first input job decodes as a scan job whose model name, with
        /// the company name removed, equals the selected device's. No input jobs, or an undecodable
        /// first job, gives false.
        /// </summary>
        public bool ShouldImportWorkflow(DeviceInfoCapability deviceInfo, Workflow workflow)
        {
            if(workflow.InputJobsCount != 0)
            {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(workflow.InputJobsList[0]);
                if(scanJobParam != null)
                {
                    string modelNameInTargetWorkflow   = CompanyUtil.RemoveCompanyNameIfNeeded(scanJobParam.DeviceInfo.ModelName);
                    string modelNameInCurrentSelected  = CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfo.ModelName);
                    return modelNameInTargetWorkflow == modelNameInCurrentSelected;
                }
            }
            return false;
        }   

        /// <summary>
        /// Matches on the export id. UpdateImportWorkflow keeps UuidWhenExport from the file, so a
        /// repeat import of the same export is found, whereas each new export carries a fresh id.
        /// </summary>
        public bool IsAlreadyImported(DeviceInfoCapability deviceInfo, ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService, Workflow workflow)
        {
            return WorkflowManager.GetWorkflowList(deviceInfo, settingStoreToXMLService, settingStoreService)
                .Any(w => w.UuidWhenExport == workflow.UuidWhenExport);
        }

        /// <summary>
        /// Any missing input or output job, an undecodable scan job, or a save-to-local job that
        /// cannot be found gives an Error result carrying the file.
        /// </summary>
        public ImportWorkflowResult UpdateImportWorkflow(DeviceInfoCapability deviceInfo, Workflow workflow, IFile file)
        {
            if (workflow.InputJobsCount == 0 || workflow.OutputJobsCount == 0)
            {
                return ImportWorkflowResult.FailureResult(ImportWorkflowState.Error, file);
            }

            SerializedJob scanSerializedJob = workflow.InputJobsList[0];
            ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanSerializedJob);
            if (scanJobParam == null)
            {
                return ImportWorkflowResult.FailureResult(ImportWorkflowState.Error, file);
            }
            // The scan job is re-targeted to the selected device. The new SerializedJob carries
            // only the original JobId and the re-encoded data.
            ScanJobParam updatedScanJobParam = scanJobParam.ToBuilder().SetDeviceInfo(deviceInfo).Build();
            SerializedJob updatedScanSerializedJob = SerializedJob.CreateBuilder()
                .SetJobId(scanSerializedJob.JobId).SetJobData(updatedScanJobParam.ToByteString()).Build();

            FilterAndOutputJobInfo filterAndOutputJobInfo = UpdateSaveToLocalJob(workflow,
                (SaveFileToLocalJobParam jobParam) =>
                {
                    // Non-Save action types get their type's default directory. Save types get
                    // their SpecialFolderInfo resolved on this machine, or keep the stored
                    // OutputDirectory when that yields null. Params are cleared and re-added in
                    // their original order.
                    FileActionSetting.Types.FileActionType fileActionType = jobParam.FileActionSetting.FileActionType;

                    FileActionSetting.Builder fileActionSettingBuilder = jobParam.FileActionSetting.ToBuilder()
                        .ClearParamsByFileType();

                    foreach (FileActionParam fileActionParam in jobParam.FileActionSetting.ParamsByFileTypeList)
                    {
                        string outputDirectory = GetOutputDirectory(fileActionParam.FileSaveSetting.SpecialFolderInfo, fileActionType) ?? fileActionParam.FileSaveSetting.OutputDirectory;
                        Elravo.Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = fileActionParam.FileSaveSetting.ToBuilder().SetOutputDirectory(outputDirectory);

                        FileActionParam.Builder fileActionParamBuilder = fileActionParam.ToBuilder()
                            .SetFileSaveSetting(fileSaveSettingBuilder.Build());
                        fileActionSettingBuilder.AddParamsByFileType(fileActionParamBuilder);
                    }

                    return fileActionSettingBuilder.Build();
                });

            if (filterAndOutputJobInfo == null)
            {
                return ImportWorkflowResult.FailureResult(ImportWorkflowState.Error, file);
            }

            // The job slots follow the source layout. When the output job was the save-to-local
            // job, the order is scan, original filter, then rewritten save-to-local. Otherwise the
            // rewritten save-to-local job takes the filter slot and the original output job
            // follows it. UuidWhenExport is copied so that IsAlreadyImported can recognise this
            // import later.
            var workflowCreateParam = filterAndOutputJobInfo.OutputIsSaveToLocal ? WorkflowManager.CreatePartialWorkflow(
            Workflow.Types.WorkflowType.Functional, updatedScanSerializedJob, filterAndOutputJobInfo.FilterJob,
            filterAndOutputJobInfo.SaveToLocalJob, uuidWhenExport: workflow.UuidWhenExport, appVersionWhenExport: workflow.ApplicationVersionWhenExport) :
             WorkflowManager.CreatePartialWorkflow(
            Workflow.Types.WorkflowType.Functional, updatedScanSerializedJob,
            filterAndOutputJobInfo.SaveToLocalJob, filterAndOutputJobInfo.OutputJob, uuidWhenExport: workflow.UuidWhenExport, appVersionWhenExport: workflow.ApplicationVersionWhenExport);


            return ImportWorkflowResult.SuccessResult(WorkflowManager.CreateWorkflow(
                WorkflowManager.CreatePartialWorkflow(workflowCreateParam, 
                    workflow.RequireConfirmation, workflow.Description.Name, workflow.IsPushWorkflowForImport, workflow.IsExportWorkflow)), file);
        }

        /// <summary>
        /// Returns null when the workflow lacks an input or output job, or when its save-to-local
        /// job cannot be decoded. Only Save actions are rewritten: each param's OutputDirectory
        /// gains a SpecialFolderInfo so that an importing machine can rebuild the path under its
        /// own folders. Other action types pass through unchanged.
        /// </summary>
        public Workflow UpdateExportWorkflow(Workflow workflow, bool isPushWorkflow)
        {
            FilterAndOutputJobInfo filterAndOutputJobInfo = UpdateSaveToLocalJob(workflow,
                (SaveFileToLocalJobParam jobParam) =>
                {
                    if(jobParam.FileActionSetting.FileActionType != FileActionSetting.Types.FileActionType.Save)
                    {
                        return jobParam.FileActionSetting;
                    }

                    FileActionSetting.Builder fileActionSettingBuilder = jobParam.FileActionSetting.ToBuilder()
                        .ClearParamsByFileType();

                    foreach (FileActionParam fileActionParam in jobParam.FileActionSetting.ParamsByFileTypeList)
                    {
                        string directory = fileActionParam.FileSaveSetting.OutputDirectory;
                        SpecialFolderInfo specialFolderInfo = GetSpecialFolderInfo(directory);
                        Elravo.Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = fileActionParam.FileSaveSetting.ToBuilder()
                            .SetSpecialFolderInfo(specialFolderInfo);

                        FileActionParam.Builder fileActionParamBuilder = fileActionParam.ToBuilder()
                            .SetFileSaveSetting(fileSaveSettingBuilder.Build());

                        fileActionSettingBuilder.AddParamsByFileType(fileActionParamBuilder);
                    }

                    return fileActionSettingBuilder.Build();
                });

            if (filterAndOutputJobInfo == null)
            {
                return null;
            }

            IApplicationInformationService applicationInformationService = Mvx.Resolve<IApplicationInformationService>();
            // Uses the same slot layout as import, but takes the scan job unchanged and keeps the
            // original Uuid and CreatedDate. A new UuidWhenExport is generated on every call, so
            // two exports of one workflow count as different.
            Workflow exportWorkflow = filterAndOutputJobInfo.OutputIsSaveToLocal ? WorkflowManager.CreatePartialWorkflow(
                Workflow.Types.WorkflowType.Functional, workflow.InputJobsList[0], filterAndOutputJobInfo.FilterJob,
                filterAndOutputJobInfo.SaveToLocalJob, uuid: workflow.Uuid, createDate: workflow.CreatedDate, uuidWhenExport: WorkflowManager.GenerateWorkflowId(),
                appVersionWhenExport: applicationInformationService.GetVersion()) :
                WorkflowManager.CreatePartialWorkflow(
                Workflow.Types.WorkflowType.Functional, workflow.InputJobsList[0],
                filterAndOutputJobInfo.SaveToLocalJob, filterAndOutputJobInfo.OutputJob,
                uuid: workflow.Uuid, createDate: workflow.CreatedDate, uuidWhenExport: WorkflowManager.GenerateWorkflowId(), 
                appVersionWhenExport: applicationInformationService.GetVersion());

            // The final argument, in the position that import fills from IsExportWorkflow, is set
            // to true.
            return WorkflowManager.CreatePartialWorkflow(exportWorkflow, workflow.RequireConfirmation,
                workflow.Description.Name, isPushWorkflow, true);
        }

        /// <summary>
        /// Only the first filter job and the first output job are considered. If the output job's
        /// id is the SaveToLocal job id, that job is the target; otherwise the first filter job is
        /// taken as the target. Returns null when input or output jobs are missing or the target
        /// does not decode. The result carries the original filter and output jobs beside the
        /// rewritten copy, so callers can choose each slot.
        /// </summary>
        private FilterAndOutputJobInfo UpdateSaveToLocalJob(Workflow workflow, 
            Func<SaveFileToLocalJobParam, FileActionSetting> updateFileActionSetting)
        {
            if (workflow.InputJobsCount == 0 || workflow.OutputJobsCount == 0)
            {
                return null;
            }

            SerializedJob filterSerializedJob = workflow.FilterJobsCount > 0 ? workflow.FilterJobsList[0] : null;
            SerializedJob outputSerializedJob = workflow.OutputJobsList[0];
            bool outputIsSaveToLocal = WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal).Equals(outputSerializedJob.JobId);
            SerializedJob saveToLocalSerializedJob = outputIsSaveToLocal ? outputSerializedJob : filterSerializedJob;
            SaveFileToLocalJobParam saveFileToLocalJobParam = WorkflowJobHelper.CreateSaveFileToLocalJobParam(saveToLocalSerializedJob);
            if (saveFileToLocalJobParam == null)
            {
                return null;
            }

            FileActionSetting updatedFileActionSetting = updateFileActionSetting.Invoke(saveFileToLocalJobParam);

            SaveFileToLocalJobParam updatedSaveFileToLocalJobParam = saveFileToLocalJobParam.ToBuilder()
                .SetFileActionSetting(updatedFileActionSetting).Build();
            // ToBuilder keeps the located job's JobId and its other fields, and replaces only the
            // data.
            SerializedJob updatedSaveToLocalSerializedJob = saveToLocalSerializedJob.ToBuilder()
                .SetJobData(updatedSaveFileToLocalJobParam.ToByteString()).Build();

            return new FilterAndOutputJobInfo(filterSerializedJob, outputSerializedJob,
                updatedSaveToLocalSerializedJob, outputIsSaveToLocal);
        }

        private SpecialFolderInfo GetSpecialFolderInfo(string directory)
        {
            SpecialFolderInfo.Builder builder = SpecialFolderInfo.CreateBuilder();
            foreach (var folderCSIDL in specialFolderDictionary.Keys)
            {
                if (directory.StartsWith(SpecialFolderService.GetSpecialFolderPath(folderCSIDL))
                    && specialFolderDictionary.TryGetValue(folderCSIDL, out SpecialFolderInfo.Types.SpecialFolderType specialFolderType))
                {
                    builder.SetSpecialFolderType(specialFolderType);
                    if (directory.StartsWith(SpecialFolderService.GetSpecialFolderPath(folderCSIDL) + Path.DirectorySeparatorChar))
                    {
                        builder.SetPathBelowSpecialFolder(directory.Replace(SpecialFolderService.GetSpecialFolderPath(folderCSIDL) + "\\", ""));
                    }
                    return builder.Build();
                }
            }

            return builder.SetSpecialFolderType(SpecialFolderInfo.Types.SpecialFolderType.UNKNOWN)
                .SetPathBelowSpecialFolder(string.Empty).Build();
        }

        /// <summary>
        /// Non-Save actions always use IDefaultDirectoryService's path for their type. For Save, a
        /// known folder type maps back to its shell id, and that folder's path on this machine is
        /// combined with PathBelowSpecialFolder. UNKNOWN, a null info, or any type outside the
        /// table gives null.
        /// </summary>
        private string GetOutputDirectory(SpecialFolderInfo specialFolderInfo, FileActionSetting.Types.FileActionType fileActionType)
        {
            if (fileActionType != FileActionSetting.Types.FileActionType.Save)
            {
                return Mvx.Resolve<IDefaultDirectoryService>().GetPath(fileActionType, false);
            }
            else if (specialFolderInfo != null && specialFolderDictionary.ContainsValue(specialFolderInfo.SpecialFolderType))
            {
                return Path.Combine(
                    SpecialFolderService.GetSpecialFolderPath(specialFolderDictionary.FirstOrDefault(s => s.Value == specialFolderInfo.SpecialFolderType).Key),
                    specialFolderInfo.PathBelowSpecialFolder);
            }
            return null;
        }

        /// <summary>
        /// Holds the result of UpdateSaveToLocalJob. FilterJob is null when the workflow has no
        /// filter jobs. OutputIsSaveToLocal tells which of the two original jobs SaveToLocalJob
        /// replaces.
        /// </summary>
        private class FilterAndOutputJobInfo
        {
            public SerializedJob FilterJob { get; private set; }
            public SerializedJob OutputJob { get; private set; }
            public SerializedJob SaveToLocalJob { get; private set;}
            public bool OutputIsSaveToLocal { get; private set; }

          public FilterAndOutputJobInfo(SerializedJob filterJob, SerializedJob outputJob, SerializedJob saveToLocalJob, 
                bool outputIsSaveToLocal)
            {
                FilterJob = filterJob;
                OutputJob = outputJob;
                SaveToLocalJob = saveToLocalJob;
                OutputIsSaveToLocal = outputIsSaveToLocal;
            }
        }
    }
}
