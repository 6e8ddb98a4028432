/*
 * Keeps scan workflows on disk, grouped by device, and exposes import, save, delete and list
 * operations over them. A workflow setting maps each device unique id to a list of workflow ids
 * and also holds a separate list of push-workflow ids. Each operation loads that setting from the
 * XML store, changes it, and writes it back, and workflow bodies are stored separately under their
 * Uuid. When a workflow bookmark service is registered, the output directory of each save-to-local
 * job is kept there by job Uuid. Every load passes through CreateValidatedWorkflow, which rewrites
 * job data with the current bookmark directories and cloud tokens.
 */
using Elravo.Common.DI;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using static Elravo.Common.Descriptor.Workflow.Workflow.Types;
using FileSaveSetting = Elravo.Common.Descriptor.Application.FileSaveSetting;

namespace Elravo.UI.Core.Services
{
	public class WorkflowManager
	{
		/// <summary>
		/// Returns a new random GUID in its default hyphenated form. It is used as the workflow
		/// Uuid whenever a caller supplies none.
		/// </summary>
		public static string GenerateWorkflowId()
		{
			return Guid.NewGuid().ToString();
		}

		/// <summary>
		/// The returned id is the key into WorkflowFileNameListDictionary, so every per-device
		/// lookup below depends on it.
		/// </summary>
		public static string GetDeviceUniqueId(DeviceInfoCapability deviceInfo)
		{
			return deviceInfo.UniqueId;
		}

		/// <summary>
		/// Each file is handled on its own, and a failure only adds a result for that file before
		/// moving on. A file for which ShouldImportWorkflow returns false adds no result at all, so
		/// the returned list can be shorter than the input.
		/// </summary>
		public static List<ImportWorkflowResult> ImportWorkflow(DeviceInfoCapability deviceInfo, IEnumerable<IFile> importWorkflowFiles, IWorkflowImportExportService workflowImportExportService, IFileService fileService, ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService)
		{
			List<ImportWorkflowResult> returnImportWorkFlows = new List<ImportWorkflowResult>();
			foreach (IFile workflowFile in importWorkflowFiles) {
				Workflow workflowToImport = LoadImportWorkflowData(workflowFile, settingStoreService);
				// check import workflow data is not available or not export workflow
				if ((workflowToImport == null) || (!workflowToImport.IsExportWorkflow)) {
					// A file that cannot be loaded and a workflow without the export flag both
					// report InvalidWorkflowJob.
					returnImportWorkFlows.Add(ImportWorkflowResult.FailureResult(ImportWorkflowState.InvalidWorkflowJob, workflowFile));
					continue;
				}

				if (workflowImportExportService.ShouldImportWorkflow(deviceInfo, workflowToImport)) {                
					// The duplicate check runs before any update, so re-importing the same
					// workflow writes nothing and reports AlreadyImportedJob.
					if (workflowImportExportService.IsAlreadyImported(deviceInfo, settingStoreToXMLService, settingStoreService, workflowToImport)) {
						returnImportWorkFlows.Add(ImportWorkflowResult.FailureResult(ImportWorkflowState.AlreadyImportedJob, workflowFile));
						continue;
					}

					// update current scanner workflow and save
					ImportWorkflowResult scannerWorkflow = workflowImportExportService.UpdateImportWorkflow(deviceInfo, workflowToImport, workflowFile);
					// A non-success result from UpdateImportWorkflow is passed back as is, which
					// keeps the service's own failure state.
					if (scannerWorkflow.ImportWorkflowState != ImportWorkflowState.Success) {
						returnImportWorkFlows.Add(scannerWorkflow);
						continue;
					}

					// The push flag is read from the updated workflow, so an imported push
					// workflow is also added to PushWorkflowList.
					if (!SaveWorkflow(deviceInfo, scannerWorkflow.Workflow, settingStoreService, settingStoreToXMLService, fileService, scannerWorkflow.Workflow.IsPushWorkflowForImport)) {
						returnImportWorkFlows.Add(ImportWorkflowResult.FailureResult(ImportWorkflowState.SaveWorkflowFailure, workflowFile));
						continue;
					}
					returnImportWorkFlows.Add(scannerWorkflow);
				}
			}
			return returnImportWorkFlows;
		}

