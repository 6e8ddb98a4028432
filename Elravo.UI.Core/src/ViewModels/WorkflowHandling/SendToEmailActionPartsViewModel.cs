/*
 * Drives the settings part for the SendToEmail workflow action, which sends through the configured
 * email server. OnViewLoaded first picks a WorkflowActionSettingContainer: either the one held by
 * the navigation data store or a new default of FileActionType.SendMail. It then usually calls
 * UpdateFileSaveSettingViewModel to build or refresh the FileSaveSettingViewModel and refill
 * ConfiguredParameterCollection. The settings dialog works on a container built from the current
 * one and returns the result through SettingFinished, which reruns that refresh.
 * GetFilterAndOutputJobs builds the filter job and an email output job itself, combining the
 * container's settings with email server settings and tokens read at call time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.Functions.WF.Job.Output;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    /// <summary>
    ///  Smtpサーバ送信アクションパーツのViewModel
    /// </summary>
    public class SendToEmailActionPartsViewModel : WorkflowActionPartsBaseViewModel, IWorkflowFileActionSettingDialogListener, IWorkflowOutputActionParts
    {
        /// <summary>
        /// 設定情報のコンテナ
        /// </summary>
        public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; private set; }
        /// <summary>
        /// ファイル保存設定サービス
        /// </summary>
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        /// <summary>
        /// 設定項目保持フラグ
        /// </summary>
        private bool loadedCompleted;

        /// <summary>
        /// 設定項目保持フラグ
        /// </summary>
        public bool LoadedCompleted
        {
            get
            {
                return loadedCompleted;
            }
            set
            {
                if (loadedCompleted != value)
                {
                    loadedCompleted = value;
                    // These notifications fire only on a real change. RaiseCanExecuteChanged makes
                    // the bound settings button call ActionSettingCommandCanExecute again, which
                    // reads this flag.
                    RaisePropertyChanged(() => LoadedCompleted);
                    ActionSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// スキャンファイルタイプサービス
        /// </summary>
        private IScanFileTypeService scanFileTypeService = MvvmCross.Platform.Mvx.Resolve<IScanFileTypeService>();

        /// <summary>
        /// ワークフロー実行のファイルアクション設定サービス
        /// </summary>
        private IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService = MvvmCross.Platform.Mvx.Resolve<IWorkflowFileActionSettingDialogService>();

        /// <summary>
        /// 暗号化サービス
        /// </summary>
        private IEncryptionService encryptService = Elravo.Common.DI.RDI.Resolve<IEncryptionService>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceContext">DeviceContext</param>
        /// <param name="mode">WorkflowMode</param>
        /// <param name="reloadOutputAction">ReloadOutputアクション登録(5.3.7.12-A-1機能追加 2017.02.16追加、2017.02.24：system名前空間にあるActionの衝突回避)</param>
        public SendToEmailActionPartsViewModel(DeviceContext deviceContext, WorkflowMode mode, System.Action reloadOutputAction)
            : base(WorkflowActionType.SendToEmail, deviceContext, mode, reloadOutputAction)
        {
        }

        /// <summary>
        /// 設定ボタンクリック時実行メソッド
        /// </summary>
        protected override void ActionSettingCommandExecute()
        {
            // The dialog gets a new container constructed from the current one, not the property
            // itself. WorkflowActionSettingContainer has a private setter here and changes only in
            // OnViewLoaded and SettingFinished.
            workflowFileActionSettingDialogService.Show(this, new WorkflowActionSettingContainer(this.WorkflowActionSettingContainer), DeviceContext.ScanCapability, this.Mode, ScanMode.Workflow);
        }

        /// <summary>
        /// 設定ボタンクリック可能判定メソッド
        /// </summary>
        /// <returns>チェック結果</returns>
        protected override bool ActionSettingCommandCanExecute()
        {
            // This is false until OnViewLoaded reaches its end, so the settings dialog cannot open
            // before a container exists.
            return (this.LoadedCompleted);
        }

        /// <summary>
        /// 画面データ初期化
        /// </summary>        
        /// <param name="mode">画面起動モード</param>
        /// <param name="isReloadOutput">ReloadOutputか否か(5.3.7.12-A-1機能追加 2017.02.22追加）</param>
        /// <returns>画面読み込み完了通知メソッド</returns>
        public override async Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            try
            {
                // Each mode first chooses the container. The modes differ only in whether
                // UpdateFileSaveSettingViewModel runs afterwards.
                switch (mode)
                {
                    case WorkflowMode.Create:
                        // In Create mode the UI part is built only for a container handed over by
                        // the store. With the default SendMail container, no
                        // FileSaveSettingViewModel is built and no parameter rows are filled here.
                        if (CanLoadBeingEditedParameters())
                        {
                            LoadBeingEditedParameters();
                            
                            UpdateFileSaveSettingViewModel();
                        }
                        else
                        {
                            this.WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SendMail, ScanMode.Workflow);
                        }
                        break;
                    // Edit and Run share one path and always refresh the UI part, whichever
                    // container was chosen.
                    case WorkflowMode.Edit:
                    case WorkflowMode.Run:
                        if (CanLoadBeingEditedParameters())
                        {
                            LoadBeingEditedParameters();
                        }
                        else
                        {
                            this.WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SendMail, ScanMode.Workflow);
                        }
                        UpdateFileSaveSettingViewModel();
                        break;
                    case WorkflowMode.ButtonRegistration:
                        if (CanLoadBeingEditedParameters())
                        {
                            LoadBeingEditedParameters();
                        }
                        else
                        {
                            this.WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SendMail, ScanMode.Workflow);
                        }
                        //5.3.7.12 A-1機能追加 2017.02.22追加
                        if (isReloadOutput == false)
                        {
                            // When isReloadOutput is true, only the container is replaced; the
                            // existing FileSaveSettingViewModel and rows stay as they were.
                            UpdateFileSaveSettingViewModel();
                        }
                        break;
                    default:
                        // Any other mode value ends here before LoadedCompleted is set, so the
                        // settings button stays disabled.
                        throw new ArgumentException("mode is invalid type.");
                }

                // 設定ボタンを押下可能にする
                this.LoadedCompleted = true;
            }
            catch (Exception)
            {
                // This rethrows the same exception with its stack trace, and LoadedCompleted is
                // not set on this path.
                throw;
            }
        }

        /// <summary>
        /// 初回表示か否かを判定する
        /// </summary>
        /// <returns>初回表示か</returns>
        private bool CanLoadBeingEditedParameters()
        {
            // This is true whenever the navigation data store holds a container, in any mode.
            // Callers use it to choose between that container and a default one.
            return (this.navigationDataStore.WorkflowActionSettingContainer != null);
        }

        /// <summary>
        /// 表示情報を作成する
        /// </summary>
        private void LoadBeingEditedParameters()
        {
            // This is called only after CanLoadBeingEditedParameters returned true, so the
            // container assigned here is not null.
            this.WorkflowActionSettingContainer = navigationDataStore.WorkflowActionSettingContainer;
        }

        /// <summary>
        /// UIデータの更新
        /// </summary>
        public void UpdateFileSaveSettingViewModel()
        {
            // After the first build, the view model is kept and only its container is swapped. The
            // file type list below is therefore computed once per instance.
            if (this.FileSaveSettingViewModel != null)
            {
                this.FileSaveSettingViewModel.FileActionSettingContainer = this.WorkflowActionSettingContainer;
            }
            else
            {
                var scanFileTypeList = scanFileTypeService.GetScanFileTypeList();

                //ジョブ実行の仕様上、Scanジョブは設定ファイルタイプ(保存先)のPdfaタイプをPdf変換してジョブを作成している。
                //そのため、Pdfaをサポートしていないデバイスにおいて、ワークフロー上のScanジョブのみ存在しSendToEmailジョブが存在しない場合、Pdfaタイプ保持は誤りとなる。
                //そこで、事前にPdfaタイプ保持を解除しておく。
                if (scanFileTypeList.Contains(FileType.Pdfa) && !DeviceContext.ScanCapability.AdvancedFunctionsList.Contains(Common.Descriptor.Element.ScanAdvancedFunction.Pdf_FormatPDFA))
                {
                    // For example, with the list Pdf, Pdfa, Tiff on a device whose advanced
                    // functions lack Pdf_FormatPDFA, the list becomes Pdf, Tiff before the
                    // converter filter runs.
                    scanFileTypeList.Remove(FileType.Pdfa);
                }

                // This keeps only types whose converted form is among the image converter's output
                // types. Where is deferred and its lambda reads the property each time it runs, so
                // the filter uses whichever container is current when the sequence is enumerated.
                var availableFileTypes = scanFileTypeList.Where(e => WorkflowActionSettingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));

                // Null-conditional access gives null metadata when ScanParam or
                // ScanAdvancedSettings is null.
                var metadata = NavigationDataStore.GetInstance().ScanParam?.ScanAdvancedSettings?.MetadataSetting;

                this.FileSaveSettingViewModel = new FileSaveSettingViewModel(WorkflowActionSettingContainer, availableFileTypes, false, metadata, ScanMode.Workflow);
            }

            // ViewModelごと変わるのでPropertyChangedを明示的に呼び出す
            this.RaisePropertyChanged(() => this.FileSaveSettingViewModel);

            // デバイスに設定されたワークフローの設定を更新する
            this.UpdateConfiguredParameterCollection();
        }

        /// <summary>
        /// デバイスに設定されたワークフローの設定を更新するメソッド
        /// </summary>
        private void UpdateConfiguredParameterCollection()
        {
            // Rows are rebuilt from scratch on every call, so repeated refreshes leave no stale or
            // duplicate entries.
            this.ConfiguredParameterCollection.Clear();

            // Each row pairs a label from the display services with its shown value. Unlike the
            // SendEmail part, there is no destination row, so the list starts with file name and
            // file type.
            Action<string, string> addParameter = (s, p) =>
            {
                this.ConfiguredParameterCollection.Add(new ConfiguredParameter.ConfiguredParameterDispObj(s, p));
            };

            // 文書ファイル名
            addParameter(this.displayNameService.Get(SettingType.SaveFileName), this.FileSaveSettingViewModel.BaseFileNameExample);

            // 文書ファイル形式
            addParameter(this.displayNameService.Get(SettingType.SaveFileType), this.FileSaveSettingViewModel.SelectedFileType.DisplayName);

            // Each PDF option adds a row only when it is on, with the value
            // GetWorkFlowBooleanParam(true). For example, a searchable, high-compression PDF with
            // page split enabled gives five rows: file name, file type, searchable, high
            // compression, page split.
            if (this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Pdf)
            {
                // 検索可能なPDF
                if (this.FileSaveSettingViewModel.FileActionSettingContainer.FileConvertOption?.IsSearchable == true)
                {
                    addParameter(this.displayNameService.Get(SettingType.SearchablePDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }

                // 圧縮PDF
                if (this.FileSaveSettingViewModel.FileActionSettingContainer.UseHighCompressionModeForPdf)
                {
                    addParameter(this.displayNameService.Get(SettingType.HighCompressionPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }

                // PDFのパスワード
                //5.3.8.7 WorkflowFileActionSettingFormViewModel#Settingの実装方式変更に伴い、FileSaveSettingについてもPasswordの取り扱いに変更が発生するため、FileConvertOption経由でのPassword取り扱いから
                //正しくFileSaveSetting経由でのPassword取り扱いへ修正
                if (this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.IsPassword)
                {
                    addParameter(this.displayNameService.Get(SettingType.PasswordPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
            }
            else if (this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Tiff)
            {
                // TIFF圧縮形式
                if (this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType != Elravo.Common.Descriptor.Element.TiffCompressionType.TIFF_COMPRESSION_NONE)
                {
                    // A TIFF row appears only when a compression other than TIFF_COMPRESSION_NONE
                    // is set. Its value is the display name of that compression type.
                    addParameter(
                        this.displayNameService.Get(SettingType.TiffCompressionType),
                        this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType));
                }
            }

            // ページ分割
            if (this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption?.Enabled == true)
            {
                // Page split is checked for every file type, and a null SplitOption counts as
                // disabled.
                addParameter(
                    this.displayNameService.Get(SettingType.PageSplit),
                    this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption));
            }
        }

        /// <summary>
        /// フィルタジョブと出力ジョブを取得する。
        /// </summary>
        /// <param name="currentWorkflow">workflow</param>
        /// <returns>操作説明に表示するためのフィルタジョブと出力ジョブ</returns>
        public Tuple<Common.Descriptor.Workflow.SerializedJob, Common.Descriptor.Workflow.SerializedJob> GetFilterAndOutputJobs(Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            //フィルタジョブにSaveFileToLocalジョブが設定されているのはWorkflowFileActionSettingFormViewModelのSave時の実装仕様
            //WIKIにあるワークフロージョブ仕様書 Ver.25.0  2.2.3.7 参照
            string saveFileToLocalJobParamUuid = null;
            string saveFileToEmailJobParamUuid = null;
            // With no workflow, both Uuids stay null and the container's job builders receive
            // null.
            if (currentWorkflow != null)
            {
                // Only the first filter job and the first output job are read. The
                // null-conditional chain turns a null job param or JobCommon into a null Uuid, but
                // both lists must still hold at least one entry to be indexed.
                saveFileToLocalJobParamUuid = WorkflowJobHelper.CreateSaveFileToLocalJobParam(currentWorkflow.FilterJobsList[0])?.JobCommon?.Uuid;
                saveFileToEmailJobParamUuid = WorkflowJobHelper.CreateSaveFileToEmailJobParam(currentWorkflow.OutputJobsList[0])?.JobCommon?.Uuid;
            }

            // Server settings and tokens are read on every call, so the output job reflects the
            // configuration at that moment.
            var emailServerSetting = this.ConvertToEmailServerSetting();
            var filterJob = WorkflowActionSettingContainer.GetSaveFileToLocalJob(saveFileToLocalJobParamUuid);
            // The output job combines the container's email preview flag and SendToEmailParam with
            // the server settings just built.
            var outputJob = WorkflowActionSettingContainer.GetSaveFileToEmailJob(
                saveFileToEmailJobParamUuid,
                this.WorkflowActionSettingContainer.FileActionSetting.ShouldOpenEmailPreview,
                this.WorkflowActionSettingContainer.FileActionSetting.SendToEmailParam,
                emailServerSetting
            );

            // The first item is the filter job and the second is the output job.
            return new Tuple<Common.Descriptor.Workflow.SerializedJob, Common.Descriptor.Workflow.SerializedJob>(filterJob, outputJob);
        }
        
        /// <summary>
        /// SmtpサーバのEmail設定情報を取得する。
        /// </summary>
        /// <returns>SmtpサーバのEmail設定情報(Rodem表現)</returns>
        private Common.Descriptor.Application.EmailServerSetting ConvertToEmailServerSetting()
        {
            // Two sources are combined: type, address, port, credentials and flags from the
            // application service, and refresh and access tokens from the email server setting
            // service.
            var emailServerInfo = ApplicationService.Instance.GetEmailServerInfo();
            var emailToken = Services.Email.EmailServerSettingService.LoadOutlookServerInfo();
            return Common.Descriptor.Application.EmailServerSetting.CreateBuilder()
                    .SetType(emailServerInfo.Type)
                    .SetAddress(emailServerInfo.Address)
                    .SetPort(emailServerInfo.Port)
                    .SetUserName(emailServerInfo.UserName)
                    .SetPassword(Google.ProtocolBuffers.ByteString.CopyFrom(this.encryptService.Encrypt(emailServerInfo.Password)))
                    .SetShouldUseAuth(emailServerInfo.ShouldUseAuth)
                    .SetShouldUseCertificate(emailServerInfo.ShouldUseCertificate)
                    .SetRefreshToken(emailToken.RefreshToken)
                    .SetAccessToken(emailToken.AccessToken)
                    .Build();
        }

        #region 設定ダイアログのリスナ処理

        /// <summary>
        /// 画面遷移設定完了通知メソッド
        /// </summary>
        /// <param name="service">ダイアログサービス</param>
        /// <param name="settingContainer">設定結果</param>
        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            // The dialog is dismissed before its result is applied.
            service.Dismiss();
            // The dialog reports the base FileActionSettingContainer type. The as cast narrows it
            // back and gives null for any other runtime type.
            this.WorkflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
            // Refreshing here rebuilds the rows so the shown settings match what was just
            // confirmed.
            this.UpdateFileSaveSettingViewModel();
        }
        
        #endregion
    }
}
