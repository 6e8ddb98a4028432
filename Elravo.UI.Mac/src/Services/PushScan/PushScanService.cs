/*
 * Runs one push scan started from a scanner button on a Mac. The device context is looked up by
 * unique ID, and the constructor picks the scan key's file action setting. CreateWorkflow then
 * chains a scan job with a local save job and, depending on the key, an e-mail or
 * open-in-application job. While the workflow runs, WorkflowProgressCallback records error codes
 * and an HTML warning in instance state, and WorkflowStateCallback turns the final state into a
 * user notice through HandleError and CreateCompleteNotification. Separate members write default
 * button-registration workflows with per-button UUIDs and open the save folder in Finder when a
 * file-scan notification is clicked.
 */
using System;
using System.Linq;
using System.Text;
using Foundation;
using AppKit;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;

namespace Elravo.UI.Mac.Services.PushScan
{
    /// <summary>
    /// Push-scan service bound to one device and one scan key; the base class receives the device
    /// capability and the MFP scan type, which CreatePushScanParam later writes into every scan
    /// parameter through this.type.
    /// </summary>
    public class PushScanService : PushServiceBase
    {
        /// <summary>
        /// Unique ID of the device, used by the DeviceContext property to look the context up
        /// lazily.
        /// </summary>
        private string uniqueID;
        private ScanKeyType scanKeyType;
        /// <summary>
        /// Cache filled on the first read of the DeviceContext property; it stays null until then.
        /// </summary>
        private DeviceContext deviceContext;
        /// <summary>
        /// Set by WorkflowProgressCallback when the save job reports the unsupported-HTML warning;
        /// once true it stays true for this instance and switches the completion notice to the
        /// HTML-to-RTF text.
        /// </summary>
        private bool htmlRequested;
        /// <summary>
        /// Starts as the scan key's stored setting. ExistSaveFolder replaces it with one rebuilt
        /// from the bookmarked folder, and the default branch of CreateWorkflow replaces it with a
        /// builder copy, so later readers such as CurrentFileActionParam see the latest one.
        /// </summary>
        private FileActionSetting fileActionSetting;

        /// <summary>
        /// ファイルアクションパラメータを取得する。
        /// </summary>
        private FileActionParam CurrentFileActionParam
        {
            get
            {
                // Picks the per-file-type entry whose save setting has the setting's current file
                // type; First throws InvalidOperationException when no entry matches, so
                // CreateNotification throws in that case too.
                return this.fileActionSetting.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == this.fileActionSetting.CurrentFileType).First();
            }
        }

        /// <summary>
        /// uniqueIDに該当する機器のコンテキストを取得する。
        /// </summary>
        /// <returns></returns>
        private DeviceContext DeviceContext
        {
            get
            {
                if (this.deviceContext == null)
                {
                    // Looked up by unique ID; a null result is not cached, so the lookup is
                    // repeated on the next read.
                    this.deviceContext = PushScanService.GetDeviceContext(this.uniqueID);
                }
                return this.deviceContext;
            }
        }

        /// <summary>
        /// プッシュスキャン用インスタンスクラスのコンストラクタ。
        /// プッシュスキャンジョブを生成する。
        /// </summary>
        /// <param name="deviceUniqueID">機器ユニークID</param>
        /// <param name="scanKeyType">スキャンキー種別</param>
        public PushScanService(String deviceUniqueID, ScanKeyType scanKeyType): base(PushScanService.GetDeviceContext(deviceUniqueID).DeviceInfoCapability, ScanType.MFP)
        {
            this.uniqueID = deviceUniqueID;
            this.scanKeyType = scanKeyType;
            // ScanKeyType values are used as indexes into the device's scan-key list, so a list of
            // 3 entries accepts only values 0 to 2 and anything larger is rejected here.
            if ((int)scanKeyType >= DeviceContext.PushScanSettingInfo.ScanKeySettingsList.Count)
            {
                // Uses the unexpected-error notice rather than CreateNotification because
                // fileActionSetting is still unset here and CreateNotification would read it
                // through CurrentFileActionParam; this notice carries no output directory.
                NotifyEvent(this.CreateUnexpectedErrorNotification());
                throw new ArgumentException($"DeviceContext.PushScanSettingInfo.ScanKeySettingsList: {DeviceContext.PushScanSettingInfo.ScanKeySettingsList}", nameof(scanKeyType));
            }
            // Taken once here; CreateScanJob rereads the same list entry later, but only for its
            // scan parameters.
            this.fileActionSetting = DeviceContext.PushScanSettingInfo.ScanKeySettingsList[(int)scanKeyType].FileActionSetting;
        }