		// save workflow data as string set for deviceUniqueId
		public static bool SaveWorkflow(DeviceInfoCapability deviceInfo, Workflow workflow, ISettingStoreService settingStoreService, ISettingStoreToXMLService settingStoreToXMLService, IFileService fileService, bool isPushWorkflow = false)
		{
			// The setting is changed only in memory until the workflow body has been saved. If
			// SaveWorkflowData fails, the setting file is never rewritten.
			WorkflowSetting workflowSetting = settingStoreToXMLService.LoadWorkflowSetting();

			string deviceUniqueId = GetDeviceUniqueId(deviceInfo);
			string workflowId = workflow.Uuid;
			List<string> workflowIdList = new List<string>();
			// A device with no entry starts from an empty list, and that list becomes its entry on
			// the first successful save.
			if (workflowSetting.WorkflowFileNameListDictionary.ContainsKey(deviceUniqueId)) {
				workflowIdList = workflowSetting.WorkflowFileNameListDictionary[deviceUniqueId];
			}

			// update pushWorkflowList of workflow setting
			// let's just assume uuid of workflow is always unique: this can prevent loss of uniqueness of pushWorkflowList property
			if (isPushWorkflow && !workflowSetting.PushWorkflowList.Contains(workflowId)) {
				workflowSetting.PushWorkflowList.Add(workflowId);
			}
			// Saving with isPushWorkflow false, which is the default, removes an existing id. The
			// push list therefore follows the latest save rather than accumulating ids.
			if (!isPushWorkflow && workflowSetting.PushWorkflowList.Contains(workflowId)) {
				workflowSetting.PushWorkflowList.Remove(workflowId);
			}

			// update workflowIdList of workflow setting
			if (!workflowIdList.Contains(workflowId)) {
				workflowIdList.Add(workflowId);
				workflowSetting.WorkflowFileNameListDictionary[deviceUniqueId] = workflowIdList;
			}

			// save workflow data
			bool isSuccess = SaveWorkflowData(workflow, settingStoreService);

			if (isSuccess) {
				// save workflow setting with workflow id to can run after application exit and come back at MainPage
				workflowSetting.WorkflowFileNameListDictionary[deviceUniqueId] = workflowIdList;
				// The setting goes through the backup-and-restore path in SaveWorkflowSetting.
				isSuccess = SaveWorkflowSetting(workflowSetting, settingStoreToXMLService, fileService);
			}

			// Bookmark directories are written only after both the body and the setting have been
			// saved.
			if (isSuccess) {
				SaveWorkflowOutputDirPathToBookmark(workflow);
			}

			return isSuccess;
		}

		/// <summary>
		/// The given list replaces the stored push list as a whole. Ids left out of it stop being
		/// push workflows, and the per-device lists are not touched.
		/// </summary>
		public static bool SavePushWorkflowList(List<string> pushWorkflowList, ISettingStoreToXMLService settingStoreToXMLService, IFileService fileService)
		{
			WorkflowSetting workflowSetting = settingStoreToXMLService.LoadWorkflowSetting();

			workflowSetting.PushWorkflowList = pushWorkflowList;

			return SaveWorkflowSetting(workflowSetting, settingStoreToXMLService, fileService);
		}

		private static void SaveWorkflowOutputDirPathToBookmark(Workflow workflow)
		{
			// Filter jobs are handled here as well as output jobs, and both can contain
			// save-to-local jobs.
			if (workflow.OutputJobsList == null) {
				return;
			}
			// Without a registered bookmark service, no directory is stored and the save still
			// counts as successful.
			if (!RDI.IsRegistered<IWorkflowBookmarkService>()) {
				return;
			}

			SaveWorkflowOutputDirPathToBookmarkEachJobs(workflow.FilterJobsList);
			SaveWorkflowOutputDirPathToBookmarkEachJobs(workflow.OutputJobsList);
		}

