/*
 * Runs one push-scan job for a single device and scan key. It builds a workflow that scans, saves,
 * and then sends by mail or opens in an app, enqueues it, and turns workflow callbacks into user
 * notifications. StartWorkflow stays pending on a ManualResetEvent until the state callback sees
 * Completed, Canceled or Failure. The progress callback first stores the error code, the image
 * paths and an HTML flag, and the state callback reads them afterwards. A static dictionary
 * guarded by lockObj maps job IDs to queue register IDs, so the static Cancel can stop a workflow
 * started by any instance.
 */
using Elravo.Functions.WF;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;
using System;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services.PushScan
{
	public class PushScanService
	{
		#region Member
		/// <summary>
		/// Matched against DeviceInfoCapability.UniqueId when the device context is looked up.
		/// </summary>
		string		uniqueID;
		/// <summary>
		/// Its integer value indexes ScanKeySettingsList, and it also chooses the workflow shape in
		/// CreateWorkflow.
		/// </summary>
		PushScanSettingInfo.Types.ScanKeyType	scanKeyType;
		DeviceContext deviceContext;
		/// <summary>
		/// Set from QueueManager.Enqueue and cleared again in StartWorkflow's finally block or by
		/// Cancel, so it is non-null only while this instance's workflow is registered.
		/// </summary>
		string registerID;
		FileActionSetting fileActionSetting;
		#endregion

		#region Property
		/// <summary>
		/// Picks the per-file-type entry for fileActionSetting.CurrentFileType; First throws
		/// InvalidOperationException when no entry matches.
		/// </summary>
		private FileActionParam CurrentFileActionParam {
			get {
				return fileActionSetting.ParamsByFileTypeList.Where (e => e.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType)
				                        .First ();
			}
		}

		/// <summary>
		/// Lazily resolved; when no device matches, the field stays null and the lookup runs again
		/// on the next access.
		/// </summary>
		private DeviceContext DeviceContext {
			get {
				if (deviceContext == null) {
					lock (deviceContextLockObj) {
						deviceContext = this.GetDeviceContext ();
					}
				}
				return deviceContext;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The constructor reads DeviceContext at once, so uniqueID must name a device in the
		/// device history, or reading its settings throws NullReferenceException.
		/// </summary>
		public PushScanService (string uniqueID, PushScanSettingInfo.Types.ScanKeyType scanKeyType)
		{
			this.uniqueID = uniqueID;
			this.scanKeyType = scanKeyType;

			// The enum's integer value is the list index: a key type with value 1 reads the second
			// entry.
			var keySetting = DeviceContext.PushScanSettingInfo.ScanKeySettingsList [(int)this.scanKeyType];
			this.fileActionSetting = keySetting.FileActionSetting;
		}
		#endregion

		#region Private Method - Create Dispatch Object.
		public async Task StartWorkflow (string jobID = null)
		{
			if (this.DeviceContext == null) {
				// Nothing to do.
				return;
			}

			// Overrides the GUID default; this must happen before CreateWorkflow, because
			// CreateJobCommon stamps jobID into the scan and save jobs, and the dictionary is
			// keyed by it.
			if (jobID != null) {
				this.jobID = jobID;
			}

			// For key types with a bookmark entry, a null URL means the stored folder cannot be
			// reached, so the user gets an error and nothing is enqueued.
			if (PushScanBookmarkService.ScanKeyTypeDic.ContainsKey (scanKeyType) &&
			    PushScanBookmarkService.LoadUrlWithValidation (scanKeyType, DeviceContext.DeviceInfoCapability) == null) {
				var notification = CreateNotification (Resources.APP_DIRECTORY_NOT_FOUND_ERROR_TITLE,
				                                       Resources.APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE,
				                                       PushScanUserNotificationInfo.PushScanUserNotificationState.Error,
				                                       scanKeyType);
				this.NotifyEvent (notification);
				return;
			}

			// Both callbacks capture this flag, along with errorCode and imagePathList: the
			// progress callback writes them and the state callback reads them.
			bool htmlRequested = false;

			// Create workflow.
			var workflow = CreateWorkflow ();

			// Keeps this method pending until the state callback reaches a terminal state.
			ManualResetEvent mre = null;
			try {
				mre = new ManualResetEvent (false);

				ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.SUCCESS;
				List<string> imagePathList = null;

				// Enque.
				var qm = QueueManager.GetInstance ();
				// Enqueue returns the ID used later by QueueManager.Remove to cancel the workflow.
				registerID = qm.Enqueue (workflow,
					(WorkflowStateResult state) => {
				                             PushScanUserNotificationInfo notification = null;
				                             switch (state.State) {
						// Success only announces the start; the event is not set here, so waiting
						// continues.
						case WorkflowState.Success:
							// - Show start push scan.
							notification = CreateNotification (Resources.SCN_PUSH_SCAN_NOTIFY_START_TITLE,
							                                      Resources.SCN_PUSH_SCAN_NOTIFY_START_MESSAGE,
							                                      PushScanUserNotificationInfo.PushScanUserNotificationState.Start,
							                                      scanKeyType);
							break;

						case WorkflowState.Canceled:
						case WorkflowState.Failure:
							// A null result means no error message applies, and the user sees the
							// normal completion notification instead.
							var errorInfo = this.HandleError (errorCode, imagePathList);
							if (errorInfo != null) {
								notification = CreateNotification (errorInfo.Title,
								                                      errorInfo.Message,
								                                      PushScanUserNotificationInfo.PushScanUserNotificationState.Error,
								                                      scanKeyType);
							} else {
								notification = this.CreateCompleteNotification (htmlRequested);
							}
					                             mre.Set ();
							break;

						case WorkflowState.Completed:
							// - Show complete push scan.
							notification = this.CreateCompleteNotification (htmlRequested);
					                             mre.Set ();
							break;
					}

					// notify event.
					if (notification != null) {
						this.NotifyEvent (notification);
					}
				},
				(WorkflowProgress progress) => {
					switch (progress.JobState) {
						case JobState.Running:
							// Only Notify events from the output job during the Routing stage that
							// carry the unsupported-HTML key set the flag, which switches the
							// completion text to the HTML-to-RTF message.
							if (progress.JobKind == Job.JobKind.Output &&
							    progress.Stage == WorkflowStage.Routing) {
								var eventdata = progress.JobEvent;

								if (eventdata.Event == JobEventType.Notify &&
								    eventdata.Metadata != null &&
								    eventdata.Metadata.ContainsKey (PushScanSaveFileExecutor.JobEventKey_UnsupportedHTMLPassed)) {
									htmlRequested = true;
								}
							}
							break;

						// Stored here so the later Canceled or Failure state callback can choose
						// the error message.
						case JobState.Canceled:
						case JobState.Failure:
							// error info stock.
							errorCode = progress.JobResult.ElravoErrorInfo.ElravoCoreErrorCode;
							imagePathList = progress.JobResult.ImagePathArray;
							break;
					}
				});

				// Taken under lockObj because the static Cancel reads the dictionary from other
				// callers; Add throws if this job ID is already registered, which ends the method
				// through the catch.
				lock (lockObj) {
					registerIdDictionary.Add (this.jobID, this.registerID);
				}

				// The blocking WaitOne runs on a thread-pool thread, so the caller's thread is not
				// held.
				await Task.Run (() => mre.WaitOne ());
			} catch (Exception ex) {
				// Nothing to do.
				return;
			} finally {
				if (mre != null) {
					mre.Dispose ();
				}

				// Removing the entry and clearing registerID makes both Cancel overloads return
				// false for this job from now on.
				lock (lockObj) {
					if (registerIdDictionary.ContainsKey (this.jobID)) {
						registerIdDictionary.Remove (this.jobID);
					}
					registerID = null;
				}
			}
		}

		/// <summary>
		/// Both variants use the Complate state; only the title and message differ, chosen by
		/// whether unsupported HTML was seen.
		/// </summary>
		private PushScanUserNotificationInfo CreateCompleteNotification (bool htmlRequested)
		{
			PushScanUserNotificationInfo notification = null;
			if (htmlRequested) {
				notification = this.CreateNotification (Resources.SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_TITLE,
				                                       Resources.SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_MESSAGE,
				                                       PushScanUserNotificationInfo.PushScanUserNotificationState.Complate,
				                                       scanKeyType);
			} else {
				notification = this.CreateNotification (Resources.SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE,
				                                       Resources.SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE,
				                                       PushScanUserNotificationInfo.PushScanUserNotificationState.Complate,
				                                       scanKeyType);
			}

			return notification;
		}

		/// <summary>
		/// Returns the first history entry whose UniqueId equals uniqueID, or null.
		/// </summary>
		private DeviceContext GetDeviceContext ()
		{
			return ApplicationService.Instance.DeviceManager.DeviceHistoryList
				.Where (context => context.DeviceInfoCapability.UniqueId == uniqueID).FirstOrDefault ();
		}

		private void NotifyEvent (PushScanUserNotificationInfo notificationInfo)
		{
			UserNortificationService.GetInstance ().Notify (notificationInfo);
		}

		/// <summary>
		/// Returns true whenever a register ID was held, whatever QueueManager.Remove reports.
		/// </summary>
		public bool Cancel ()
		{
			if (registerID == null) {
				return false;
			}

			var dispatcher = QueueManager.GetInstance ();
			var result = dispatcher.Remove (registerID);
			registerID = null;

			return true;
		}

		/// <summary>
		/// Returns QueueManager.Remove's result for a registered job ID, and false for an unknown
		/// ID or any exception.
		/// </summary>
		public static bool Cancel (string commandId)
		{
			try {
				lock (lockObj) {
					if (registerIdDictionary.ContainsKey (commandId)) {
						var registerID = registerIdDictionary [commandId];
				
						var dispatcher = QueueManager.GetInstance ();
						return dispatcher.Remove (registerID);
					} else {
						return false;
					}
				}
			} catch {
				return false;
			}
		}
		/// <summary>
		/// Counts every queued item, not just this service's jobs.
		/// </summary>
		public static bool IsScanning ()
		{
			var statusList = Elravo.Functions.WF.QueueManager.GetInstance ().GetQueuedItemStatusList ();
			return (statusList.Count () == 0) ? false : true;
		}

		public static void ShowDenyClosingError ()
		{
			var errorDialogManager = new ErrorDialogManager ();
			var messageSvc = new ErrorMessageService ();
			errorDialogManager.ShowError (messageSvc.GetPushScanSettingDenyClosingErrorInfo (), null);
		}

		/// <summary>
		/// With no subtitle, the vendor name plus a space is removed from the model name: vendor
		/// "Acme" and model "Acme X100" give "X100". The output directory comes from the current
		/// file type's save setting.
		/// </summary>
		private PushScanUserNotificationInfo CreateNotification (string title, string informativeText,
		                                                       PushScanUserNotificationInfo.PushScanUserNotificationState state, PushScanSettingInfo.Types.ScanKeyType type,
		                                                       string subTitle = null)
		{
			if (subTitle == null) {
				var vendor = DeviceContext.DeviceInfoCapability.VendorName;
				subTitle = DeviceContext.DeviceInfoCapability.ModelName.Replace ($"{vendor} ", string.Empty);
			}

			return new PushScanUserNotificationInfo (jobID, title, subTitle, informativeText, state, CurrentFileActionParam.FileSaveSetting.OutputDirectory, type);
		}

		/// <summary>
		/// The scan job is always the input. SaveToFolder makes the save job the output; SendByMail
		/// and every other key make it a filter ahead of an email or open-by-app output job.
		/// </summary>
		private Workflow CreateWorkflow ()
		{
			var scanJob = this.CreateScanJob ();
			// The executor's full type name is passed as the SerializedJob ID, which names the
			// executor for that job.
			var scanJobBuilder = CreateSerializedJob (typeof(ScanJobExecutor).FullName, scanJob.ToByteString ());

			var savefile = this.CreateSaveFileToLocalJobParam (this.fileActionSetting);
			var saveFileBuilder = CreateSerializedJob (typeof(PushScanSaveFileExecutor).FullName, savefile.ToByteString ());

			var workflowBuilder = Workflow.CreateBuilder ();
			switch (this.scanKeyType) {
				case PushScanSettingInfo.Types.ScanKeyType.SaveToFolder:
					workflowBuilder.AddInputJobs (scanJobBuilder);
					workflowBuilder.AddOutputJobs (saveFileBuilder);
					break;
				case PushScanSettingInfo.Types.ScanKeyType.SendByMail:
					workflowBuilder.AddInputJobs (scanJobBuilder);
					workflowBuilder.AddFilterJobs (saveFileBuilder);

					// The email options come from the entry for the current file type.
					var emailSetting = CreateEmailSetting (this.CurrentFileActionParam.EmailOption);
					var emailSettingBuilder = CreateSerializedJob (typeof(SendEmailExecutor).FullName, emailSetting.ToByteString ());
					workflowBuilder.AddOutputJobs (emailSettingBuilder);
					break;
				default:// - OpenByApp.
					workflowBuilder.AddInputJobs (scanJobBuilder);
					workflowBuilder.AddFilterJobs (saveFileBuilder);

					var externalAppSetting = CreateFileActionSetting (fileActionSetting);
					var externalAppSettingBuilder = CreateSerializedJob (typeof(OpenByApplicationExecutor).FullName, externalAppSetting.ToByteString ());
					workflowBuilder.AddOutputJobs (externalAppSettingBuilder);
					break;
			}

			workflowBuilder.SetRequireConfirmation (false);
			workflowBuilder.SetWorkflowType (Workflow.Types.WorkflowType.PushScan);

			return WorkflowManager.CreateWorkflow (workflowBuilder.BuildPartial ());
		}

		private static ExternalAppSetting CreateExternalAppSetting (ExternalAppSetting externalAppSetting)
		{
			return ExternalAppSetting.CreateBuilder (externalAppSetting).Build ();
		}

		private static EmailSetting CreateEmailSetting (EmailSetting emailSetting)
		{
			return EmailSetting.CreateBuilder (emailSetting).Build ();
    	}

		/// <summary>
		/// Reads the key setting from DeviceContext again instead of reusing the constructor's
		/// lookup.
		/// </summary>
		private ScanJobParam CreateScanJob ()
		{
			var keySetting = DeviceContext.PushScanSettingInfo.ScanKeySettingsList [(int)this.scanKeyType];

			var job = ScanJobParam.CreateBuilder ();
			job.SetDeviceInfo (DeviceContext.DeviceInfoCapability);
			job.SetScanParam (CreatePushScanParam (keySetting));
			job.SetJobCommon (CreateJobCommon ());

			return job.Build ();
		}

		/// <summary>
		/// Only the push-scan flag is set on a builder made from the key's stored ScanParam.
		/// </summary>
		private ScanParam CreatePushScanParam (PushScanSettingInfo.Types.ScanKeySetting setting)
		{
			var pbScanParam = ScanParam.CreateBuilder (setting.ScanParam);

			// Changes param of push scan only.
			pbScanParam.SetIsPushScan (true);

			return pbScanParam.Build ();
		}

		private static FileActionSetting CreateFileActionSetting (FileActionSetting setting)
		{
			return FileActionSetting.CreateBuilder (setting).Build ();
		}

		/// <summary>
		/// Called once for the scan job and once for the save job, so both carry the same jobID;
		/// both validation modes are set to No.
		/// </summary>
		private JobCommon CreateJobCommon ()
		{
			var jobCommon = JobCommon.CreateBuilder ();
			jobCommon.SetJobId (jobID);
			jobCommon.SetExeValidationMode (JobCommon.Types.Interactivity.No);
			jobCommon.SetPreExeValidationMode (JobCommon.Types.Interactivity.No);
			return jobCommon.Build ();
		}

		private static SerializedJob CreateSerializedJob (string jobId, Google.ProtocolBuffers.ByteString bstr)
		{
			var job = SerializedJob.CreateBuilder ();
			job.SetJobId (jobId);
			job.SetJobData (bstr);
			return job.Build ();
		}

		/// <summary>
		/// CreateWorkflow passes no second argument, so directory auto-creation is always on there.
		/// </summary>
		private SaveFileToLocalJobParam CreateSaveFileToLocalJobParam (FileActionSetting fileActionSetting, bool autoCreateDirectory = true)
		{
			var savefileJob = SaveFileToLocalJobParam.CreateBuilder ();
			savefileJob.SetJobCommon (CreateJobCommon ());
			savefileJob.SetFileActionSetting (fileActionSetting);
			savefileJob.SetAutoCreateDirectory (autoCreateDirectory);
			return savefileJob.Build ();
		}

		/// <summary>
		/// Starts from the generic scan error and refines it by function code. ADF_NO_PAPERS and
		/// DOCUMENT_SAVE_INTERRUPTED keep the generic text, and external-app codes map onto
		/// file-system error messages. Function codes not listed keep the generic text.
		/// </summary>
		private ErrorInfo HandleError (ElravoCoreErrorCode errorCode, List<string> imagePathList)
		{
			var messageSvc = new ErrorMessageService ();
			var result = new ErrorInfo (Resources.SCN_SCAN_GENERIC_ERROR_MESSAGE, Resources.SCN_SCAN_GENERIC_ERROR_TITLE);

			switch (errorCode.GetFunctionCode ()) {
				case FunctionCode.FC_ADF_SCAN:
					if (errorCode != ElravoCoreErrorCode.ADF_NO_PAPERS) {
						result = messageSvc.GetScanErrorInfo (errorCode, DeviceContext.DeviceInfoCapability);
					}
					break;
				case FunctionCode.FC_SAVE_IMAGE_TO_LOCAL:
					if (errorCode != ElravoCoreErrorCode.DOCUMENT_SAVE_INTERRUPTED) {
						result = messageSvc.GetSaveFileToLocalErrorInfo (errorCode);
					}
					break;
				case FunctionCode.FC_EXTERNAL_APPLICATION:
					switch (errorCode) {
						case ElravoCoreErrorCode.SEND_EMAIL_MAX_ATTACHMENT_SIZE_UNACCEPTABLE:
						case ElravoCoreErrorCode.OPEN_BY_APP_DIALOG_OPEN_TIMEOUT:
							result = messageSvc.GetSaveFileToLocalErrorInfo (FileSystemError.DeviceNotConfiguredError);
							break;

						case ElravoCoreErrorCode.SEND_EMAIL_FAILED_CREATE_AES_KEY_FILE:
							result = messageSvc.GetSaveFileToLocalErrorInfo (FileSystemError.WriteError);
							break;

						case ElravoCoreErrorCode.OPEN_BY_APP_DIALOG_READ_PREF_FAILED:
							result = messageSvc.GetSaveFileToLocalErrorInfo (FileSystemError.ReadPermissionError);
							break;

						// With image paths present, null is returned, so the caller shows a
						// completion notification; with none, the no-space message is used.
						case ElravoCoreErrorCode.SCANSYS_SUCCESS_BUT_NOT_FOUND_IMAGEFILE:
							if (imagePathList != null && imagePathList.Count > 0) {
								// other error occurred. no message.
								result = null;
							} else {
								result = messageSvc.GetSaveFileToLocalErrorInfo (FileSystemError.NoSpaceLeftError);
							}
							break;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Acts only on SaveToFolder notifications that carry both keys; the key type is compared
		/// by its enum name string. If the folder cannot be opened, an error dialog is shown.
		/// </summary>
		public static void ShowFinderIfNeeded (Foundation.NSUserNotification notification)
		{
			if (notification.UserInfo != null) {
				Foundation.NSObject scanKeyObject;
				Foundation.NSObject savePathObject;
				if ((notification.UserInfo.TryGetValue (UserNortificationService.ScanKeyTypeKey, out scanKeyObject)) &&
				    (notification.UserInfo.TryGetValue (UserNortificationService.SavePathKey, out savePathObject))) {
					if (scanKeyObject.ToString ().Equals (PushScanSettingInfo.Types.ScanKeyType.SaveToFolder.ToString ())) {
						if (!OpenDirectoryService.OpenFromPathString (savePathObject.ToString ())) {
							var displayStringSvc = new DisplayStringService ();
							var errorDialogManager = new ErrorDialogManager ();
							var errorInfo = new ErrorInfo (displayStringSvc.GetString ("APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE"),
							displayStringSvc.GetString ("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE"));
							errorDialogManager.ShowError (errorInfo, null);
						}
					}
				}
			}
		}
		#endregion

		#region Member
		/// <summary>
		/// Static, so it is shared across instances; maps jobID to register ID and is guarded by
		/// lockObj.
		/// </summary>
		static Dictionary<string, string> registerIdDictionary = new Dictionary<string, string> ();

		static object lockObj = new object ();
		/// <summary>
		/// Static, so all instances serialize their device lookups on one lock.
		/// </summary>
		static object deviceContextLockObj = new object ();

		/// <summary>
		/// The "N" format gives 32 hex digits without hyphens.
		/// </summary>
		string jobID = Guid.NewGuid().ToString("N");

		#endregion

	}
}
