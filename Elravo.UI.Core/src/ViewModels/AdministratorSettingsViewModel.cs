/*
 * Shows and edits the administrator restriction settings: two flags that restrict editing
 * workflows and mail-send settings, plus a restriction password. All values are read from and
 * written to an ApplicationSettingService, which Refresh recreates at construction and after each
 * successful Set, Change or Delete password command. Each Refresh hands the current encrypted
 * password to the listener and re-raises every property. CanLeave warns with a dialog when a
 * password exists but no restriction is enabled, and the dialog calls back into
 * MessageDialogButtonSelected.
 */
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    public class AdministratorSettingsViewModel : MvxViewModel, IMessageDialogListener
    {
        /// <summary>
        /// Receives the encrypted password (or null) on every Refresh.
        /// </summary>
        private IAdministratorSettingsListener listener;
        /// <summary>
        /// Resolved in the field initializer, so it is available before the constructor body runs
        /// Refresh.
        /// </summary>
        private readonly IRestrictionPasswordService restrictionPasswordService =
            Mvx.Resolve<IRestrictionPasswordService>();
        /// <summary>
        /// Recreated by each Refresh; every getter and setter reads through whichever instance is
        /// current.
        /// </summary>
        private ApplicationSettingService settingService;
        internal AdministratorSettingsViewModel(IAdministratorSettingsListener administratorSettingsListener)
        {
            this.listener = administratorSettingsListener;
            // Loads settings once at construction, so the listener and bindings start from stored
            // values.
            this.Refresh();
        }

        /// <summary>
        /// Rebuilds the setting service, reports the password to the listener, then raises all
        /// properties so that HasPassword and both flags are re-read.
        /// </summary>
        private void Refresh()
        {
            this.settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            this.listener.OnAdministratorSettingsChanged(settingService.AppSetting.AdministratorSetting.EncryptedPassword);
            this.RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Every property here reads its value through this getter, so after a Refresh they all see
        /// the new service's data.
        /// </summary>
        private AdministratorSetting administratorSetting
        {
            get { return settingService.AppSetting.AdministratorSetting; }
        }

        public bool IsRestrictWorkflowModify
        {
            get
            {
                return administratorSetting.IsRestrictWorkflowModify;
            }
            set
            {
                // The flag is written, the whole setting object is saved, and only then is the
                // change announced.
                this.administratorSetting.IsRestrictWorkflowModify = value;
                this.settingService.Save();
                this.RaisePropertyChanged(() => IsRestrictWorkflowModify);
            }
        }

        public bool IsRestrictMailSendSettingsModify
        {
            get
            {
                return administratorSetting.IsRestrictMailSendSettingsModify;
            }

            set
            {
                this.administratorSetting.IsRestrictMailSendSettingsModify = value;
                this.settingService.Save();
                this.RaisePropertyChanged(() => IsRestrictMailSendSettingsModify);
            }
        }

        public bool HasPassword
        {
            get
            {
                // A null encrypted password means no password is set.
                return administratorSetting.EncryptedPassword != null;
            }
        }

        private ElravoMvxCommand setPasswordCommand;
        public ElravoMvxCommand SetPasswordCommand
        {
            get
            {
                return this.setPasswordCommand
                    ?? (this.setPasswordCommand = new ElravoMvxCommand(
                        () =>
                        {
                            // Refresh runs only when the service reports success; on false the
                            // settings are not reloaded.
                            if (restrictionPasswordService.Set())
                            {
                                this.Refresh();
                            }
                    }));
            }
        }

        private ElravoMvxCommand changePasswordCommand;
        public ElravoMvxCommand ChangePasswordCommand
        {
            get
            {
                return this.changePasswordCommand
                    ?? (this.changePasswordCommand = new ElravoMvxCommand(
                        () =>
                        {
                            if (restrictionPasswordService.Change())
                            {
                                this.Refresh();
                            }
                        }));
            }
        }

        private ElravoMvxCommand deletePasswordCommand;
        public ElravoMvxCommand DeletePasswordCommand
        {
            get
            {
                return this.deletePasswordCommand
                    ?? (this.deletePasswordCommand = new ElravoMvxCommand(
                        () =>
                        {
                            if (restrictionPasswordService.Delete())
                            {
                                this.Refresh();
                            }
                        }));
            }
        }

        /// <summary>
        /// Returns true without a dialog unless a password is set and both restrictions are off. In
        /// that case it shows a warning whose first button sets the result to false.
        /// </summary>
        public bool CanLeave()
        {
            // Example: HasPassword true with both flags false falls through to the dialog; any
            // flag true, or no password, returns true at once.
            if (!this.HasPassword || this.IsRestrictWorkflowModify || this.IsRestrictMailSendSettingsModify)
            {
                return true;
            }

            var displayStringService = Mvx.Resolve<IDisplayStringService>();
            // Starts as true and is changed only by the first button's action, so Cancel (null
            // action) leaves the answer true.
            var ans = true;
            Mvx.Resolve<IMessageDialogService>().Show(
                listener: this,
                type: MessageDialogType.Warning,
                title: displayStringService.GetString("APP_ADMIN_RESTRICTION_NOT_SET_TITLE"),
                message: displayStringService.GetString("APP_ADMIN_RESTRICTION_NOT_SET_MESSAGE"),
                buttons: new List<MessageDialogButton>
                {
                    new MessageDialogButton
                    {
                        // Pressing this button is the only way CanLeave can return false.
                        Title = displayStringService.GetString("INF_SCANKEY_SET_BUTTON"),
                        PressedAction = () => ans = false
                    },
                    new MessageDialogButton
                    {
                        Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
                        PressedAction = null
                    }
                });
            return ans;
        }

        /// <summary>
        /// Runs the pressed button's action when it has one, then dismisses the dialog for every
        /// button.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            if (button.PressedAction != null)
            {
                button.PressedAction();
            }

            dialogService.Dismiss();
        }
    }
}
