/*
 * Backs the settings screen for saving to SharePoint. The site URL is kept in a local field until
 * the screen finishes, while the open-page flag is written straight into the shared
 * FileActionSettingContainer; OK is enabled only while the URL is non-empty. A verify command runs
 * a connection check on a background task behind a progress indicator, then shows a success
 * message or an error dialog chosen by the returned error code. SetToDefaultAdditionalProcess
 * reloads both values from the container, and dialog buttons come back through
 * IMessageDialogListener, which only dismisses the dialog.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Cloud;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    public class SaveSharePointActionSettingViewModel : FileActionSettingViewModelBase, IMessageDialogListener
    {
        /// <summary>
        /// Kept apart from the container until FinishSettingProcess. It starts as an empty string,
        /// so the Length check in the setter has a string to read.
        /// </summary>
        string sharePointUrl = string.Empty;
        SharePointServiceProvider sharePointServiceProvider;
        IDisplayStringService displayStringService;
        ElravoMvxCommand verifyConnectionCommand;

        /// <summary>
        /// ワークフロー用コンストラクタ
        /// </summary>
        /// <param name="dispFileTypes">表示するファイルタイプ</param>
        /// <param name="metaDataSetting">メタデータの設定容器</param>
        public SaveSharePointActionSettingViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, MetadataSetting metaDataSetting)
            : base(settingContainer, dispFileTypes, metaDataSetting, ScanMode.Workflow)
        {
            // Both constructors share this setup after the base constructor has run.
            this.InitializeViewModel(settingContainer);
        }

        /// <summary>
        /// モードフラグを試用するコンストラクタ
        /// </summary>
        /// <param name="fileSaveSettingViewModel">出力設定viewModel</param>
        public SaveSharePointActionSettingViewModel(FileActionSettingContainer settingContainer, FileSaveSettingViewModel fileSaveSettingViewModel)
            : base(settingContainer, fileSaveSettingViewModel)
        {
            this.InitializeViewModel(settingContainer);
        }

        /// <summary>
        /// 画面を閉じる遷移先の前に呼ばれる
        /// 現状はSharePointのみ、お気に入り設定に飛ぶなど他の種類が増えたらここの書く方を変更する
        /// </summary>
        protected override void FinishSettingProcess()
        {
            // This is the only place the URL reaches the container, so any earlier edit stays
            // local. The flag is written again here, although its setter has already stored it.
            this.SettingContainer.UpdateFileActionSettingSharePointUrl(this.SharePointUrl);
            this.SettingContainer.UpdateFileActionSettingShouldOpenSharePointPage(this.ShouldOpenSharePoint);
        }

        /// <summary>
        /// ViewModelの初期化
        /// </summary>
        private void InitializeViewModel(FileActionSettingContainer settingContainer)
        {
            this.sharePointServiceProvider = new SharePointServiceProvider();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            // Assigned through the property so that CanOk follows the saved value: a stored null
            // or empty URL becomes an empty string and disables OK, while any saved URL enables
            // it.
            this.SharePointUrl = settingContainer.FileActionSetting.SharepointUrl ?? string.Empty;
            this.ShouldOpenSharePoint = settingContainer.FileActionSetting.ShouldOpenSharepointPage;
        }

        /// <summary>
        /// 設定値のデフォルトセットの追加処理
        /// </summary>
        protected override void SetToDefaultAdditionalProcess()
        {
            // Throws away the local URL edit by reloading from the container, which still holds
            // the value from the last finish.
            this.SharePointUrl = this.SettingContainer.FileActionSetting.SharepointUrl ?? string.Empty;
            this.ShouldOpenSharePoint = this.SettingContainer.FileActionSetting.ShouldOpenSharepointPage;
        }

        /// <summary>
        /// SharePoint url
        /// </summary>
        public string SharePointUrl
        {
            get
            {
                return this.sharePointUrl;
            }
            set
            {
                this.sharePointUrl = value;
                this.RaisePropertyChanged(() => this.SharePointUrl);
                // For example, setting "" leaves CanOk false, and any one-character value such as
                // " " makes it true, because only the length is checked.
                if (this.sharePointUrl.Length > 0)
                {
                    this.CanOk = true;
                    return;
                }
                this.CanOk = false;
            }
        }

        /// <summary>
        /// SharePointを開くか
        /// </summary>
        public bool ShouldOpenSharePoint
        {
            get
            {
                // This property has no backing field, so reads and writes go straight to the
                // container. Unlike the URL, a change here is stored at once.
                return this.SettingContainer.FileActionSetting.ShouldOpenSharepointPage;
            }
            set
            {
                this.SettingContainer.UpdateFileActionSettingShouldOpenSharePointPage(value);
                this.RaisePropertyChanged(() => this.ShouldOpenSharePoint);
            }
        }

        /// <summary>
        /// 疎通確認コマンド
        /// </summary>
        public ElravoMvxCommand VerifyConnectionCommand
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [ExcludeFromCodeCoverage]
            get
            {
                // The command is built once under the instance lock. The success dialog appears
                // only when VerifyConnection returns true; failures show their own dialog inside
                // VerifyConnection.
                return this.verifyConnectionCommand ?? (this.verifyConnectionCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace);
                    if (this.VerifyConnection())
                    {
                        var messageDialogService = Mvx.Resolve<IMessageDialogService>();
                        var okButton = new MessageDialogButton { Title = this.displayStringService.GetString("APP_OK_FUNCTION") };
                        // The dialog is shown on the main thread with this view model as its
                        // listener, so the OK button ends in MessageDialogButtonSelected.
                        this.InvokeOnMainThread(() =>
                        {
                            messageDialogService.Show(this,
                                MessageDialogType.NNN,
                                this.displayStringService.GetString("SCN_CONNECT_SHAREPOINT_SUCCESS_TITLE"),
                                this.displayStringService.GetString("SCN_CONNECT_SHAREPOINT_SUCCESS_MESSAGE"),
                                new List<MessageDialogButton> { okButton });

                        });
                    }
                }, () =>
                {
                    return true;
                }));
            }
        }

        private bool VerifyConnection()
        {
            var result = false;
            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
            var dispStr = this.displayStringService.GetString("APP_PROCESSING_FUNCTION");
            // Starts as the generic failure code, and the task overwrites it with the provider's
            // last error code.
            var errorCode = ElravoCoreErrorCode.SharePointConnectionFailed;
            var task = Task.Run(async () =>
            {
                await this.sharePointServiceProvider.VerifyConnectionAsync(this.SharePointUrl);
                errorCode = this.sharePointServiceProvider.GetLastErrorInfo().ElravoCoreErrorCode;
                // Dismisses the indicator from inside the task once the result code has been
                // stored.
                this.InvokeOnMainThread(() => indicator.Dismiss());
            });
            // The indicator is shown after the task has started, and errorCode is read only after
            // Show returns.
            indicator.Show(dispStr);

            if (errorCode == ElravoCoreErrorCode.SharePointConnectSucceeded)
            {
                result = true;
            }
            else if (errorCode == ElravoCoreErrorCode.SharePointConnectAddressIsEmpty)
            {
                // 疎通確認サーバーアドレスが空の場合は何もしない
                result = false;
            }
            else
            {
                // Any other code, including the initial failure default, is mapped to a SharePoint
                // error message for the current device and shown on the main thread.
                var errorMessageService = Mvx.Resolve<IErrorMessageService>();
                var errorInfo = errorMessageService.GetSharePointError(errorCode, false, ApplicationService.Instance.CurrentDevice);
                var dialogManager = new ErrorDialogManager();
                this.InvokeOnMainThread(() => dialogManager.ShowError(errorInfo, null));
                result = false;
            }
            return result;
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // Every button, including OK on the success dialog, only dismisses the dialog.
            this.InvokeOnMainThread(() => dialogService.Dismiss());
        }
    }
}
