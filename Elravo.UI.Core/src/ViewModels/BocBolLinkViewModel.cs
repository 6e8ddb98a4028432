/*
 * Drives the device authentication link dialog. The constructor fills the title, message, GIF
 * image and operation strings from the device's model or panel type, then starts a stopwatch. When
 * the view loads, ViewLoadedCommand passes the device context and ClosedSetting to the setup
 * service's LinkBocBol, which can close the dialog through that callback. If the user closes the
 * dialog before the approval result is Excute, ClosingCommand records the elapsed seconds and a
 * Skip result in the shared ServiceSetupLogInformation instance. In every case it then awaits
 * AbortLinkBocBol.
 */
using Elravo.Common.Descriptor.Device;
using System;
using System.Diagnostics;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class BocBolLinkViewModel : MvxViewModel
    {
        //Loadの計測にしか使わないのでここだけにする
        private Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// The setup service comes from the constructor. It receives the link and abort calls and
        /// the IsClosingBocBolLinkView flag.
        /// </summary>
        private IServiceSetupBase setupService;

        private IBocBolLinkDialogService dialogService;
        /// <summary>
        /// The device context is kept only to pass to LinkBocBol when the view loads.
        /// </summary>
        private DeviceContext deviceContext;

        private string title;
        /// <summary>
        /// 見出し
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                // Each text property notifies only on a real change, so assigning the same string
                // again raises no PropertyChanged.
                if (title != value)
                {
                    title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }
        private string message;
        /// <summary>
        /// 説明文
        /// </summary>
        public string Message
        {
            get { return message; }
            set
            {
                if (message != value)
                {
                    message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }
        private string image;
        /// <summary>
        /// イメージファイル
        /// </summary>
        public string Image
        {
            get { return image; }
            set
            {
                if (image != value)
                {
                    image = value;
                    RaisePropertyChanged(() => Image);
                }
            }
        }

        private string operation;
        /// <summary>
        /// 操作
        /// </summary>
        public string Operation
        {
            get { return operation; }
            set
            {
                if (operation != value)
                {
                    operation = value;
                    RaisePropertyChanged(() => Operation);
                }
            }
        }

        private string buttonName;
        /// <summary>
        /// ボタン名
        /// </summary>
        public string ButtonName
        {
            get { return buttonName; }
            set
            {
                if (buttonName != value)
                {
                    buttonName = value;
                    RaisePropertyChanged(() => ButtonName);
                }
            }
        }

        private string press;
        /// <summary>
        /// 押下
        /// </summary>
        public string Press
        {
            get { return press; }
            set
            {
                if (press != value)
                {
                    press = value;
                    RaisePropertyChanged(() => Press);
                }
            }
        }

        private ElravoMvxCommand closingCommand;
        /// <summary>
        /// ロケーションボルリンクダイアログクローズ時に実行するコマンド
        /// </summary>
        public ElravoMvxCommand ClosingCommand
        {
            get
            {
                return this.closingCommand ?? (this.closingCommand = new ElravoMvxCommand(async () =>
                {
                    //ロケーションボルリンクの操作中で認証が完了していなかった場合はロケーションボルリンクへのキャンセルをする
                    if (ServiceSetupLogInformation.Instance.ApprovalResult != EventResult.Excute)
                    {
                        // This is the time since the end of the constructor, when the stopwatch
                        // was restarted.
                        var elapsedSeconds = this.stopwatch.Elapsed.TotalSeconds;
                        // Math.Round uses banker's rounding by default, so 2.5 s becomes 2, 3.5 s
                        // becomes 4 and 2.6 s becomes 3.
                        var displayTime = (int)Math.Round(elapsedSeconds);
                        // A display time that is already non-zero is kept, so only the first close
                        // without approval writes it. If the recorded value is 0 (0.5 s or less),
                        // a later close can overwrite it.
                        if (ServiceSetupLogInformation.Instance.ApprovalDisplayTime == 0)
                        {
                            ServiceSetupLogInformation.Instance.ApprovalDisplayTime = displayTime;
                        }
                        // Before the abort below runs, the approval is marked as skipped and the
                        // setup service is told that the dialog is closing.
                        ServiceSetupLogInformation.Instance.ApprovalResult = EventResult.Skip;
                        this.setupService.IsClosingBocBolLinkView = true;
                    }
                    // This is called whether or not approval finished, so the link attempt is
                    // always aborted when the dialog closes.
                    await this.setupService.AbortLinkBocBol();
                }));
            }
        }

        private ElravoMvxCommand viewLoadedCommand;
        public ElravoMvxCommand ViewLoadedCommand
        {
            get
            {
                // The command is created on first access and cached, like the closing command.
                return this.viewLoadedCommand ?? (this.viewLoadedCommand = new ElravoMvxCommand(async () =>
                {
                    // ClosedSetting is passed as the callback that LinkBocBol can use to close the
                    // dialog.
                    await this.setupService.LinkBocBol(this.deviceContext, this.ClosedSetting);
                }));
            }
        }

        public BocBolLinkViewModel(IBocBolLinkDialogService dialogService, DeviceContext context , IServiceSetupBase setupService)
        {
            // The dialog service is activated first in the constructor, before any string lookup
            // and before the NotImplementedException below can be thrown.
            dialogService.Active();
            this.setupService = setupService;
            this.dialogService = dialogService;
            this.deviceContext = context;

            var ds = Mvx.Resolve<IDisplayStringService>();
            this.Title = ds.GetString("APP_AUTH_MACHINE_TITLE");
            // Models that match this check skip the panel-type lookup. They use the one-line GIF
            // with the BUTTON operation and press strings.
            if (BocBolLinkDeviceTableData.IsELLELLeOneLineModel(context.DeviceInfoCapability.ModelName))
            {
                this.Message = ds.GetString("APP_AUTH_MACHINE_MESSAGE_LINE2");
                this.Image = "pack://application:,,,/Resources/Image/25_Service/gif/machine_authentication_1line.gif";
                this.ButtonName = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_BUTTON_LINE2");
                this.Operation = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_TYPE_BUTTON");
                this.Press = ds.GetString("APP_AUTH_MACHINE_TABLE_PRESS_TYPE_BUTTON");

            }
            else
            {
                // All other models choose their message, image and button name by panel type. A
                // panel type not listed here makes the constructor throw NotImplementedException.
                var panelType = BocBolLinkDeviceTableData.GetBolAuthPanelType(context.DeviceInfoCapability);
                switch (panelType)
                {
                    case DeviceInfoCapability.Types.BolAuthPanelType.TP:
                        this.Message = ds.GetString("APP_AUTH_MACHINE_MESSAGE_LCD");
                        this.Image = "pack://application:,,,/Resources/Image/25_Service/gif/machine_authentication_tp.gif";
                        this.ButtonName = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_BUTTON_TP");
                        break;
                    case DeviceInfoCapability.Types.BolAuthPanelType.Lcd18:
                        this.Message = ds.GetString("APP_AUTH_MACHINE_MESSAGE_LCD2");
                        this.Image = "pack://application:,,,/Resources/Image/25_Service/gif/machine_authentication_1.8_lcd.gif";
                        this.ButtonName = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_BUTTON_CUR");
                        break;
                    case DeviceInfoCapability.Types.BolAuthPanelType.ONE_LINE:
                        this.Message = ds.GetString("APP_AUTH_MACHINE_MESSAGE_LINE");
                        this.Image = "pack://application:,,,/Resources/Image/25_Service/gif/machine_authentication_common_line.gif";
                        this.ButtonName = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_BUTTON_LINE");
                        break;
                    case DeviceInfoCapability.Types.BolAuthPanelType.Led2Buttons:
                        this.Message = ds.GetString("APP_AUTH_MACHINE_MESSAGE_LED");
                        this.Image = "pack://application:,,,/Resources/Image/25_Service/gif/machine_authentication_led_color_mono_button.gif";
                        this.ButtonName = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_BUTTON_LED");
                        break;
                    case DeviceInfoCapability.Types.BolAuthPanelType.Led13Buttons:
                        this.Message = ds.GetString("APP_AUTH_MACHINE_MESSAGE_LED2");
                        this.Image = "pack://application:,,,/Resources/Image/25_Service/gif/machine_authentication_led_color_button.gif";
                        this.ButtonName = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_BUTTON_LED2");
                        break;
                    case DeviceInfoCapability.Types.BolAuthPanelType.Led17Buttons:
                        this.Message = ds.GetString("APP_AUTH_MACHINE_MESSAGE_LED3");
                        this.Image = "pack://application:,,,/Resources/Image/25_Service/gif/machine_authentication_led_wifi_button.gif";
                        this.ButtonName = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_BUTTON_LED3");
                        break;
                    default:
                        throw new NotImplementedException();
                }
                // Only the touch panel uses the PANEL keys. For example, Led13Buttons gives
                // APP_AUTH_MACHINE_TABLE_OPERATION_TYPE_BUTTON and
                // APP_AUTH_MACHINE_TABLE_PRESS_TYPE_BUTTON.
                var suffix = panelType == DeviceInfoCapability.Types.BolAuthPanelType.TP ? "PANEL" : "BUTTON";
                this.Operation = ds.GetString("APP_AUTH_MACHINE_TABLE_OPERATION_TYPE_" + suffix);
                this.Press = ds.GetString("APP_AUTH_MACHINE_TABLE_PRESS_TYPE_" + suffix);
            }
            // This replaces the unstarted stopwatch from the field initializer, so timing begins
            // only after all the text is set. If the constructor throws, timing never starts.
            this.stopwatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// ロケーションボルリンクダイアログ閉じる処理
        /// </summary>
        private void ClosedSetting()
        {
            // InvokeOnMainThread lets LinkBocBol call this callback from a thread other than the
            // UI thread and still close the dialog there.
            this.InvokeOnMainThread(() => dialogService.Dismiss());
        }
    }
}
