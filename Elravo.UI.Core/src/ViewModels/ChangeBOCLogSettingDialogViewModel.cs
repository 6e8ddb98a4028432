/*
 * Backs the yes/no dialog that asks whether to change the BOC log setting. Yes sets the public
 * YesButtonPressed field and closes the dialog, while No only closes it, so the caller reads the
 * field afterwards to learn the answer. One flag controls whether both the message and the privacy
 * policy are shown. The privacy-policy command opens the given URL in a browser when the URL is
 * not empty.
 */
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class ChangeBOCLogSettingDialogViewModel : MvxViewModel
    {
        private IChangeBOCLogSettingDialogService changeBocLogSettingDialogService;
        private string _privacyPolicyUrl;
        /// <summary>
        /// This is a public field rather than a property, so changing it raises no PropertyChanged.
        /// The constructor resets it to false, and only YesCommand sets it to true.
        /// </summary>
        public bool YesButtonPressed;

        private IWebBrowserService webBrowserService = Mvx.Resolve<IWebBrowserService>();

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

        private string _bocLogSettingOnOffMessage;
        public string BocLogSettingOnOffMessage
        {
            get
            {
                return _bocLogSettingOnOffMessage;
            }
            set
            {
                if (_bocLogSettingOnOffMessage != value)
                {
                    _bocLogSettingOnOffMessage = value;
                    this.RaisePropertyChanged(() => this.BocLogSettingOnOffMessage);
                }
            }
        }

        private ElravoMvxCommand yesCommand;
        /// <summary>
        /// はいボタン押下時コマンド
        /// </summary>
        public ElravoMvxCommand YesCommand
        {
            get
            {
                return this.yesCommand ?? (this.yesCommand = new ElravoMvxCommand(() =>
                {
                    YesButtonPressed = true;
                    changeBocLogSettingDialogService.Dismiss();
                }));
            }
        }

        private ElravoMvxCommand noCommand;
        /// <summary>
        /// いいえボタン押下時コマンド
        /// </summary>
        public ElravoMvxCommand NoCommand
        {
            get
            {
                return this.noCommand ??(this.noCommand = new ElravoMvxCommand(() =>
                {
                    // YesButtonPressed is left false, so the caller sees the same result as before
                    // any button was pressed.
                    changeBocLogSettingDialogService.Dismiss();
                }));
            }
        }

        private bool _displayMessageAndPrivacyPolicy;
        /// <summary>
        /// This returns the same flag as ShowBOCLogSettingPrivacyPolicy, so the message and the
        /// privacy policy are always shown or hidden together.
        /// </summary>
        public bool ShowBOCLogSettingMessage
        {
            get
            {
                return _displayMessageAndPrivacyPolicy;
            }

        }

        public bool ShowBOCLogSettingPrivacyPolicy
        {
            get
            {
                return _displayMessageAndPrivacyPolicy;
            }
        }

        public ChangeBOCLogSettingDialogViewModel(IChangeBOCLogSettingDialogService settingDialogService, 
                                                    string privacyPolicyURL, 
                                                    string bocLogSettingOnOffMessage, 
                                                    bool displayMessageAndPrivacyPolicy)
        {
            YesButtonPressed = false;
            changeBocLogSettingDialogService = settingDialogService;
            _displayMessageAndPrivacyPolicy = displayMessageAndPrivacyPolicy;
            _privacyPolicyUrl = privacyPolicyURL;
            // The backing field is set directly, so no change notification is raised during
            // construction.
            _bocLogSettingOnOffMessage = bocLogSettingOnOffMessage;
        }
    }   
}