        /// <summary>
        /// 保存先ディレクトリが存在するかチェックする。
        /// </summary>
        /// <returns>保存先ディレクトリが存在すれば true を、それ以外は false を返す。</returns>
        protected override bool ExistSaveFolder()
        {
            // Only scan keys present in the bookmark dictionary have a bookmarked folder to check;
            // every other key passes without a check.
            if (!PushScanBookmarkService.ScanKeyTypeDic.ContainsKey(scanKeyType))
            {
                //保存先：ディレクトリ指定・PC共有フォルダ指定などの場合は何もしない。
                return true;
            }
            // A null URL means the bookmark for this scan key could not be loaded or validated.
            NSUrl url = PushScanBookmarkService.LoadUrlWithValidation(scanKeyType, DeviceContext.DeviceInfoCapability);
            if (url == null)
            {
                PushServiceUserNotificationInfo info = CreateNotification(Strings.APP_DIRECTORY_NOT_FOUND_ERROR_TITLE, Strings.APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE, PushServiceUserNotificationInfo.PushServiceNotificationState.Error);
                NotifyEvent(info);
                return false;
            }
            // From here on, save paths come from the resolved bookmark path rather than from the
            // stored setting.
            this.fileActionSetting = WorkflowManager.CreateActualFileActionSettingFromBookmark(this.fileActionSetting, url.Path);
            return true;
        }

        /// <summary>
        /// プッシュスキャン用インスタンスのためのコンテキストを取得する。
        /// </summary>
        /// <param name="uniqueID"></param>
        /// <returns></returns>
        public static DeviceContext GetDeviceContext(String uniqueID)
        {
            object lockObj = new object();
            DeviceContext ret = null;
            lock (lockObj)
            {
                // Returns the first context in the device history whose unique ID matches, or null
                // when none does.
                ret = ApplicationService.Instance.DeviceManager.DeviceHistoryList
                    .Where(context => context.DeviceInfoCapability.UniqueId == uniqueID).FirstOrDefault();
            }
            return ret;
        }

        /// <summary>
        /// Pushイベントユーザー通知情報
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="informativeText">本文</param>
        /// <param name="subTitle">サブタイトル</param>
        /// <param name="state">通知状態</param>
        /// <returns>Pushイベントユーザー通知情報</returns>
        protected override PushServiceUserNotificationInfo CreateNotification(String title, String informativeText, PushServiceUserNotificationInfo.PushServiceNotificationState state, String subTitle = null)
        {
            // Each notice built here carries the current file type's output directory and the scan
            // key alongside its texts, with the subtitle passed through CreateSubTitle.
            return new PushScanUserNotificationInfo(title, this.CreateSubTitle(subTitle), informativeText, state, this.CurrentFileActionParam.FileSaveSetting.OutputDirectory, this.scanKeyType);
        }

        /// <summary>
        /// 予期せぬエラーの通知情報を作成する。
        /// </summary>
        /// <returns>プッシュイベントのユーザー通知情報</returns>
        private PushServiceUserNotificationInfo CreateUnexpectedErrorNotification()
        {
            return new PushScanUserNotificationInfo(Strings.SCN_SCAN_GENERIC_ERROR_TITLE,
                                                this.CreateSubTitle(null), Strings.SCN_SCAN_GENERIC_ERROR_MESSAGE,
                                                PushServiceUserNotificationInfo.PushServiceNotificationState.Error, null, this.scanKeyType);
        }

