/*
 * Holds two dialog view models for the BOC log setting. The information dialog keeps a send flag
 * that starts true unless the geo service reports "CA". Its toggle command shows a yes/no dialog
 * and flips the flag when Yes is chosen. Its OK command, when the flag is set, sends the setting
 * through BocProvider, opens the error dialog if the send does not succeed, and then closes the
 * information dialog. The error dialog view model picks its text from the device category, and its
 * OK command only closes that dialog.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.Functions.Device;
using System;
using System.Threading.Tasks;
using System.Windows;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class BOCLogSettingInformationDialogViewModel : MvxViewModel
    {
        private IBOCLogSettingInformationDialogService bocLogSettingInformationDialogService;

        /// <summary>
        /// Field initializers resolve these services when the instance is created, before the
        /// constructor body runs, so each one must already be registered with Mvx by then.
        /// </summary>
        private IWebBrowserService webBrowserService = Mvx.Resolve<IWebBrowserService>();

        private IChangeBOCLogSettingDialogService changeBocLogSettingDialogService = Mvx.Resolve<IChangeBOCLogSettingDialogService>();

        public Elravo.UI.Core.DisplayObjects.DeviceInfoDisplayObject CurrentDevice { get; private set; }

        private string _privacyPolicyUrl;

        private IBOCLogSettingErrorMessageDialogService bocLogSettingErrorMessageDialogService = Mvx.Resolve<IBOCLogSettingErrorMessageDialogService>();

        private ElravoMvxCommand okCommand;

        /// <summary>
        /// The flag is set here once from the geo lookup, and afterwards only
        /// OpenBOCLogSettingDialogCommand changes it. The device info is wrapped in a display
        /// object whose DeviceInfo is later handed to BocProvider and to the error dialog.
        /// </summary>
        public BOCLogSettingInformationDialogViewModel(IBOCLogSettingInformationDialogService settingDialogService, string privacyPolicyUrl, Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
        {
            //カナダ以外の国では送信する
            if (Common.DI.RDI.Resolve<Libraries.Common.Util.IGeoInfoService>().GetGeoInfoISO2() != "CA")
            {
                sendBOCLogSetCommandResavation = true;
            }

            bocLogSettingInformationDialogService = settingDialogService;
            _privacyPolicyUrl = privacyPolicyUrl;

            IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();

            this.CurrentDevice = new Elravo.UI.Core.DisplayObjects.DeviceInfoDisplayObject(displayNameService)
            {
                DeviceInfo = deviceInfoCapability,
            };
        }

        /// <summary>
        /// OKボタンのコマンド
        /// </summary>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                // The command is created on first access and cached, so the view always binds to
                // the same instance.
                return this.okCommand ?? (this.okCommand = new ElravoMvxCommand(async () =>
                {
                    var displayStringService = Mvx.Resolve<IDisplayStringService>();
                    // When the flag is off, nothing is sent and OK just closes the dialog.
                    if (sendBOCLogSetCommandResavation)
                    {
                        var bocProvider = new BocProvider(this.CurrentDevice.DeviceInfo);
                        // This stays false unless a send returns true, so every failure path ends
                        // in the error dialog.
                        bool result = false;
                        // This route shows a processing indicator while the send runs. The other
                        // route awaits the send directly with no indicator and catches no
                        // exception.
                        if (bocProvider.IsSetBOCLogSettingViaPhoenix())
                        {
                            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();

                            // The send runs on a worker task and is awaited below before result
                            // is checked.
                            var sendTask = Task.Run(async () =>
                            {
                                try
                                {
                                    result = await bocProvider.SetBOCLogSettingAsync(true).ConfigureAwait(false);
                                }
                                catch (Exception)
                                {
                                    // An exception during the send is treated the same as a false
                                    // result, so the user sees the error dialog and the command
                                    // does not fault.
                                    result = false;
                                }
                                finally
                                {
                                    // Because this is in finally, the indicator is dismissed on
                                    // the main thread whether the send succeeded, failed or threw.
                                    this.InvokeOnMainThread(() => indicator.Dismiss());
                                }
                            });

                            this.InvokeOnMainThread(() => indicator.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION"), WindowStartupLocation.CenterOwner));
                            // With ConfigureAwait(false), the code after this may resume off the
                            // UI thread, so the later UI calls go through InvokeOnMainThread.
                            await sendTask.ConfigureAwait(false);
                        }
                        else
                        {
                            result = await bocProvider.SetBOCLogSettingAsync(true).ConfigureAwait(false);
                        }

                        // BOCログ設定コマンド送信に失敗した時はエラーダイアログ表示
                        if (!result)
                        {
                            // The error dialog receives the device info so that it can choose its
                            // message by device category.
                            this.InvokeOnMainThread(() => this.bocLogSettingErrorMessageDialogService.Show(this.CurrentDevice.DeviceInfo));
                        }
                    }
                    // This runs on every path, including when nothing was sent, so OK always
                    // closes the information dialog.
                    this.InvokeOnMainThread(() => this.bocLogSettingInformationDialogService.Dismiss());
                }));
            }
        }

        private ElravoMvxCommand openBOCLogPrivacyPolicyURLCommand;

        // プライバシーポリシー（URL）
        public ElravoMvxCommand OpenBOCLogPrivacyPolicyURLCommand
        {
            get
            {
                return this.openBOCLogPrivacyPolicyURLCommand ?? (this.openBOCLogPrivacyPolicyURLCommand = new ElravoMvxCommand(() =>
                {
                    // When the URL is null or empty, the command does nothing.
                    if (string.IsNullOrEmpty(this._privacyPolicyUrl)) return;
                    this.webBrowserService.Open(this._privacyPolicyUrl);
                }));
            }
        }

        /// <summary>
        /// This flag decides whether OK sends the setting. The constructor sets it, and
        /// OpenBOCLogSettingDialogCommand toggles it.
        /// </summary>
        private bool sendBOCLogSetCommandResavation;

        /// <summary>Whether the log setting will be sent (the dialog shows it as on or off).</summary>
        public bool SendBOCLogSetCommandResavation => sendBOCLogSetCommandResavation;

        private ElravoMvxCommand openBOCLogSettingDialogCommand;

        /// <summary>
        /// BOCログ設定確認ダイアログ表示処理
        /// </summary>
        public ElravoMvxCommand OpenBOCLogSettingDialogCommand
        {
            
            get
            {
                // The Yes answer is read as soon as Show returns, so the flag changes only after
                // that call comes back.
                return this.openBOCLogSettingDialogCommand ?? (this.openBOCLogSettingDialogCommand = new ElravoMvxCommand(() =>
                {
                    // 表示文字列を取得
                    var displayStringService = Mvx.Resolve<IDisplayStringService>();

                    string settingMessage = string.Empty;
                    // The message names the change the user would make: when the flag is true the
                    // dialog asks about turning it off, and when it is false it asks about turning
                    // it on.
                    settingMessage = sendBOCLogSetCommandResavation ? displayStringService.GetString("DEV_BOCLOG_SETTING_OFF_MESSAGE") : displayStringService.GetString("DEV_BOCLOG_SETTING_ON_MESSAGE");

                    // ダイアログ表示
                    this.changeBocLogSettingDialogService.Show(PrivacyPolicyURLService.Url, settingMessage, false);

                    // Yesが押された場合には現在のフラグを反対の値に設定、Noが押された場合には変更しない
                    sendBOCLogSetCommandResavation = this.changeBocLogSettingDialogService.GetYesButtonPressed() ? !sendBOCLogSetCommandResavation : sendBOCLogSetCommandResavation;
                    // This is raised after every answer, including No when the value is unchanged,
                    // so bindings to SendBOCLogSetCommandResavation refresh.
                    RaisePropertyChanged(() => SendBOCLogSetCommandResavation);

                }));
            }
        }
    }

    public class BOCLogSettingErrorMessageDialogViewModel : MvxViewModel
    {
        private IBOCLogSettingErrorMessageDialogService bocLogSettingErrorMessageDialogService;

        // BOCログ設定コマンド送信エラーダイアログに表示するエラー情報
        private Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability;

        /// <summary>
        /// The device info is kept only for ErrorMessage, and null is accepted.
        /// </summary>
        public BOCLogSettingErrorMessageDialogViewModel(IBOCLogSettingErrorMessageDialogService bocLogSettingErrorMessageDialogService, Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
        {
            this.bocLogSettingErrorMessageDialogService = bocLogSettingErrorMessageDialogService;
            this.deviceInfoCapability = deviceInfoCapability;
        }

        public string ErrorMessage
        {
            get {
                var displayStringService = Mvx.Resolve<IDisplayStringService>();
                // MIonic2とEW-050A/051Aの場合はボールタッチメッセージ文字を追加
                if (null != this.deviceInfoCapability)
                {
                    // A null deviceInfoCapability and any category other than Mionic2 or Common
                    // both get the plain connection error text.
                    if (deviceInfoCapability.Category == Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.Mionic2 || deviceInfoCapability.Category == Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.Common)
                    {
                        return displayStringService.GetString("DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE2");
                    }
                    else
                    {
                        return displayStringService.GetString("DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE");
                    }
                }
                else
                {
                    return displayStringService.GetString("DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE");
                }
            }
        }

        private ElravoMvxCommand okCommand;
        /// <summary>
        /// OKボタンのコマンド
        /// </summary>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                return this.okCommand ?? (this.okCommand = new ElravoMvxCommand(() =>
                {
                    // OK only closes this dialog; it does not retry the send.
                    this.bocLogSettingErrorMessageDialogService.Dismiss();
                }));
            }
        }
    }
}