		private static void SaveWorkflowOutputDirPathToBookmarkEachJobs(IList<SerializedJob> jobs)
		{
			// For each save-to-local job, only the directory of the param whose file type equals
			// CurrentFileType is stored, keyed by the job's JobCommon Uuid. For example, with
			// params for two file types where the current type is the second, the second param's
			// directory is saved and the loop stops there.
			IWorkflowBookmarkService bookmarkService = RDI.Resolve<IWorkflowBookmarkService>();

			foreach (SerializedJob job in jobs.Where(e => WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal).Equals(e.JobId))) {
				SaveFileToLocalJobParam localJobParams = WorkflowJobHelper.CreateSaveFileToLocalJobParam(job);
				// save output directory path in bookmark setting file
				foreach (FileActionParam param in localJobParams.FileActionSetting.ParamsByFileTypeList) {
					if (param.FileSaveSetting.FileTypeOption.Equals(localJobParams.FileActionSetting.CurrentFileType)) {
						bookmarkService.SaveDirPath(localJobParams.JobCommon.Uuid, param.FileSaveSetting.OutputDirectory);
						break;
					}
				}
			}
		}
		// Saves a scan button's workflow (006's push scan and button-registration pages) under its UUID in the button-registration data directory.
		public static bool SaveButtonRegistration(Workflow workflow, ISettingStoreService settingStoreService)
		{
			// The workflow goes to the button-registration directory through SaveExportWorkflow,
			// resolved with MvvmCross's Mvx container. The workflow setting index is not updated.
			return settingStoreService.SaveExportWorkflow(MvvmCross.Platform.Mvx.Resolve<IDataStoreService>().GetButtonRegistrationDataDirectory(), workflow.Uuid, workflow).Value;
		}

		private static bool SaveWorkflowData(Workflow workflow, ISettingStoreService settingStoreService)
		{
			// The body is keyed by Uuid, and DeleteWorkflowData deletes the file at the workflow
			// data directory combined with the same Uuid.
			return settingStoreService.SaveWorkflow(workflow.Uuid, workflow);
		}

		private static bool SaveWorkflowSetting(WorkflowSetting workflowSetting, ISettingStoreToXMLService settingStoreToXMLService, IFileService fileService)
		{
			// A copy of the current setting file is made beside it with a leading underscore, for
			// example "Workflow.setting" becomes "_Workflow.setting". The copy overwrites any
			// earlier backup.
			string workflowSettingFilePath = settingStoreToXMLService.WorkflowSettingFilePath;

			// backup Workflow.setting file
			string backupFilePath = string.Empty;
			if (fileService.FileExists(workflowSettingFilePath)) {
				backupFilePath = Path.Combine(Path.GetDirectoryName(workflowSettingFilePath), "_" + Path.GetFileName(workflowSettingFilePath));
				fileService.Copy(workflowSettingFilePath, backupFilePath, true);
			}

			// save new Workflow.setting file
			if (settingStoreToXMLService.SaveWorkflowSetting(workflowSetting) != FileSystemError.None) {
				if (fileService.FileExists(workflowSettingFilePath)) {
					fileService.Delete(workflowSettingFilePath);
				}

				fileService.Move(backupFilePath, workflowSettingFilePath);
				return false;
			} else {
				if (fileService.FileExists(backupFilePath)) {
					fileService.Delete(backupFilePath);
				}
			}
			return true;
		}

		public static bool DeleteWorkflow(string deviceUniqueId, Workflow workflow, ISettingStoreToXMLService settingStoreToXMLService, IFileService fileService, IDataStoreService datastoreService)
		{
			// The index entry is removed first, and the body is deleted only if that step
			// succeeded. If the body deletion then fails, the index no longer lists the workflow.
			bool isSuccess = DeleteWorkflowSetting(deviceUniqueId, workflow.Uuid, settingStoreToXMLService);

			if (isSuccess) {
				isSuccess = DeleteWorkflowData(workflow, fileService, datastoreService);
			}
			return isSuccess;
		}

		private static bool DeleteWorkflowData(Workflow workflow, IFileService fileService, IDataStoreService datastoreService)
		{
			// This path must match the key SaveWorkflowData used, which is the workflow's Uuid
			// inside the workflow data directory.
			string workflowToDeletePath = Path.Combine(datastoreService.GetWorkflowDataDirectory().Path, workflow.Uuid);
			bool result = fileService.Delete(workflowToDeletePath);
			// Bookmark entries are dropped only once the body file is actually gone.
			if (result) {
				RemoveWorkflowOutputDirPathsFromBookmark(workflow);
			}

			return result;
		}