        /// <summary>
        /// PushScan用ワークフローの作成
        /// </summary>
        /// <returns>Workflowクラス</returns>
        protected override Elravo.Common.Descriptor.Workflow.Workflow CreateWorkflow()
        {
            //１．processを作成
            ScanJobParam scanJobParam = CreateScanJob();

            // Each serialized job's ID is the full type name of the executor that runs it, and its
            // payload is the protocol buffer bytes of its parameters.
            SerializedJob input = CreateSerializedJob(typeof(ScanJobExecutor).FullName, scanJobParam.ToByteString());
            // The save job takes fileActionSetting as it stands now, so a path substitution by
            // ExistSaveFolder only reaches it if ExistSaveFolder has run before this call.
            SaveFileToLocalJobParam saveFileToLocalJobParam = CreateSaveFileToLocalJobParam(this.fileActionSetting);
            SerializedJob saveFileToLocalJob = CreateSerializedJob(typeof(PushScanSaveFileExecutor).FullName, saveFileToLocalJobParam.ToByteString());

            //２．WorkflowBuilderを作成。
            Elravo.Common.Descriptor.Workflow.Workflow.Builder workflowBuilder = Elravo.Common.Descriptor.Workflow.Workflow.CreateBuilder();
            switch (this.scanKeyType)
            {
                // FILE: scan, then save; the save job is the last step.
                case PushScanSettingInfo.Types.ScanKeyType.FILE:
                    workflowBuilder.AddInputJobs(input);
                    workflowBuilder.AddOutputJobs(saveFileToLocalJob);
                    break;

                // EMAIL: the save job becomes a filter that passes files on to the e-mail job,
                // whose settings are a builder copy of the current file type's e-mail option.
                case PushScanSettingInfo.Types.ScanKeyType.EMAIL:
                    {
                        workflowBuilder.AddInputJobs(input);
                        workflowBuilder.AddFilterJobs(saveFileToLocalJob);
                        EmailSetting emailSetting = CreateEmailSetting(this.CurrentFileActionParam.EmailOption);
                        SerializedJob sendEmailJob = CreateSerializedJob(typeof(SendEmailExecutor).FullName, emailSetting.ToByteString());
                        workflowBuilder.AddOutputJobs(sendEmailJob);
                    }
                    break;

                // Every other key: save as a filter, then open the files with an application using
                // a builder copy of the file action setting, which also replaces the field.
                default:
                    {
                        workflowBuilder.AddInputJobs(input);
                        workflowBuilder.AddFilterJobs(saveFileToLocalJob);
                        this.fileActionSetting = CreateFileActionSetting(this.fileActionSetting);
                        SerializedJob openFilesJob = CreateSerializedJob(typeof(OpenByApplicationExecutor).FullName, this.fileActionSetting.ToByteString());
                        workflowBuilder.AddOutputJobs(openFilesJob);
                    }
                    break;
            }

            // Push workflows run without asking the user for confirmation.
            workflowBuilder.SetRequireConfirmation(false);
            workflowBuilder.SetWorkflowType(Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType.WorkflowTypePush);
            // BuildPartial does not demand that every required field is set; the workflow is
            // completed by CreateWorkflow and only then validated.
            Elravo.Common.Descriptor.Workflow.Workflow workflow = WorkflowManager.CreateWorkflow(workflowBuilder.BuildPartial());
            return WorkflowManager.CreateValidatedWorkflow(workflow);
        }

