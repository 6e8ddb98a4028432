/*
 * Hosts a file action settings page inside a dialog and decides when its OK button may be pressed.
 * The constructor takes the page view model, sets the title from the display name of the page's
 * action type, passes optional metadata to the page's file-save part, and subscribes to two change
 * events. Each of these events re-evaluates OK and runs the optional change callback. OK finishes
 * the page, builds a settings container from the one being edited, passes it to the dialog
 * service's listener and dismisses. Cancel only dismisses, and reset to defaults chooses button or
 * workflow scan mode from the workflow mode.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using ElravoCommon = Elravo.Common.Log.LogOutput;
using System;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// ファイルアクションの設定ダイアログのビューモデル
    /// </summary>
    public class WorkflowFileActionSettingDialogViewModel : MvxViewModel
    {
        private IWorkflowFileActionSettingDialogService dialogService;
        private FileActionSettingViewModelBase actionSettingContent;
        private WorkflowMode mode;
        private Action _onChanged;
        IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        /// <summary>
        /// ファイルアクション設定画面の表示文字列
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// 設定画面の横幅を取得する
        /// </summary>
        public double Width
        {
            // Reads straight from the page, so it follows whichever page is currently assigned.
            get { return actionSettingContent.Width; }
        }

        /// <summary>
        /// ファイルアクションの設定画面のビューモデル
        /// </summary>
        public FileActionSettingViewModelBase ActionSettingContent
        {
            get
            {
                return actionSettingContent;
            }
            set
            {
                actionSettingContent = value;
            }
        }

        /// <summary>
        /// 編集中のファイルアクション設定
        /// </summary>
        private FileActionSettingContainer settingContainer
        {
            get
            {
                // Re-read through the page's file-save view model on every access rather than
                // cached, so replacing ActionSettingContent changes the container used by Apply.
                return actionSettingContent.FileSaveSettingViewModel.FileActionSettingContainer;
            }
        }

        /// <summary>
        /// ファイルアクションの設定ダイアログのビューモデルのコンストラクタ
        /// </summary>
        /// <param name="dialogService">ファイルアクションの設定ダイアログのビューモデルのサービス</param>
        /// <param name="actionSettingContent">設定画面</param>
        /// <param name="mode">ワークフロー編集モード</param>
        /// <param name="onChanged">  設定が変更されたときのメソッド</param>
        /// <param name="metadataSetting">メタデータ設定</param>
        public WorkflowFileActionSettingDialogViewModel(IWorkflowFileActionSettingDialogService dialogService,
            FileActionSettingViewModelBase actionSettingContent, WorkflowMode mode, Action onChanged = null, MetadataSetting metadataSetting = null)
        {
            IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
            // The title comes from the action type stored in the page's container, so the page
            // must already hold its settings when passed in.
            Title = displayNameService.Get(actionSettingContent.SettingContainer.FileActionSetting.FileActionType);
            ActionSettingContent = actionSettingContent;
            // When the caller omits metadata, null is passed on to the file-save part unchanged.
            ActionSettingContent.FileSaveSettingViewModel.UpdateMetadata(metadataSetting);
            this.dialogService = dialogService;
            // Either event triggers the same two steps: refresh OK, then notify the caller.
            this.actionSettingContent.CanOkChanged += ActionSettingContent_CanOkChanged;
            this.actionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += FileSaveSettingViewModel_FileNameErrorChanged;
            this.mode = mode;
            // Optional; when it is null, change events only refresh the OK button state.
            _onChanged = onChanged;
        }

        /// <summary>
        /// ファイルアクションの設定ダイアログのビューモデルのデストラクタ
        /// </summary>
        ~WorkflowFileActionSettingDialogViewModel()
        {
            actionSettingContent.CanOkChanged -= ActionSettingContent_CanOkChanged;
            actionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -= FileSaveSettingViewModel_FileNameErrorChanged;
        }

        private void ActionSettingContent_CanOkChanged()
        {
            // Raising CanExecuteChanged makes a bound OK button re-run the can-execute predicate
            // of OkCommand.
            OkCommand.RaiseCanExecuteChanged();
            _onChanged?.Invoke();
        }

        private void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            OkCommand.RaiseCanExecuteChanged();
            _onChanged?.Invoke();
        }

        private ElravoMvxCommand okCommand;
        /// <summary>
        /// OKボタン押下時のコマンド
        /// </summary>
        public ElravoMvxCommand OkCommand => okCommand 
            ?? (okCommand = new ElravoMvxCommand(
                async () =>
                {
                    await ElravoCommon.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                    Apply();
                },
                () =>
                {
                    // OK is enabled only when both checks pass, e.g. a file name with no error but
                    // CanOk false still keeps OK disabled.
                    return ActionSettingContent.FileSaveSettingViewModel.FileNameError == FileNameError.None 
                        && ActionSettingContent.CanOk;
                }));

        /// <summary>
        /// 操作の設定を適用する。
        /// </summary>
        public void Apply()
        {
            // The page finishes editing before its container is built, and the listener is
            // notified before the dialog is dismissed.
            actionSettingContent.FinishSetting();
            // The container being edited is passed in, and the listener receives the container
            // returned from it.
            dialogService.GetListener().SettingFinished(dialogService, (actionSettingContent.CreateSettingContainer(settingContainer)));
            dialogService.Dismiss();
        }

        private ElravoMvxCommand cancelCommand;
        /// <summary>
        /// Cancelボタン押下時のコマンド
        /// </summary>
        public ElravoMvxCommand CancelCommand => cancelCommand 
            ?? (cancelCommand = new ElravoMvxCommand(async () =>
            {
                await ElravoCommon.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                // Closes without calling the listener, so edits are not passed on.
                dialogService.Dismiss();
            }));

        /// <summary>
        /// 標準設定に戻す
        /// </summary>
        private ElravoMvxCommand setToDefaultCommand;
        public ElravoMvxCommand SetToDefaultCommand => setToDefaultCommand ?? (setToDefaultCommand = new ElravoMvxCommand(async () =>
        {
            await ElravoCommon.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
            // ButtonRegistration maps to button scan mode; every other workflow mode resets with
            // workflow scan mode.
            actionSettingContent.SetToDefault(mode == WorkflowMode.ButtonRegistration ? ScanMode.Button : ScanMode.Workflow);
            // For copy actions the file name rule keeps its current input after the reset.
            if (ActionSettingContent.FileSaveSettingViewModel.FileActionType != Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType.Copy) {
                // ファイルコピー以外の場合、ファイル名入力文字列は標準設定のものに戻す
                actionSettingContent.FileSaveSettingViewModel.NameRule.ResetToDefault();
            }
        }));

        /// <summary>
        /// ファイルアクションの設定変更を行い、ダイアログを閉じる。
        /// </summary>
        public void LoadActionSettingContent()
        {
            // Runs the same three steps in the same order as Apply.
            actionSettingContent.FinishSetting();
            dialogService.GetListener().SettingFinished(dialogService, (actionSettingContent.CreateSettingContainer(settingContainer)));
            dialogService.Dismiss();
        }
    }
}