		public static bool DeleteWorkflowSetting(string deviceUniqueId, string workflowId, ISettingStoreToXMLService settingStoreToXMLService)
		{
			// Unlike SaveWorkflowSetting, this method writes the setting directly, without a
			// backup.
			WorkflowSetting workflowSetting = settingStoreToXMLService.LoadWorkflowSetting();

			// An unknown device returns false before anything is changed, including the push list.
			if (!workflowSetting.WorkflowFileNameListDictionary.ContainsKey(deviceUniqueId)) {
				return false;
			}

			workflowSetting.WorkflowFileNameListDictionary[deviceUniqueId].Remove(workflowId);
			// A device whose list becomes empty is dropped from the dictionary, so
			// GetAllWorkflowDeviceUniqueId no longer reports it.
			if (workflowSetting.WorkflowFileNameListDictionary[deviceUniqueId].Count == 0) {
				workflowSetting.WorkflowFileNameListDictionary.Remove(deviceUniqueId);
			}

			// The id is also removed from the push list, so a deleted push workflow leaves no
			// stale id behind.
			workflowSetting.PushWorkflowList.Remove(workflowId);

			if (settingStoreToXMLService.SaveWorkflowSetting(workflowSetting) != FileSystemError.None) {
				return false;
			}

			return true;
		}

		private static void RemoveWorkflowOutputDirPathsFromBookmark(Workflow workflow)
		{
			// Only OutputJobsList is walked here. Each job is parsed as save-to-local params, null
			// results are skipped, and the entry is removed by JobCommon Uuid when that Uuid is
			// present.
			if (!RDI.IsRegistered<IWorkflowBookmarkService>()) {
				return;
			}
			IWorkflowBookmarkService bookmarkService = RDI.Resolve<IWorkflowBookmarkService>();
			for (int i = 0; i < workflow.OutputJobsList.Count; i++) {
				SaveFileToLocalJobParam localJobParams = WorkflowJobHelper.CreateSaveFileToLocalJobParam(workflow.OutputJobsList[i]);
				if (localJobParams == null) {
					continue;
				}
				if (localJobParams.JobCommon?.Uuid != null) {
					bookmarkService.RemoveDirPath(localJobParams.JobCommon.Uuid);
				}
			}
		}

		public static List<Workflow> GetWorkflowList(DeviceInfoCapability deviceInfo, ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService)
		{
			// A null device returns an empty list instead of reaching GetDeviceUniqueId.
			if (deviceInfo == null) {
				return new List<Workflow>();
			}
			return GetWorkflowList(GetDeviceUniqueId(deviceInfo), settingStoreToXMLService, settingStoreService);
		}

		public static List<Workflow> GetWorkflowList(string deviceUniqueId, ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService)
		{
			WorkflowSetting workflowSetting = settingStoreToXMLService.LoadWorkflowSetting();

			List<Workflow> workflowList = new List<Workflow>();
			// Results follow the order of the device's id list. Ids whose body fails to load are
			// skipped silently, so three listed ids with one missing body yield two workflows.
			if (workflowSetting.WorkflowFileNameListDictionary.ContainsKey(deviceUniqueId)) {
				foreach (string workflowId in workflowSetting.WorkflowFileNameListDictionary[deviceUniqueId]) {
					Workflow workflow = LoadWorkflowData(workflowId, settingStoreService);
					if (workflow != null) {
						workflowList.Add(workflow);
					}
				}
			}
			return workflowList;
		}

		public static List<Workflow> GetAllWorkflowList(ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService)
		{
			// The setting is read once here for its keys, and GetWorkflowList then reloads it for
			// each device. The results are concatenated in key order.
			var getWorkflowContent = settingStoreToXMLService.LoadWorkflowSetting().WorkflowFileNameListDictionary.Keys;

			List<Workflow> resultList = new List<Workflow>();
			foreach (string deviceUniqueId in getWorkflowContent) {
				resultList.AddRange(GetWorkflowList(deviceUniqueId, settingStoreToXMLService, settingStoreService));
			}

			return resultList;
		}

