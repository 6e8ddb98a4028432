/*
 * Tracks the stored mail server settings and reports whether they are complete enough to send
 * mail. The constructor loads the settings from ApplicationService. The command may first ask for
 * the restriction password, then opens the email settings dialog with this view model as its
 * listener. The dialog reports back through SettingFinished, which stores any new settings, closes
 * the dialog when saving, and tells bound views to re-read IsServerSettingsCompleted.
 */
using System;
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Application;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Email;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class MailServerSettingsViewModel : MvxViewModel, 
        IEmailSettingDialogListener
    {
        /// <summary>
        /// Set only inside the command, just before the dialog is shown. SettingFinished uses it to
        /// dismiss the dialog, so that callback depends on the command having run first.
        /// </summary>
        private IEmailSettingDialogService emailSettingsDialogService;
        
        #region Model
        private EmailServerInfo emailServerSettings;
        #endregion

        #region Properties
        // ReSharper disable once UnusedMember.Global
        public bool IsServerSettingsCompleted
        {
            // Outlook counts as complete once a refresh token is stored. "Other" needs an address
            // and a port other than -1, and a user name and password only when auth is on. For
            // example, Other with port 25, auth on and an empty password gives false.
            get
            {
                if (emailServerSettings != null)
                {
                    if (emailServerSettings.Type == EmailServerSetting.Types.SendToEmailType.OUTLOOK 
                        && !string.IsNullOrEmpty(EmailServerSettingService.GetOutlookInfo().RefreshToken))
                    {
                        return true;
                    }
                    if (emailServerSettings.Type == EmailServerSetting.Types.SendToEmailType.Other 
                        && !string.IsNullOrEmpty(emailServerSettings.Address) 
                        && emailServerSettings.Port != -1)
                    {
                        if (!emailServerSettings.ShouldUseAuth)
                        {
                            return true;
                        }
                        if (!string.IsNullOrEmpty(emailServerSettings.UserName) 
                            && !string.IsNullOrEmpty(emailServerSettings.Password))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        // ReSharper disable once UnusedMember.Global
        public bool ShouldConfirmPassword
        {
            get
            {
                // Builds a new ApplicationSettingService on every read, so the administrator flag
                // is fetched fresh each time.
                var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                var applicationSetting = applicationSettingService.AppSetting;
                return applicationSetting.AdministratorSetting.IsRestrictMailSendSettingsModify;
            }
        }
        #endregion

        #region Command
        private ElravoMvxCommand<CloudServiceDisplayObject> smtpServerSettingsCommand;
        // ReSharper disable once UnusedMember.Global
        public ElravoMvxCommand<CloudServiceDisplayObject> SMTPServerSettingsCommand
        {
            // The command is created once and then cached. If restriction is on and the password
            // is refused, it returns before the dialog service is resolved.
            get { return smtpServerSettingsCommand ?? (smtpServerSettingsCommand = new ElravoMvxCommand<CloudServiceDisplayObject>((d) =>
            {
                if (ShouldConfirmPassword)
                {
                    var confirmationService = Mvx.Resolve<IRestrictionPasswordService>();
                    if (!confirmationService.Confirm())
                    {
                        return;
                    }
                }
                emailSettingsDialogService = Mvx.Resolve<IEmailSettingDialogService>();
                emailSettingsDialogService.Show(this, true);
            })); }
        }
        #endregion

        #region Constructor
        public MailServerSettingsViewModel()
        {
            InitializeViewModel();
        }
        #endregion

        private void InitializeViewModel()
        {
            emailServerSettings = ApplicationService.Instance.GetEmailServerInfo();
        }

        public void SettingFinished(bool shouldSaveSettings, EmailServerInfo emailSettings)
        {
            // A null argument keeps the previous settings, so completeness is re-evaluated against
            // the old values.
            if (emailSettings != null)
            {
                this.emailServerSettings = emailSettings;
            }
            if (shouldSaveSettings)
            {
                emailSettingsDialogService.Dismiss();
            }
            // Raised on every call, cancel included, so bound views refresh.
            RaisePropertyChanged(() => IsServerSettingsCompleted);
        }
    }
}
