/*
 * Backs a dialog that guides the user toward registering physical buttons. The constructor fills
 * the title, message and image from the display name and icon services. It also sets the "don't
 * show next time" checkbox from the stored application setting, inverted. CloseCommand logs a
 * trace and dismisses the dialog. NextCommand also dismisses it, then opens one of two follow-up
 * dialogs depending on the device's connection interface. ClosingCommand writes the inverse of the
 * checkbox back to the application setting.
 */
using System;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Log;
using Elravo.Common.Error;

namespace Elravo.UI.Core.ViewModels
{
    public class ButtonRegistrationGuidanceDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Both CloseCommand and NextCommand use this to dismiss the dialog.
        /// </summary>
        private IButtonRegistrationGuidanceDialogService dialogService;
        /// <summary>
        /// NextCommand reads the connection interface from this context and passes the same context
        /// on to whichever follow-up dialog it opens.
        /// </summary>
        private DeviceContext context;

        // アプリ起動時に物理ボタン登録案内ダイアログを表示するかどうか
        private bool isShowNextTimeChecked;
        public bool IsShowNextTimeChecked
        {
            get { return this.isShowNextTimeChecked; }
            set
            {
                // Assigning the current value again raises no PropertyChanged; Title, Message and
                // Image follow the same guard.
                if (this.isShowNextTimeChecked != value)
                {
                    this.isShowNextTimeChecked = value;
                    RaisePropertyChanged(() => IsShowNextTimeChecked);
                }
            }
        }

        // ダイアログ画面タイトル
        private string title;
        public string Title
        {
            get { return this.title; }
            set
            {
                if (this.title != value)
                {
                    this.title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }

        // ダイアログ画面メッセージ
        private string message;
        public string Message
        {
            get { return this.message; }
            set
            {
                if (this.message != value)
                {
                    this.message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }

        // ダイアログ画面画像
        private string image;
        public string Image
        {
            get { return this.image; }
            set
            {
                if (this.image != value)
                {
                    this.image = value;
                    RaisePropertyChanged(() => Image);
                }
            }
        }

        // コマンドで参照するハンドラ群

        // 閉じるコマンドのハンドラ
        private ElravoMvxCommand closeCommand;
        public ElravoMvxCommand CloseCommand
        {
            get
            {
                // Each command is created on first read and cached, so every later read returns
                // the same instance.
                return this.closeCommand ??
                    (this.closeCommand = new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                        this.dialogService.Dismiss();
                    }));
            }
        }

        // 次へコマンドのハンドラ
        private ElravoMvxCommand nextCommand;
        public ElravoMvxCommand NextCommand
        {
            get
            {
                return this.nextCommand ??
                    (this.nextCommand = new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                        // This dialog is dismissed before the follow-up dialog is shown.
                        this.dialogService.Dismiss();

                        // ケース① 端末がETHERNETの場合はイーサネットガイド案内Dialogを表示する
                        if (this.context.DeviceInfoCapability.ConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.IPV4_NETWORK)
                        {
                            Mvx.Resolve<IEWSGuidanceDialogService>().Show(this.context);
                        }
                        // ケース② 端末がETHERNET以外の場合は物理ボタン登録設定画面Dialogを表示する
                        else
                        {
                            Mvx.Resolve<IButtonRegistrationSettingDialogService>().Show(this.context);
                        }
                    }));
            }
        }

        // ダイアログを閉じた時に処理するコマンドのハンドラ
        private ElravoMvxCommand closingCommand;
        public ElravoMvxCommand ClosingCommand
        {
            get
            {
                return this.closingCommand ??
                    (this.closingCommand = new ElravoMvxCommand(() =>
                    {
                        // The checkbox means "don't show next time", so its value is inverted:
                        // checked (true) saves false, and unchecked saves true.
                        SaveShouldShowGuidanceSetting(!IsShowNextTimeChecked);
                    }));
            }
        }

        // コンストラクタ
        public ButtonRegistrationGuidanceDialogViewModel(IButtonRegistrationGuidanceDialogService dialogService, DeviceContext context)
        {
            this.dialogService = dialogService;
            this.context = context;

            var displayNameService = Mvx.Resolve<IDisplayNameService>();
            var iconService = Mvx.Resolve<IDisplayIconService>();

            // Title, message and image all use the same page key, SecondForButtonRegistration,
            // borrowed from WorkflowGuidanceDialogViewModel.
            this.Title = displayNameService.GetTitle(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.SecondForButtonRegistration);
            this.Message = displayNameService.GetMessage(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.SecondForButtonRegistration);
            this.Image = iconService.Get(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.SecondForButtonRegistration);

            var tmpSetting = Mvx.Resolve<ISettingStoreToXMLService>().LoadApplicationSetting();
            if (tmpSetting != null)
            {
                // A stored true for ShouldShowButtonRegistrationGuidance leaves the checkbox
                // unchecked, and a stored false checks it.
                IsShowNextTimeChecked = !tmpSetting.ShouldShowButtonRegistrationGuidance;
            }
            else
            {
                // With no stored setting the box starts unchecked, so closing without touching it
                // saves true, meaning the guidance is shown again.
                IsShowNextTimeChecked = false;
            }
        }

        // 物理ボタン登録案内ダイアログを表示するかどうかの設定を保存する
        private static void SaveShouldShowGuidanceSetting(bool shouldShowNextTime)
        {
            // The nested initializer assigns ShouldShowButtonRegistrationGuidance on the object
            // that the AppSetting getter already returns rather than replacing that object; Save
            // then persists it.
            var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>())
            {
                AppSetting = { ShouldShowButtonRegistrationGuidance = shouldShowNextTime }
            };
            applicationSettingService.Save();
        }
    }
}