		public static List<string> GetAllPushWorkflowIdList(ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService)
		{
			WorkflowSetting workflowSetting = settingStoreToXMLService.LoadWorkflowSetting();

			// The list instance comes from the freshly loaded setting, so changing it does not
			// persist unless it is passed to SavePushWorkflowList.
			return workflowSetting.PushWorkflowList;
		}

		public static List<string> GetAllWorkflowDeviceUniqueId(ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService)
		{
			WorkflowSetting workflowSetting = settingStoreToXMLService.LoadWorkflowSetting();
			return new List<string>(workflowSetting.WorkflowFileNameListDictionary.Keys);
		}

		private static Workflow LoadWorkflowData(string workflowFileName, ISettingStoreService settingStoreService)
		{
			// Both this loader and LoadImportWorkflowData return null when the store yields
			// nothing, and otherwise validate the workflow. This one passes false to LoadWorkflow
			// and reads by id; the import loader passes true and reads by file name.
			Workflow workflow = settingStoreService.LoadWorkflow(workflowFileName, false);
			if (workflow == null) {
				return null;
			}

			return CreateValidatedWorkflow(workflow);
		}

		private static Workflow LoadImportWorkflowData(IFile workflowFile, ISettingStoreService settingStoreService)
		{
			Workflow workflow = settingStoreService.LoadWorkflow(workflowFile.Name, true);
			if (workflow == null) {
				return null;
			}

			return CreateValidatedWorkflow(workflow);
		}