        /// <summary>
        /// Writes one default save-to-local push workflow per registrable button, named Button1,
        /// Button2 and so on, each saving into outputDir; with zero buttons nothing is saved. The
        /// scan job comes from this instance's device context, while capability supplies only the
        /// button count and device ID.
        /// </summary>
        public void CreateDefaultButtonRegistrationWorkflow(DeviceInfoCapability capability, string outputDir)
        {
            for (int i = 0; i < capability.NumberOfButtonsForButtonRegistration; i++)
            {
                WorkflowActionSettingContainer container = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL);
                container.UpdateFileSaveSettingOutputDirectoryToAllFileType(outputDir);
                ScanJobParam scanJobParam = CreateScanJob();
                SerializedJob input = CreateSerializedJob(typeof(ScanJobExecutor).FullName, scanJobParam.ToByteString());
                SerializedJob output = container.GetSaveFileToLocalJob(null);
								
				// When the device has an ID, the workflow ID is derived from it and the 1-based
				// button number, so registering the same button again yields the same ID;
				// otherwise null is passed.
				var workflowBase = WorkflowManager.CreatePartialWorkflow(
					Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType.WorkflowTypePush,
					input,
					null,
					output,
					capability.HasDeviceId ? CalculateUuid(capability.DeviceId, i + 1) : null,
					null,
					null,
					null);
				// Turns the partial workflow into a named button workflow and carries the export
				// flag over from the partial one.
				Elravo.Common.Descriptor.Workflow.Workflow result = WorkflowManager.CreatePartialWorkflow(
					workflowBase,
					true,
					$"Button{i + 1}",
					false,
					workflowBase.IsExportWorkflow);
				
				result = WorkflowManager.CreateWorkflow(result);
				// Each button's workflow is stored through the resolved setting store before the
				// next one is built.
				WorkflowManager.SaveButtonRegistration(result, MvvmCross.Mvx.IoCProvider.Resolve<Elravo.UI.Core.Services.ISettingStoreService>());
            }
        }

        /// <summary>
        /// Hashes the UTF-8 text "{deviceId}_{buttonNumber}" with MD5 and reads the 16-byte digest
        /// as a GUID: BitConverter gives hyphen-joined hex pairs, and removing the hyphens leaves
        /// the 32 hex digits the Guid constructor accepts. For device ID "A" and button 2 the
        /// hashed text is "A_2". If anything throws, a random GUID is returned instead, which
        /// differs on every call.
        /// </summary>
        private string CalculateUuid(string deviceId, int buttonNumber)
        {
            try
            {
                Guid guid = new Guid(BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes($"{deviceId}_{buttonNumber}"))).Replace("-", ""));
                return guid.ToString(); 
            }
            catch
            {
                Guid guid = Guid.NewGuid();
                return guid.ToString();
            }
        }
				
        /// <summary>
        /// 外部アプリケーション設定を作成
        /// </summary>
        /// <param name="externalAppSetting">外部アプリケーション設定</param>
        /// <returns>外部アプリケーション設定</returns>
        private static ExternalAppSetting CreateExternalAppSetting(ExternalAppSetting externalAppSetting)
        {
            return ExternalAppSetting.CreateBuilder(externalAppSetting).Build();
        }

        /// <summary>
        /// E-mail設定を作成
        /// </summary>
        /// <param name="emailSetting">E-mail設定を作成</param>
        /// <returns>E-mail設定</returns>
        private static EmailSetting CreateEmailSetting(EmailSetting emailSetting)
        {
            return EmailSetting.CreateBuilder(emailSetting).Build();
        }

        /// <summary>
        /// スキャンプロセスを作成
        /// </summary>
        /// <returns>プロセス作成結果</returns>
        private ScanJobParam CreateScanJob()
        {
            // Indexes the scan-key list by scanKeyType again; the constructor has already checked
            // this index against the list length.
            ScanKeySetting setting = this.DeviceContext.PushScanSettingInfo.ScanKeySettingsList[(int)this.scanKeyType];
            ScanJobParam.Builder builder = ScanJobParam.CreateBuilder();
            // Reading the DeviceContext property here fills the deviceContext cache, which the OCR
            // check below then reads through the field directly.
            builder.SetDeviceInfo(this.DeviceContext.DeviceInfoCapability);
            builder.SetScanParam(CreatePushScanParam(setting));
            builder.SetJobCommon(this.CreateJobCommon());

            // OCR is disabled per model name only when an IDisableOCRFunction service is
            // registered; otherwise the flag is left unset.
            if (MvvmCross.Mvx.IoCProvider.CanResolve<IDisableOCRFunction>())
            {
                IDisableOCRFunction apiService = MvvmCross.Mvx.IoCProvider.Resolve<IDisableOCRFunction>();
                builder.SetIsOCRDisabled(apiService.IsOCRFunctionDisabled(this.deviceContext.DeviceInfoCapability.ModelName));
            }

            return builder.Build();
        }

        /// <summary>
        /// スキャンパラメータを作成する
        /// </summary>
        /// <param name="setting">スキャンキーのセッティング</param>
        /// <returns>スキャンパラメータ</returns>
        private ScanParam CreatePushScanParam(ScanKeySetting setting)
        {
            ScanParam.Builder builder = ScanParam.CreateBuilder(setting.ScanParam);
            // Starts from the scan key's stored scan parameters and overrides only the scan type,
            // using the one given to the base class.
            builder.SetScanType(this.type);
            return builder.Build();
        }

        /// <summary>
        /// 保存先の設定(ファイルアクション設定)を作成。
        /// </summary>
        /// <returns>保存先の設定(ファイルアクション設定)</returns>
        private static FileActionSetting CreateFileActionSetting(FileActionSetting setting)
        {
            return FileActionSetting.CreateBuilder(setting).Build();
        }

        /// <summary>
        /// ジョブ共通設定を取得する。
        /// </summary>
        /// <returns>ジョブ共通設定</returns>
        private JobCommon CreateJobCommon()
        {
            // Both validation phases run non-interactively and input jobs run successively. Every
            // call gets a fresh UUID as 32 hex digits without hyphens, so the scan job and the
            // save job of one workflow carry different UUIDs.
            return JobCommon.CreateBuilder().SetJobId("nouse").SetExeValidationMode(JobCommon.Types.Interactivity.NON_INTERACTIVE).SetPreExeValidationMode(JobCommon.Types.Interactivity.NON_INTERACTIVE).SetSuccesiveInputJobExecution(true)
                    .SetUuid(Guid.NewGuid().ToString("N")).Build();
        }

        /// <summary>
        /// シリアライズされたジョブを作成
        /// </summary>
        /// <param name="jobId">ジョブId</param>
        /// <param name="bstr">Googleプロトコルバッファのバイトストリーム</param>
        /// <returns>シリアライズされたジョブのデータ</returns>
        private static SerializedJob CreateSerializedJob(String jobId, Google.ProtocolBuffers.ByteString bstr)
        {
            SerializedJob.Builder builder = SerializedJob.CreateBuilder();
            builder.SetJobId(jobId);
            builder.SetJobData(bstr);
            return builder.Build();
        }

        /// <summary>
        /// ローカルにファイル保存プロセス.
        /// </summary>
        /// <param name="aFileActionSetting">ファイル保存設定</param>
        /// <returns>プロセス作成結果</returns>
        private SaveFileToLocalJobParam CreateSaveFileToLocalJobParam(FileActionSetting aFileActionSetting)
        {
            // Directories are created automatically by default; a registered
            // IAutoCreateDirectoryParamService decides instead when present.
            var autoCreateDirectory = RDI.IsRegistered<IAutoCreateDirectoryParamService>() ? RDI.Resolve<IAutoCreateDirectoryParamService>().AutoCreateDirectory : true;
            return SaveFileToLocalJobParam.CreateBuilder().SetJobCommon(this.CreateJobCommon()).SetFileActionSetting(aFileActionSetting).SetAutoCreateDirectory(autoCreateDirectory).Build();
        }

        //****************************************************
        //* ワークフローに登録するコールバック
        //****************************************************

        /// <summary>
        /// ワークフローの状態通知のコールバック関数.
        /// </summary>
        /// <param name="state"><see cref="Elravo.Functions.WF.WorkflowStateResult"/>で定義されるワークフローの状態通知</param>
        protected override void WorkflowStateCallback(Elravo.Functions.WF.WorkflowStateResult state)
        {
            // States other than BEGIN, ERROR, CANCELED and FINISHED leave info null, so no notice
            // is sent for them.
            PushServiceUserNotificationInfo info = null;
            switch (state.State)
            {
                case Elravo.Functions.WF.WorkflowState.BEGIN:
                    info = this.CreateNotification(Strings.SCN_PUSH_SCAN_NOTIFY_START_TITLE, Strings.SCN_PUSH_SCAN_NOTIFY_START_MESSAGE, PushServiceUserNotificationInfo.PushServiceNotificationState.Start);
                    break;

                //エラー発生時．
                case Elravo.Functions.WF.WorkflowState.ERROR:
                case Elravo.Functions.WF.WorkflowState.CANCELED:
                    {
                        // HandleError reads the error code and image paths stored by
                        // WorkflowProgressCallback; a null result means a partial save that still
                        // produced images, which is reported as a normal completion.
                        var errorInfo = HandleError();
                        info = errorInfo != null
                            ? this.CreateNotification(errorInfo.Title, errorInfo.Message, PushServiceUserNotificationInfo.PushServiceNotificationState.Error)
                            : this.CreateCompleteNotification();
                        break;
                    }
                //正常終了.
                case Elravo.Functions.WF.WorkflowState.FINISHED:
                    info = this.CreateCompleteNotification();
                    break;
            }
            if (info != null)
            {
                this.NotifyEvent(info);
            }
        }

        /// <summary>
        /// ワークフローの進捗通知のコールバック関数．
        /// </summary>
        /// <param name="progress">ワークフローの進捗情報</param>
        /// <seealso cref="Elravo.Functions.WF.WorkflowProgress"/>
        protected override void WorkflowProgressCallback(Elravo.Functions.WF.WorkflowProgress progress)
        {
            switch (progress.JobState)
            {
                //ジョブのエラーをハンドルする
                case Elravo.Functions.WF.JobState.ERROR:
                case Elravo.Functions.WF.JobState.CANCELED:
                    {
                        // Stored in base-class fields for HandleError, which runs when the ERROR
                        // or CANCELED workflow state arrives; a later job error overwrites an
                        // earlier one.
                        errorCode = progress.JobResult.ElravoErrorInfo.ElravoCoreErrorCode;
                        imagePathList = progress.JobResult.ImagePathArray;
                        break;
                    }
                // Sets htmlRequested only when the save job (a save-to-local job) warns while it executes with the
                // unsupported-HTML event value from PushScanSaveFileExecutor. The completion
                // notice then uses the HTML-to-RTF message.
                case Elravo.Functions.WF.JobState.NotifyEvent:
                    {
                        // HTMLファイルだったことをチェックする処理を追加
                        if (progress.JobKind == Elravo.Functions.WF.Job.JobKind.SaveFileToLocal &&
                            progress.Stage == Elravo.Functions.WF.WorkflowStage.Execute)
                        {
                            Elravo.Functions.WF.JobEvent jobEvent = progress.JobEvent;
                            if (jobEvent.Event == Elravo.Functions.WF.JobEventType.Warning &&
                                jobEvent.Metadata != null &&
                                jobEvent.Metadata.ContainsKey(Elravo.Functions.WF.Metadata.MetadataKey.WarningsOnJob) &&
                                jobEvent.Metadata.GetValue(Elravo.Functions.WF.Metadata.MetadataKey.WarningsOnJob).Equals(PushScanSaveFileExecutor.JobEventValue_UnsupportedHTMLPassed))
                            {
                                this.htmlRequested = true;
                            }
                        }
                        break;
                    }
                //何もしない
                case Elravo.Functions.WF.JobState.TIMEOUT:
                // TIMEOUT and all other job states change nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// 完了通知情報を作成する。
        /// </summary>
        /// <returns>完了通知情報</returns>
        private PushServiceUserNotificationInfo CreateCompleteNotification()
        {
            PushServiceUserNotificationInfo info = null;
            // The HTML-to-RTF text replaces the normal completion text rather than adding to it;
            // both notices use the Complate state.
            if (this.htmlRequested)
            {
                info = this.CreateNotification(Strings.SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_TITLE,
                    Strings.SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_MESSAGE,
                    PushServiceUserNotificationInfo.PushServiceNotificationState.Complate);
            }
            else
            {
                info = this.CreateNotification(Strings.SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE,
                    Strings.SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE,
                    PushServiceUserNotificationInfo.PushServiceNotificationState.Complate);                
            }
            return info;
        }

        /// <summary>
        /// エラーを処理してエラー情報を返す。
        /// </summary>
        /// <returns>エラー情報</returns>
        private ErrorInfo HandleError()
        {
            var messageService = new ErrorMessageService();
            // The generic scan error is the fallback for unknown function codes, for the
            // partial-success codes of the scan, save, open and e-mail executors, and for unlisted
            // codes of SaveFileToLocalExecutor.
            var errorInfo = new ErrorInfo(Strings.SCN_SCAN_GENERIC_ERROR_MESSAGE, Strings.SCN_SCAN_GENERIC_ERROR_TITLE);
            // The function-code part of the stored error code selects the executor whose error
            // messages are used.
            switch (errorCode.GetFunctionCode())
            {
                case ScanJobExecutor.FUNCTION_CODE:
                    // For the scan, push-save, open and e-mail executors, every code except that
                    // executor's partial-success code is looked up in its message table.
                    if (errorCode != ScanJobExecutor.ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS)
                    {
                        errorInfo = messageService.GetScanErrorInfo(this.errorCode, this.DeviceContext.DeviceInfoCapability);
                    }
                    break;

                case PushScanSaveFileExecutor.FUNCTION_CODE:
                    if (errorCode != PushScanSaveFileExecutor.ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS)
                    {
                        errorInfo = messageService.GetSaveFileToLocalErrorInfo(this.errorCode);
                    }
                    break;

                case OpenByApplicationExecutor.FUNCTION_CODE:
                    if (errorCode != OpenByApplicationExecutor.ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS)
                    {
                        errorInfo = messageService.GetOpenByApplicationErrorInfo(this.errorCode);
                    }
                    break;

                case SendEmailExecutor.FUNCTION_CODE:
                    if (errorCode != SendEmailExecutor.ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS)
                    {
                        errorInfo = messageService.GetSendEmailErrorInfo(this.errorCode);
                    }
                    break;

                case SaveFileToLocalExecutor.FUNCTION_CODE:
                    switch (errorCode)
                    {
                        case SaveFileToLocalExecutor.ELRAVO_CORE_ERROR_CODE_FILE_NAME_LENGTH:
                            errorInfo = messageService.GetSaveFileToLocalErrorInfo(FileSystemError.FileNameLength);
                            break;

                        case SaveFileToLocalExecutor.ELRAVO_CORE_ERROR_CODE_FILE_DIRECTORY_INSUFFICIENT_ACCESS_RIGHTS:
                            errorInfo = messageService.GetSaveFileToLocalErrorInfo(FileSystemError.FileDirectoryInsufficientAccessRights);
                            break;

                        case SaveFileToLocalExecutor.ELRAVO_CORE_ERROR_CODE_OUT_OF_MEMORY:
                        // Out-of-memory is reported with the same not-enough-disk-space message.
                        case SaveFileToLocalExecutor.ELRAVO_CORE_ERROR_CODE_NOT_ENOUGH_DISK_SPACE:
                            errorInfo = messageService.GetSaveFileToLocalErrorInfo(FileSystemError.NotEnoughDiskSpace);
                            break;

                        case SaveFileToLocalExecutor.ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS:
                            // A partial save that still produced at least one image returns null,
                            // which the state callback turns into a completion notice; with no
                            // images, the partial-success error is shown.
                            if (this.imagePathList != null && this.imagePathList.Count > 0)
                            {
                                errorInfo = null;
                            }
                            else
                            {
                                errorInfo = messageService.GetSaveFileToLocalErrorInfo(FileSystemError.FilePartialSuccess);
                            }
                            break;
                    }
                    break;
            }
            return errorInfo;
        }

        /// <summary>
        /// Acts only when the clicked notification's user info holds both the scan-key and
        /// save-path entries and the scan key is FILE. It then tries to open the save path and
        /// shows a directory-not-found error dialog if that fails. Any other notification is
        /// ignored.
        /// </summary>
        public static void ShowFinderIfNeeded(NSUserNotification notification)
        {
            NSObject rawScanKeyType;
            NSObject rawSavePath;
            if (notification.UserInfo != null &&
                notification.UserInfo.TryGetValue(UserNortificationService.ScanKeyTypeKey, out rawScanKeyType) &&
                notification.UserInfo.TryGetValue(UserNortificationService.SavePathKey, out rawSavePath))
            {
                // The scan key is compared by its enum name as text, so the user info must hold
                // the name form of the value.
                if (rawScanKeyType.ToString().Equals(ScanKeyType.FILE.ToString()) &&
                    !OpenDirectoryService.OpenFromPathString(rawSavePath.ToString()))
                {
                    var displayStringService = new DisplayStringService();
                    ErrorDialogManager errorDialogManager = new ErrorDialogManager();
                    var errorInfo = new ErrorInfo(displayStringService.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE"), displayStringService.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE"));
                    errorDialogManager.ShowError(errorInfo, null);
                }
            }
        }
    }
}