		public static Workflow CreateValidatedWorkflow(Workflow workflow, bool shouldStopCloudPreExecute = false)
		{
			// Cloud settings are fetched once and shared by every job in the workflow.
			List<CloudServiceInfo> cloudServiceInfos = ApplicationService.Instance.GetCloudSetting();

			// check the data filled in each job in workflow
			Workflow.Builder workflowBuilder = workflow.ToBuilder();

			// Among filter jobs, only save-to-local jobs are rewritten.
			for (int i = 0; i < workflowBuilder.FilterJobsList.Count; i++) {
				SerializedJob job = workflowBuilder.FilterJobsList[i];
				if (job.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal))) {
					workflowBuilder.SetFilterJobs(i, CreateActualSaveFileToLocalJob(job));
				}
			}

			// Output jobs are rewritten according to their job id for the four kinds handled here.
			// Any other job is kept as loaded, and each rewritten job keeps its index.
			for (int i = 0; i < workflowBuilder.OutputJobsList.Count; i++) {
				SerializedJob outputJob = workflowBuilder.OutputJobsList[i];
				// for save to local, check saveMode, outputDirectory
				if (outputJob.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal))) {
					workflowBuilder.SetOutputJobs(i, CreateActualSaveFileToLocalJob(outputJob));
				} else if (outputJob.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud))) {
					workflowBuilder.SetOutputJobs(i, CreateActualSaveFileToCloudJob(outputJob, cloudServiceInfos, shouldStopCloudPreExecute));
				} else if (outputJob.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SendToEmail))) {
					workflowBuilder.SetOutputJobs(i, CreateActualSaveFileToEmailJob(outputJob, cloudServiceInfos, shouldStopCloudPreExecute));
				} else if (outputJob.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToSharePointOnline))) {
					workflowBuilder.SetOutputJobs(i, CreateActualSaveFileToSharePointOnlineJob(outputJob, cloudServiceInfos, shouldStopCloudPreExecute));
				}
			}

			// BuildPartial returns the rebuilt workflow without requiring every required field to
			// be set.
			return workflowBuilder.BuildPartial();
		}

		private static SerializedJob CreateActualSaveFileToLocalJob(SerializedJob outputJob)
		{
			// Without a registered bookmark service, the stored directories are left as they were
			// saved.
			if (!RDI.IsRegistered<IWorkflowBookmarkService>()) {
				return outputJob;
			}

			SaveFileToLocalJobParam localJobParams = WorkflowJobHelper.CreateSaveFileToLocalJobParam(outputJob);
			// A missing bookmark becomes an empty string, which then replaces the output directory
			// of every file-type param.
			string dirPath = RDI.Resolve<IWorkflowBookmarkService>().LoadDirPath(localJobParams.JobCommon.Uuid) ?? "";
			FileActionSetting fileActionSetting = CreateActualFileActionSettingFromBookmark(localJobParams.FileActionSetting, dirPath);

			SaveFileToLocalJobParam outputJobParam = localJobParams.ToBuilder().SetFileActionSetting(fileActionSetting).Build();
			// Only the job data bytes are replaced; the job id and the other job fields come from
			// the original job.
			return outputJob.ToBuilder().SetJobData(outputJobParam.ToByteString()).Build();
		}

		private static SerializedJob CreateActualSaveFileToCloudJob(SerializedJob outputJob, List<CloudServiceInfo> cloudServiceInfos, bool shoudStopPreExecute = false)
		{
			SaveFileToCloudJobParam saveFileToCloudJobParam = WorkflowJobHelper.CreateSaveFileToCloudJobParam(outputJob);

			// get CloudServiceInfo
			CloudServiceInfo actualCloudServiceInfo = cloudServiceInfos.FirstOrDefault(info => info.Type == saveFileToCloudJobParam.ServiceType);
			if (actualCloudServiceInfo == null) {
				return outputJob;
			}

			// The current refresh and access tokens overwrite whatever the job stored, together
			// with the pre-execute stop flag.
			SaveFileToCloudJobParam outputJobParam = saveFileToCloudJobParam.ToBuilder().SetRefreshToken(actualCloudServiceInfo.RefreshToken)
				.SetAccessToken(actualCloudServiceInfo.AccessToken).SetShouldStopPreexecute(shoudStopPreExecute).Build();
			return outputJob.ToBuilder().SetJobData(outputJobParam.ToByteString()).Build();
		}

		private static SerializedJob CreateActualSaveFileToEmailJob(SerializedJob outputJob, List<CloudServiceInfo> cloudServiceInfos, bool shoudStopPreExecute = false)
		{
			SaveFileToEmailJobParam param = WorkflowJobHelper.CreateSaveFileToEmailJobParam(outputJob);
			// The job is re-serialized only when an EmailMyself entry exists in the cloud
			// settings; otherwise the original job comes back.
			CloudServiceInfo actualCloudServiceInfo = cloudServiceInfos.FirstOrDefault(info => info.Type == CloudServiceType.EmailMyself);
			if (actualCloudServiceInfo == null) {
				return outputJob;
			}

			return outputJob.ToBuilder().SetJobData(param.ToByteString()).Build();
		}

		private static SerializedJob CreateActualSaveFileToSharePointOnlineJob(SerializedJob outputJob, List<CloudServiceInfo> cloudServiceInfos, bool shoudStopPreExecute = false)
		{
			SaveFileToSharePointOnlineJobParam saveToSharePointOnlineJobParam = WorkflowJobHelper.CreateSaveToSharePointOnlineJobParam(outputJob);
			// get CloudServiceInfo
			CloudServiceInfo actualCloudServiceInfo = cloudServiceInfos.FirstOrDefault(info => info.Type == CloudServiceType.CloudServiceSharePoint2016OnPremise);
			if (actualCloudServiceInfo == null) {
				return outputJob;
			}

			SaveFileToSharePointOnlineJobParam outputJobParam = saveToSharePointOnlineJobParam.ToBuilder().SetRefreshToken(actualCloudServiceInfo.RefreshToken).SetAccessToken(actualCloudServiceInfo.AccessToken).Build();
			return outputJob.ToBuilder().SetJobData(outputJobParam.ToByteString()).Build();
		}

		public static FileActionSetting CreateActualFileActionSettingFromBookmark(FileActionSetting baseFileActionSetting, string dirPath)
		{
			// The builder starts from a copy, so the base setting passed in is left unchanged.
			FileActionSetting.Builder currentFileActionSetting = baseFileActionSetting.ToBuilder();

			for (int i = 0; i < baseFileActionSetting.ParamsByFileTypeCount; i++) {
				FileActionParam param = baseFileActionSetting.ParamsByFileTypeList[i];

				// The same dirPath is applied to every per-file-type param at its own index. With
				// three params, all three end up with dirPath as their output directory.
				FileSaveSetting fileParam = param.FileSaveSetting.ToBuilder().SetOutputDirectory(dirPath).Build();
				FileActionParam paramResult = param.ToBuilder().SetFileSaveSetting(fileParam).Build();

				currentFileActionSetting.SetParamsByFileType(i, paramResult);
			}

			return currentFileActionSetting.Build();
		}

		public static Workflow CreatePartialWorkflow(WorkflowType type, SerializedJob input, SerializedJob filterJob, SerializedJob output, string uuid = null, string createDate = null, string uuidWhenExport = null, string appVersionWhenExport = null)
		{
			// The result has one input job, one output job and at most one filter job.
			Workflow.Builder builder = Workflow.CreateBuilder();
			builder.AddInputJobs(input).AddOutputJobs(output).SetWorkflowType(type);
			if (filterJob != null) {
				builder.AddFilterJobs(filterJob);
			}

			// A null or empty uuid gets a fresh GUID. The export uuid, app version and created
			// date are set only when they are non-empty.
			string workflowUuid = string.IsNullOrEmpty(uuid) ? GenerateWorkflowId() : uuid;
			builder.SetUuid(workflowUuid);
			if (!string.IsNullOrEmpty(uuidWhenExport)) {
				builder.SetUuidWhenExport(uuidWhenExport);
			}

			if (!string.IsNullOrEmpty(appVersionWhenExport)) {
				builder.SetApplicationVersionWhenExport(appVersionWhenExport);
			}

			if (!string.IsNullOrEmpty(createDate)) {
				builder.SetCreatedDate(createDate);
			}
			return builder.BuildPartial();
		}

		public static Workflow UpdateFilterAndOutputInWorkflow(SerializedJob filterJob, SerializedJob output, Workflow workflow)
		{
			// The builder starts as a copy of the workflow, so input jobs and all other fields are
			// kept.
			Workflow.Builder builder = Workflow.CreateBuilder(workflow);
			// Existing output and filter jobs are cleared, leaving exactly one output job and an
			// optional single filter job.
			builder.ClearOutputJobs().ClearFilterJobs().AddOutputJobs(output);
			if (filterJob != null) {
				builder.AddFilterJobs(filterJob);
			}
			return builder.BuildPartial();
		}

		public static Workflow CreatePartialWorkflow(Workflow workflow, bool requireConfirmation, string workflowName,
													 bool isPushWorkflow = false, bool isExportWorkflow = false)
		{
			Workflow.Builder builder = Workflow.CreateBuilder();
			// All fields are merged from the source. The description is replaced by a new one that
			// carries only the name, and the confirmation, push and export flags are overwritten.
			builder.MergeFrom(workflow).SetRequireConfirmation(requireConfirmation)
				.SetDescription(WorkflowDescription.CreateBuilder().SetName(workflowName))
				.SetIsPushWorkflowForImport(isPushWorkflow)
				.SetIsExportWorkflow(isExportWorkflow);

			return builder.BuildPartial();
		}

		public static Workflow CreateWorkflow(Workflow workflow)
		{
			// The value comes from DateTime.Now, the local time, and 'T' and 'Z' are literal
			// characters in the format string.
			string dateTime = System.DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture); // user's current date time

			Workflow.Builder builder = Workflow.CreateBuilder();
			builder.MergeFrom(workflow).SetUpdatedDate(dateTime);
			// The updated date is always overwritten, while an existing created date is kept.
			if (!workflow.HasCreatedDate) {
				builder.SetCreatedDate(dateTime);
			}

			// An existing Uuid is kept, so re-saving the result updates the same stored workflow.
			string workflowId = workflow.HasUuid ? workflow.Uuid : GenerateWorkflowId();
			builder.SetUuid(workflowId);

			// Unlike the BuildPartial calls elsewhere, this returns null when any required field
			// is missing.
			return builder.IsInitialized ? builder.Build() : null;
		}
	}
}
